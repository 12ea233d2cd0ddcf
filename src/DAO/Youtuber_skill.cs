using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    /// <summary>
    /// Data access object: Youtuber_skill
    /// </summary>
    [ Serializable ]
    public class Youtuber_skill : DAOData.Youtuber_skill
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public Youtuber_skill()
            : base()
        {
        }

        /// <summary>
        /// Primary key (Id) constructor
        /// </summary>
        public Youtuber_skill( long id )
            : base( id )
        {
        }

        /// <summary>
        /// Forward-only cursor constructor for populating object from a previous query statement
        /// </summary>
        public Youtuber_skill( long id, List<Fields> fields )
            : base( id, fields )
        {
        }

        /// <summary>
        /// Row constructor - Protected to promote use of populated business object constructor
        /// </summary>
        protected internal Youtuber_skill( DataRow dr )
            : base( dr )
        {
        }

        /// <summary>
        /// Default constructor with concurrency option (Ignore, Strict)
        /// </summary>
        public Youtuber_skill( ConcurrencyOptions concurrency )
            : base( concurrency )
        {
        }

        /// <summary>
        /// Primary key (Id) constructor with concurrency option (Ignore, Strict)
        /// </summary>
        public Youtuber_skill( long id, ConcurrencyOptions concurrency )
            : base( id, concurrency )
        {
        }

        /// <summary>
        /// Forward-only cursor constructor for populating object from a previous query statement with concurrency option (Ignore, Strict)
        /// </summary>
        public Youtuber_skill( long id, List<Fields> fields, ConcurrencyOptions concurrency )
            : base( id, fields, concurrency )
        {
        }

        /// <summary>
        /// Row constructor with concurrency option (Ignore, Strict) - Protected to promote use of populated business object constructor
        /// </summary>
        protected internal Youtuber_skill( DataRow dr, ConcurrencyOptions concurrency )
            : base( dr, concurrency )
        {
        }

        /// <summary>
        /// Name of the database table - Marked as LgTableName to fit LayerGen
        /// </summary>
        public static new string LgTableName
        {
            get
            {
                // Static accessor over the base class's LayerGenTableName, so callers can get the
                // table name through this type without an instance.
                return LayerGenTableName;
            }
        }

        /// <summary>
        /// Delimited name of the database table - Marked as LgTableNameDelimited to fit LayerGen
        /// </summary>
        public static new string LgTableNameDelimited
        {
            get
            {
                // Delimited form of the table name, for SQL text where the bare name would need
                // quoting.
                return LayerGenTableNameDelimited;
            }
        }

        /// <summary>
        /// Is update - Protected to limit call to object's Update()
        /// </summary>
        protected internal bool IsUpdate()
        {
            // Reports the base class's _isUpdate flag; visibility stays protected internal so only
            // code in this assembly or derived types can read it.
            return _isUpdate;
        }

        /// <summary>
        /// Primary key column name -- Marked as LgPrimaryKeyName to fit LayerGen
        /// </summary>
        public static new string LgPrimaryKeyName
        {
            get
            {
                // Exposes the base class's primary key column name statically under the
                // LayerGen-style name.
                return LayerGenPrimaryKey;
            }
        }

        /// <summary>
        /// Concurrency options (Ignore, Strict)
        /// </summary>
        public new enum ConcurrencyOptions
        {
            /// <summary>
            /// Default value 0, so an unset ConcurrencyOptions field reads as Ignore.
            /// </summary>
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Fields of the Youtuber_skill table
        /// </summary>
        public new enum Fields
        {
            /// <summary>
            /// Numeric values follow the column order of the Youtuber_skill table; keep them in
            /// step with the table if columns change.
            /// </summary>
            Id = 0,
            Id_youtuber = 1,
            Skill_type = 2,
            Skill_amount = 3,
            Skill_cap = 4
        }
    }
}
