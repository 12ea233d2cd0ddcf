using System.Collections.Generic;
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;

namespace DAO
{
    /// <summary>
    /// This object represents the properties and methods of a Concert_data.
    /// </summary>
    [Serializable()]
    public class Concert_data : DAOData.Concert_data
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Concert_data" /> class.
        /// </summary>
        public Concert_data()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Concert_data" /> class.
        /// </summary>
        /// <param name="id">A <see cref="System.Int64" /> representing the primary key of the row.</param>
        public Concert_data(long id)
            : base(id)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Concert_data" /> class.
        /// </summary>
        /// <param name="id">A <see cref="System.Int64" /> representing the primary key of the row.</param>
        /// <param name="fields">A collection of <see cref="Fields" /> that specifies which properties are to be populated when the datasource is accessed.</param>
        public Concert_data(long id, List<Concert_data.Fields> fields)
            : base(id, fields)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Concert_data" /> class that instantiates its properties from the values of a <see cref="System.Data.DataRow" />.
        /// </summary>
        /// <param name="dr">A <see cref="System.Data.DataRow" /> representing a single row from the database.</param>
        /// <remarks>
        /// This is a protected method. Its purpose is to support the internal .NET framework and should not be used in your code.
        /// This gives the assembly the ability to reconstruct an instance of this object.
        /// </remarks>
        protected internal Concert_data(DataRow dr)
            : base(dr)
        {
        }

        #region Concurrency Options

        /// <summary>
        /// Initializes a new instance of the <see cref="Concert_data" /> class.
        /// </summary>
        /// <param name="concurrency"><see cref="Concert_data+ConcurrencyOptions" /> representing the various concurrency options when updating a row.</param>
        [ExcludeFromCodeCoverage]
        public Concert_data(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Concert_data" /> class.
        /// </summary>
        /// <param name="id">A <see cref="System.Int64" /> representing the primary key of the row.</param>
        /// <param name="concurrency"><see cref="Concert_data+ConcurrencyOptions" /> representing the various concurrency options when updating a row.</param>
        [ExcludeFromCodeCoverage]
        public Concert_data(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Concert_data" /> class.
        /// </summary>
        /// <param name="id">A <see cref="System.Int64" /> representing the primary key of the row.</param>
        /// <param name="fields">A collection of <see cref="Fields" /> that specifies which properties are to be populated when the datasource is accessed.</param>
        /// <param name="concurrency"><see cref="Concert_data+ConcurrencyOptions" /> representing the various concurrency options when updating a row.</param>
        [ExcludeFromCodeCoverage]
        public Concert_data(long id, List<Concert_data.Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Concert_data" /> class that instantiates its properties from the values of a <see cref="System.Data.DataRow" />.
        /// </summary>
        /// <param name="dr">A <see cref="System.Data.DataRow" /> representing a single row from the database.</param>
        /// <param name="concurrency"><see cref="Concert_data+ConcurrencyOptions" /> representing the various concurrency options when updating a row.</param>
        protected internal Concert_data(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        {
        }
        #endregion

        /// <summary>
        /// The value of this property matches the name of the database table represented by this class.
        /// </summary>
        public static string LgTableName
        {
            get
            {
                // Forwards to the base layer, so this name and the one the base class uses to
                // query the table cannot drift apart.
                return DAOData.Concert_data.LayerGenTableName;
            }
        }

        /// <summary>
        /// The value of this property matches the name of the database table represented by this class, appropriately delimited.
        /// </summary>
        public static string LgTableNameDelimited
        {
            get
            {
                // The delimited form is the one to splice into hand-written SQL passed to
                // GetBySqlStatement, since the bare name may clash with a keyword or hold
                // characters the database would split on.
                return DAOData.Concert_data.LayerGenTableNameDelimited;
            }
        }

        /// <summary>
        /// Allows selective controller and view access to a protected method.
        /// Returns <see cref="System.Boolean" />, which indicates whether the source of the instance data is of type DAO.Update.
        /// </summary>
        protected internal bool IsUpdate()
        {
            // Exposes the base-class flag without making the field itself visible outside the
            // assembly and its subclasses.
            return this._isUpdate;
        }

	    /// <summary>
        /// The value of this property matches the name of the primary key field.
        /// </summary>
        public static string LgPrimaryKeyName
        {
            get
            {
                // Forwards to the base layer so callers building their own queries name the same
                // key column the base class uses.
                return DAOData.Concert_data.LayerGenPrimaryKey;
            }
        }

        /// <summary>
        /// The concurrency options used when updating a row.
        /// </summary>
        public enum ConcurrencyOptions
        {
            /// <summary>
            /// Ignore is the value the parameterless collection constructor passes to every record
            /// it loads.
            /// </summary>
            Ignore,
            Strict
        }

        /// <summary>
        /// The fields of the table represented by this class.
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// These members name the table's columns; a list of them given to a constructor limits
            /// which properties the base class fills from the row. Adding, removing or renaming a
            /// member must follow the table, because the base class is handed these values
            /// directly.
            /// </summary>
            Id,
            Min_players,
            Players,
            Visitors,
            Song,
            Anticipated_price,
            Score,
            Instruments,
            Difficulty,
            Creation_date,
            Init_subscribers,
            Id_organizer,
            Recorded,
            Marketing_type,
            Score_to_beat
        }
}   }
