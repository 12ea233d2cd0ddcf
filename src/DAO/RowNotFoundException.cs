using System;

namespace DAO
{
    /// <summary>
    /// Thrown when a record is loaded by an id that has no row.
    /// </summary>
    public class RowNotFoundException : Exception
    {
        public RowNotFoundException(string message) : base(message)
        {
        }
    }
}
