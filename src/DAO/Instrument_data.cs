/*
 * Covers Instrument_data rows with an entity subclass of DAOData.Instrument_data and a list of
 * such entities. The entity's constructors defer to the base, and its public static properties
 * give the inherited table, delimited table and primary key names. Instrument_datas fills itself
 * by calling the static GetAll or GetBySqlStatement of the base class and, if a DataTable returns,
 * rebuilding its items from its rows with the stored concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Instrument_data : DAOData.Instrument_data
    {


        public Instrument_data() : base() { }
        public Instrument_data(long id) : base(id) { }
        public Instrument_data(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Instrument_data(DataRow dr) : base(dr) { }
        public Instrument_data(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Instrument_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Instrument_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        /// <summary>
        /// Gives Load a way to create an entity from a fetched row that also carries the list's
        /// option.
        /// </summary>
        protected internal Instrument_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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

        /// <summary>
        /// Lets code in this assembly and subclasses read the inherited _isUpdate flag; nothing
        /// here sets it.
        /// </summary>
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


        public enum ConcurrencyOptions { Ignore, Strict };

        /// <summary>
        /// Implicit values run from Id = 0 to Platform_type = 11; inserting a member in the middle
        /// shifts every later value.
        /// </summary>
        public enum Fields { Id, Traction, Price, Name, Image, Min_level, Req_talent, Instrument_family, Instrument_experience, Instrument_size, Previous_instrument, Platform_type };

    }    

    [Serializable()]
    public class Instrument_datas : List<Instrument_data>
    {

        readonly Instrument_data.ConcurrencyOptions _concurrency;

        public Instrument_datas(Instrument_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Instrument_datas()
        {
            _concurrency = Instrument_data.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Clear first, then one Add per row in row order; two rows yield a list of exactly two
        /// entities.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Instrument_data(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Instrument_data.GetBySqlStatement(sql, sqlParams);
            // Without this check, a null table would make Load read Rows from null.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Instrument_data.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
