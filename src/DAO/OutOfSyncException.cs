using System;

namespace DAO
{
    /// <summary>
    /// Thrown by Save when the row changed in the database since the record was loaded.
    /// </summary>
    public class OutOfSyncException : Exception
    {
        public OutOfSyncException(string message) : base(message)
        {
        }
    }
}
