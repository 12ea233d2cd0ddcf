/*
 * Wraps the data-layer radio station song record in a serializable subclass whose constructors
 * each pass their arguments straight to the matching base constructor and add no state of their
 * own. Static properties expose the base table name, delimited table name and primary key name,
 * and IsUpdate exposes the base _isUpdate flag to code in the same assembly. The nested
 * ConcurrencyOptions and Fields enums are the types the constructors take.
 */
using System;
using System.Collections.Generic;
using DAOData;

namespace DAO
{
    [Serializable()]
    public class Radio_station_song : DAOData.Radio_station_song
    {
        #region Constructors

        /*--------------------------------Constructors------------------------------*/

        public Radio_station_song()
            : base()
        {
        }

        public Radio_station_song(Int64 id)
            : base(id)
        {
        }

        public Radio_station_song(Int64 id, List<Radio_station_song.Fields> fields)
            : base(id, fields)
        {
        }

        /// <summary>
        /// The row-based constructors are protected internal, so only code in this assembly, such
        /// as the Radio_station_songs collection, can build records from query rows.
        /// </summary>
        protected internal Radio_station_song(System.Data.DataRow dr)
            : base(dr)
        {
        }

        public Radio_station_song(Radio_station_song.ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }

        public Radio_station_song(Int64 id, Radio_station_song.ConcurrencyOptions concurrency)
            : base(id, concurrency)
        {
        }

        public Radio_station_song(Int64 id, List<Radio_station_song.Fields> fields, Radio_station_song.ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        {
        }

        protected internal Radio_station_song(System.Data.DataRow dr, Radio_station_song.ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        {
        }
        #endregion

        public static string LgTableName
        {
            get
            {
                return LayerGenTableName;
            }
        }

        public static string LgTableNameDelimited
        {
            get
            {
                return LayerGenTableNameDelimited;
            }
        }

        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName
        {
            get
            {
                return LayerGenPrimaryKey;
            }
        }

        public enum ConcurrencyOptions : int
        {
            /// <summary>
            /// Ignore is 0, which makes it the enum's default value; the parameterless collection
            /// constructor also chooses it.
            /// </summary>
            Ignore = 0,
            Strict = 1,
        }

        public enum Fields : int
        {
            Id = 0,
            Id_radio = 1,
            Id_song = 2,
            Date_added = 3,
        }
    }
}
