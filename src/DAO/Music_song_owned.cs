using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace DAO
{
	/// <summary>
	/// Provides C# CRUD methods that wrap Music_song_owned
	/// </summary>
	[Serializable]
	public class Music_song_owned : DAOData.Music_song_owned
	{
        /// <summary>
        /// Initializes a new instance of Music_song_owned
        /// using default ConcurrencyOptions.Ignore when CreateOrUpdate() is called
        /// </summary>
		public Music_song_owned()
        {
        }

        /// <summary>
        /// Initializes a new instance of Music_song_owned
        /// using default ConcurrencyOptions.Ignore when CreateOrUpdate() is called
        /// </summary>
        /// <param name="id">A System.Int64</param>
		public Music_song_owned(Int64 id) : base (id)
        {
        }

        /// <summary>
        /// Initializes a new instance of Music_song_owned
        /// using default ConcurrencyOptions.Ignore when CreateOrUpdate() is called
        /// </summary>
        /// <param name="id">A System.Int64</param>
        /// <param name="fields">A list of columns to fill into the new Music_song_owned</param>
		public Music_song_owned(Int64 id, List<Fields> fields) : base (id, fields)
        {
        }

        /// <summary>
        /// Initializes a new instance of Music_song_owned
        /// using default ConcurrencyOptions.Ignore when CreateOrUpdate() is called
        /// </summary>
        /// <param name="dr">A System.Data.DataRow</param>
        protected internal Music_song_owned(DataRow dr) : base (dr)
        {
        }

        /// <summary>
        /// Initializes a new instance of Music_song_owned
        /// using the specified ConcurrencyOptions when CreateOrUpdate() is called
        /// </summary>
        /// <param name="concurrency">A concurrency strategy for CreateOrUpdate()</param>
        public Music_song_owned(ConcurrencyOptions concurrency) : base (concurrency)
        {
        }

        /// <summary>
        /// Initializes a new instance of Music_song_owned
        /// using the specified ConcurrencyOptions when CreateOrUpdate() is called
        /// </summary>
        /// <param name="id">A System.Int64</param>
        /// <param name="concurrency">A concurrency strategy for CreateOrUpdate()</param>
        public Music_song_owned(Int64 id, ConcurrencyOptions concurrency) : base (id, concurrency)
        {
        }

        /// <summary>
        /// Initializes a new instance of Music_song_owned
        /// using the specified ConcurrencyOptions when CreateOrUpdate() is called
        /// </summary>
        /// <param name="id">A System.Int64</param>
        /// <param name="fields">A list of columns to fill into the new Music_song_owned</param>
        /// <param name="concurrency">A concurrency strategy for CreateOrUpdate()</param>
		public Music_song_owned(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base (id, fields, concurrency)
        {
        }

        /// <summary>
        /// Initializes a new instance of Music_song_owned
        /// using the specified ConcurrencyOptions when CreateOrUpdate() is called
        /// </summary>
        /// <param name="dr">A System.Data.DataRow</param>
        /// <param name="concurrency">A concurrency strategy for CreateOrUpdate()</param>
        protected internal Music_song_owned(DataRow dr, ConcurrencyOptions concurrency) : base (dr, concurrency)
        {
        }


        /// <summary>
        /// Gets the table name for the Music_song_owned
        /// </summary>
        public static new string LgTableName
        {
            // Returns the base class's table name through a new static member, so callers can read
            // it as Music_song_owned.LgTableName without naming the DAOData layer.
            get { return LayerGenTableName; }
        }

        /// <summary>
        /// Gets the delimited table name for the Music_song_owned
        /// </summary>
        public static new string LgTableNameDelimited
        {
            // Same value as the table name but in delimited form, for building SQL text where the
            // name must be quoted.
            get { return LayerGenTableNameDelimited; }
        }

        /// <summary>
        /// Designates that the current instance can be updated.
        /// </summary>
        protected internal bool IsUpdate()
        {
            // Exposes the base flag to the list type and other code in this assembly, since the
            // flag itself is not public.
            return _isUpdate;
        }

        /// <summary>
        /// Gets the primary key name for the Music_song_owned
        /// </summary>
        public static new string LgPrimaryKeyName
        {
            // Lets callers name the key column in their own SQL without hard-coding it.
            get { return LayerGenPrimaryKey; }
        }

        /// <summary>
        /// Concurrency strategies for CreateOrUpdate()
        /// </summary>
        public new enum ConcurrencyOptions
        {
            /// <summary>
            /// The default, used by every constructor that takes no concurrency argument.
            /// </summary>
            Ignore = 0,
            /// <summary>
            /// Chosen by passing it to a constructor; the choice only takes effect when
            /// CreateOrUpdate() is called.
            /// </summary>
            Strict = 1,
        }

        /// <summary>
        /// Columns of the Music_song_owned table
        /// </summary>
        public new enum Fields
        {
            /// <summary>
            /// The numbers follow the column order of the table; GetBySqlStatement expects select
            /// lists in this same order, so reordering or renumbering these must match the table.
            /// </summary>
            Id = 0,
            Id_song = 1,
            Purchasestate = 2,
            Remaining_views = 3,
            Id_royalty = 4,
        }
	}
}
