/*
 * Wraps the data-layer base class, with every constructor passing its id, field list, DataRow or
 * concurrency option unchanged to the matching base constructor. It also re-exposes the base's
 * static table name, delimited table name and primary key name, plus its _isUpdate flag, under
 * Lg-prefixed names and IsUpdate.
 */
using System;
using System.Collections.Generic;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Gaming_name_generation : DAOData.Gaming_name_generation
    {
        public enum ConcurrencyOptions
        {
            Ignore,
            Strict
        }

        /// <summary>
        /// Members of this enum are listed in the fields argument of the id-and-fields constructors
        /// and passed on to the base.
        /// </summary>
        public enum Fields
        {
            Id,
            Name,
            Position,
            Genre,
            Channel_type,
            Name_type,
            Group
        }

        public Gaming_name_generation()
        {
        }

        public Gaming_name_generation(long id) : base(id)
        {
        }

        public Gaming_name_generation(long id, List<Fields> fields) : base(id, fields)
        {
        }

        /// <summary>
        /// Gaming_name_generations.Load uses the DataRow-with-concurrency overload to wrap each
        /// fetched row.
        /// </summary>
        protected internal Gaming_name_generation(System.Data.DataRow dr) : base(dr)
        {
        }

        public Gaming_name_generation(ConcurrencyOptions concurrency) : base(concurrency)
        {
        }

        public Gaming_name_generation(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
        {
        }

        public Gaming_name_generation(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
        {
        }

        protected internal Gaming_name_generation(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        {
        }

        public static string LgTableName => LayerGenTableName;

        public static string LgTableNameDelimited => LayerGenTableNameDelimited;

        /// <summary>
        /// Returns the base class's _isUpdate field as it stands.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName => LayerGenPrimaryKey;
    }
}
