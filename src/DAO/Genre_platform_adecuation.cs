/*
 * Wraps the DAOData.Genre_platform_adecuation record type, giving the DAO namespace its
 * constructors, enums and static table metadata under the same class name. Every constructor
 * passes its arguments straight to the base constructor, and the static properties read the base's
 * LayerGen values.
 */
namespace DAO
{
    [System.Serializable]
    public class Genre_platform_adecuation : DAOData.Genre_platform_adecuation
    {
        public Genre_platform_adecuation()
            : base()
        { }

        public Genre_platform_adecuation(System.Int64 id)
            : base(id)
        { }

        /// <summary>
        /// Fields here resolves to this class's own Fields enum declared below, not the base enum
        /// it hides.
        /// </summary>
        public Genre_platform_adecuation(System.Int64 id, System.Collections.Generic.List<Genre_platform_adecuation.Fields> fields)
            : base(id, fields)
        { }

        protected internal Genre_platform_adecuation(System.Data.DataRow dr)
            : base(dr)
        { }

        /// <summary>
        /// Hides the base enum of the same name; Ignore = 0 and Strict = 1 are explicit numbers, so
        /// changing them changes the meaning of any stored or cast value.
        /// </summary>
        public new enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        public Genre_platform_adecuation(ConcurrencyOptions concurrency)
            : base(concurrency)
        { }

        public Genre_platform_adecuation(System.Int64 id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        { }

        public Genre_platform_adecuation(System.Int64 id, System.Collections.Generic.List<Genre_platform_adecuation.Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        { }

        protected internal Genre_platform_adecuation(System.Data.DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        { }

        /// <summary>
        /// Members are numbered implicitly by order, Id = 0 through Score = 4, so inserting a
        /// member shifts every later value.
        /// </summary>
        public new enum Fields
        {
            Id,
            Genre,
            Platform,
            Channel_type,
            Score
        }

        public new static string LgTableName
        {
            get
            {
                return Genre_platform_adecuation.LayerGenTableName;
            }
        }
        public new static string LgTableNameDelimited
        {
            get
            {
                return Genre_platform_adecuation.LayerGenTableNameDelimited;
            }
        }

        /// <summary>
        /// Returns the inherited _isUpdate flag to subclasses and the assembly; nothing in this
        /// class sets it.
        /// </summary>
        protected internal new bool IsUpdate() { return this._isUpdate; }

        public new static string LgPrimaryKeyName
        {
            get
            {
                return Genre_platform_adecuation.LayerGenPrimaryKey;
            }
        }
    }
}
