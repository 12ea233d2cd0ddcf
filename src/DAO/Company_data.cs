/*
 * Pairs an entity over DAOData.Company_data with a list type that loads such entities from a
 * DataTable. The entity's constructors all defer to the base, and its static properties only
 * expose inherited static names, so any data access happens in DAOData. Company_datas remembers
 * one concurrency option, applies it to each row it turns into an entity, and refills itself only
 * when the static fetch returns a non-null table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Company_data : DAOData.Company_data
    {


        public Company_data() : base() { }
        public Company_data(long id) : base(id) { }
        public Company_data(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Company_data(DataRow dr) : base(dr) { }
        /// <summary>
        /// Each concurrency overload passes the option on unchanged; the overloads without one
        /// leave the choice to the base constructor.
        /// </summary>
        public Company_data(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Company_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Company_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Company_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



        /// <summary>
        /// The getter reads an inherited static member directly, so it can be used without any
        /// instance, for example when building SQL text for GetBySqlStatement.
        /// </summary>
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
        /// Members take implicit values from 0, so Id is 0 and Id_competency is 7; inserting a
        /// member in the middle shifts every later value.
        /// </summary>
        public enum Fields { Id, Name, Channel_type, Popularity, Id_npc, Company_type, Delivery_delay, Id_competency };

    }    

    [Serializable()]
    public class Company_datas : List<Company_data>
    {

        readonly Company_data.ConcurrencyOptions _concurrency;

        public Company_datas(Company_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        /// <summary>
        /// With no argument the list falls back to Ignore for every entity it creates.
        /// </summary>
        public Company_datas()
        {
            _concurrency = Company_data.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            // Rows become entities one by one in collection order, so list index i matches row
            // index i of the table.
            foreach (DataRow dr in dataRows)
            {
                Add(new Company_data(dr, _concurrency));
            }
        }

        /// <summary>
        /// String values in sqlParams are passed along with the statement as parameters; other
        /// values are pasted into the SQL text.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Company_data.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Company_data.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
