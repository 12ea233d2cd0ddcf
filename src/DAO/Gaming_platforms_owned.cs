/*
 * Wraps a generated base record class for owned gaming platforms, adding enums for concurrency
 * mode and column names. Its constructors forward their arguments to the base, and its static
 * properties re-expose the base table name, delimited table name and primary key name under
 * Lg-prefixed names.
 */
namespace DAO
{
    [System.Serializable]
    public class Gaming_platforms_owned : DAOData.Gaming_platforms_owned
    {
        /// <summary>
        /// Passed through to the base constructors; the collection class uses Ignore when none is
        /// given.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore,
            Strict
        }

        public enum Fields
        {
            Id,
            Id_savegame,
            Id_platform,
            Id_group,
            Purchasestate,
            Active
        }

        public Gaming_platforms_owned()
        {
        }

        public Gaming_platforms_owned(long id) : base(id)
        {
        }

        public Gaming_platforms_owned(long id, System.Collections.Generic.List<Fields> fields) : base(id, fields)
        {
        }

        /// <summary>
        /// Reachable from the collection class in the same assembly, which builds one object per
        /// result row.
        /// </summary>
        protected internal Gaming_platforms_owned(System.Data.DataRow dr) : base(dr)
        {
        }

        public Gaming_platforms_owned(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }

        public Gaming_platforms_owned(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
        {
        }

        public Gaming_platforms_owned(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
        {
        }

        protected internal Gaming_platforms_owned(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        {
        }

        public new static string LgTableName {
            get {
                return LayerGenTableName;
            }
        }

        public new static string LgTableNameDelimited {
            get {
                return LayerGenTableNameDelimited;
            }
        }

        /// <summary>
        /// Hides the base member with new, so which method runs depends on the reference's static
        /// type.
        /// </summary>
        protected internal new bool IsUpdate() { return _isUpdate; }

        public new static string LgPrimaryKeyName {
            get {
                return LayerGenPrimaryKey;
            }
        }
    }
}
