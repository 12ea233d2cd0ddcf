/* Auto-generated class Music_song_price_data for Music_song_price table
 * This is a CStyle class that contains the methods and data associated
 * with a single record
*/
using System;

namespace DAO
{
    /// <summary>
    /// Serializable record wrapper that passes every constructor on to the DAOData base class; the
    /// DataRow overloads are protected internal, so records are built from rows only inside this
    /// assembly or by subclasses, as the list class does.
    /// </summary>
    [Serializable]
    public class Music_song_price_data : DAOData.Music_song_price_data
    {
        public Music_song_price_data() {}
        public Music_song_price_data(long id) : base(id) {}
        public Music_song_price_data(long id, System.Collections.Generic.List<Fields> fields) : base(id, fields) {}
        protected internal Music_song_price_data(System.Data.DataRow dr) : base(dr) {}
        /// <summary>
        /// Overloads taking a ConcurrencyOptions pass it to the base; the others leave that choice
        /// to the base class.
        /// </summary>
        public Music_song_price_data(ConcurrencyOptions concurrency) : base(concurrency) {}
        public Music_song_price_data(long id, ConcurrencyOptions concurrency) : base( id, concurrency ) {}
        public Music_song_price_data(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
        protected internal Music_song_price_data(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

        /// <summary>
        /// Static accessors expose the base class's protected table name, delimited name and
        /// primary key name.
        /// </summary>
        public static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        /// <summary>
        /// Reports the base's _isUpdate flag to assembly code without making it public.
        /// </summary>
        protected internal bool IsUpdate ()
        {
            return _isUpdate;
        }
        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Explicit values 0 to 4 keep each member's number fixed even if members are reordered.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Song_stars = 1,
            Id_royalty = 2,
            Min_price = 3,
            Max_price = 4
        }
    }
}
