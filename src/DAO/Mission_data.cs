/*
 * Wraps the DAOData.Mission_data record and pairs it with Mission_datas, a list that fills itself
 * from query results. The record class passes each constructor straight to the base, republishes
 * the base's table name, delimited name and key column as public statics, and exposes its
 * _isUpdate flag to this assembly. The list holds one concurrency option, fixed when it is built,
 * and hands it to every record it creates. GetAll and GetBySqlStatement fetch a DataTable through
 * the base class's statics and, when one comes back, rebuild the list with one record per row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Mission_data : DAOData.Mission_data
    {


        public Mission_data() : base() { }
        public Mission_data(long id) : base(id) { }
        public Mission_data(long id, List<Fields> fields) : base(id, fields) { }
        /// <summary>
        /// Reserved for this assembly and subclasses; the list's Load creates its records through
        /// the overload that also takes a concurrency option.
        /// </summary>
        protected internal Mission_data(DataRow dr) : base(dr) { }
        public Mission_data(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Mission_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Mission_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Mission_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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
        /// The order follows the field dictionary of DAOData.Mission_data, the columns of a mission definition.
        /// </summary>
        public enum Fields { Id, House_req, Type, Objective, Incremental, Milestone, Rewardcash, Rewardxp, Rewarditem, Extracash, Extraxp, Extraitem, Rewardxp_perc };

    }    

    [Serializable()]
    public class Mission_datas : List<Mission_data>
    {

        /// <summary>
        /// Fixed at construction; the parameterless constructor uses Ignore.
        /// </summary>
        readonly Mission_data.ConcurrencyOptions _concurrency;

        public Mission_datas(Mission_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Mission_datas()
        {
            _concurrency = Mission_data.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first means each query replaces the list rather than appending to it.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Mission_data(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Mission_data.GetBySqlStatement(sql, sqlParams);
            // A null table leaves the existing contents untouched.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Mission_data.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
