using System;

namespace DAO
{
    /// <summary>
    /// Thrown by Save when only some of a record's fields were loaded.
    /// </summary>
    public class ReadOnlyException : Exception
    {
        public ReadOnlyException(string message) : base(message)
        {
        }
    }
}
