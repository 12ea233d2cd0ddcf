/*
 * Delivery_data rows get an entity class and a list class here. The entity is a thin subclass of
 * DAOData.Delivery_data: constructors forward to the base, and static Lg properties republish the
 * inherited table and primary key names. Delivery_datas calls the base class's static GetAll or
 * GetBySqlStatement, receives a DataTable, and through Load swaps its contents for one entity per
 * row, each built with the list's concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    /// <summary>
    /// The attribute covers only this class; runtime serialization also needs the base type and
    /// every serialized field type to be serializable.
    /// </summary>
    [Serializable()]
    public class Delivery_data : DAOData.Delivery_data
    {


        public Delivery_data() : base() { }
        public Delivery_data(long id) : base(id) { }
        public Delivery_data(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Delivery_data(DataRow dr) : base(dr) { }
        public Delivery_data(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Delivery_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Delivery_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        /// <summary>
        /// Load relies on this overload to attach the list's option to each entity it builds.
        /// </summary>
        protected internal Delivery_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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


        public enum ConcurrencyOptions { Ignore, Strict };

        /// <summary>
        /// The order follows the field dictionary of DAOData.Delivery_data.
        /// </summary>
        public enum Fields { Id, Type, Delivery_day, Reference_id1, Reference_id2, Reference_id3, Delivered, Id_savegame };

    }    

    [Serializable()]
    public class Delivery_datas : List<Delivery_data>
    {

        /// <summary>
        /// Set once per list and shared by all entities that list creates.
        /// </summary>
        readonly Delivery_data.ConcurrencyOptions _concurrency;

        public Delivery_datas(Delivery_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Delivery_datas()
        {
            _concurrency = Delivery_data.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Protected, so callers outside the class hierarchy can fill the list only through GetAll
        /// or GetBySqlStatement.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Delivery_data(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // sql and sqlParams are passed on untouched; all handling of the parameters happens in
            // DAOData.Delivery_data.
            DataTable dt = DAOData.Delivery_data.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Delivery_data.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
