/*
 * Wraps the DAOData.Instrument_owned base type with constructors that pass every argument to the
 * matching base constructor. It also re-exposes the base's table name, delimited table name,
 * primary key name and update flag. The nested enums supply the concurrency mode and field
 * identifiers that those constructors take.
 */
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [System.Serializable]
    public class Instrument_owned : DAOData.Instrument_owned
    {
        public Instrument_owned(){}

        public Instrument_owned(long id) : base(id) {}

        public Instrument_owned(long id, List<Fields> fields) : base(id, fields){}

        /// <summary>
        /// Internal reach lets Instrument_owneds.Load build one instance per DataRow from query
        /// results.
        /// </summary>
        protected internal Instrument_owned(DataRow dr) : base(dr){}

        public Instrument_owned(ConcurrencyOptions concurrency) : base(concurrency) {}

        public Instrument_owned(long id, ConcurrencyOptions concurrency) : base(id,  concurrency) {}

        public Instrument_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency){}

        protected internal Instrument_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

        public static string LgTableName { get { return LayerGenTableName; } }

        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

        protected internal bool IsUpdate() { return _isUpdate; }

        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

        /// <summary>
        /// Ignore is 0, the mode chosen by the parameterless Instrument_owneds constructor.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        public enum Fields
        {
            Id = 0,
            Id_instrument = 1,
            Purchase_state = 2,
            Id_group = 3,
            Id_savegame = 4
        }
    }
}
