/*
 * Wraps the inherited record type for the music_song table with constructors that hand every
 * argument unchanged to the base class, plus public static accessors that re-expose the inherited
 * table name, delimited table name and primary key name. The concurrency mode and a subset of
 * columns, named by the Fields enum, are passed through to the base, which decides how they are
 * applied.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;

namespace DAO {
        /// <summary> Strongly-typed object representing a single record from the music_song table.</summary>
    
        [System.Serializable()]
        public class Music_song : DAOData.Music_song {
        public Music_song() : 
                base(){
        }
        public Music_song(Int64 id) : 
                base(id){
        }
        public Music_song(Int64 id, List<Fields> fields) : 
                base(id, fields){
        }
        /// <summary>
        /// The DataRow constructors are protected internal, so rows can only be turned into records
        /// inside this assembly or a subclass, as Music_songs.Load does.
        /// </summary>
        protected internal Music_song(DataRow dr) : 
                base(dr){
        }
        public Music_song(ConcurrencyOptions concurrency) : 
                base(concurrency){
        }
        public Music_song(Int64 id, ConcurrencyOptions concurrency) : 
                base(id, concurrency){
        }
        public Music_song(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : 
                base(id, fields, concurrency){
        }
        protected internal Music_song(DataRow dr, ConcurrencyOptions concurrency) : 
                base(dr, concurrency){
        }
            /// <summary>
            /// Ignore (0) is the mode the collection uses when none is given.
            /// </summary>
            public enum ConcurrencyOptions {
            Ignore = 0,
            Strict = 1,
        }
        /// <summary>
        /// Names the columns passed to the field-list constructors, from Id at 0 to Core_data at
        /// 18.
        /// </summary>
        public enum Fields {
            Id = 0,
            Name = 1,
            Id_genre = 2,
            Id_company_discografica = 3,
            Id_company_artist = 4,
            Rating = 5,
            Duration = 6,
            Price = 7,
            Royalties_level = 8,
            Composed = 9,
            Trending_start = 10,
            Trending_grow = 11,
            Trending_decrease = 12,
            Trending_date_change = 13,
            Trending_current = 14,
            Hype = 15,
            Launch_date = 16,
            Retire_date = 17,
            Core_data = 18,
        }
        public static string LgTableName{
            get{
                return LayerGenTableName;
            }
        }
        public static string LgTableNameDelimited{
            get{
                return LayerGenTableNameDelimited;
            }
        }
        /// <summary>
        /// Exposes the inherited _isUpdate flag to code in this assembly and to subclasses.
        /// </summary>
        protected internal bool IsUpdate() {
            return _isUpdate;
        }
        public static string LgPrimaryKeyName{
            get{
                return LayerGenPrimaryKey;
            }
        }
    }
}
