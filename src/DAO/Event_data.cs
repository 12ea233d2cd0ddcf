/*
 * Provides Event_data entities and an Event_datas list over DAOData.Event_data. The entity layer
 * keeps no state of its own: constructors forward to the base, static getters return inherited
 * static names, and IsUpdate returns the inherited flag. The list pulls a DataTable from the
 * static DAOData.Event_data methods and rebuilds itself from it, giving every new entity the same
 * concurrency option.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Event_data : DAOData.Event_data
    {


        /// <summary>
        /// Each constructor forwards its arguments unchanged to the matching DAOData constructor,
        /// so any loading or validation happens there.
        /// </summary>
        public Event_data() : base() { }
        public Event_data(long id) : base(id) { }
        public Event_data(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Event_data(DataRow dr) : base(dr) { }
        public Event_data(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Event_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Event_data(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Event_data(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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

        /// <summary>
        /// Static and read-only: it returns the inherited primary key name as is, with no instance
        /// needed.
        /// </summary>
        public static string LgPrimaryKeyName
        {
            get
            {
                return LayerGenPrimaryKey;
            }
        }


        public enum ConcurrencyOptions { Ignore, Strict };

        /// <summary>
        /// The order follows the field dictionary of DAOData.Event_data, the columns of an event definition.
        /// </summary>
        public enum Fields { Id, Type, Cost_base, Num_friends, Min_relation, Dresscode, Energy_per_hour, Hunger_per_hour, Social_per_hour, Motivation_per_hour, Level_req, Time, Fixed_day, Dresscode_color, Fame_max, Weight_dresscode, Weight_relation, Weight_promotion, Goal_relation, Goal_promotion, Enum_channel_type, Percent_professional, Name_literal, Name_num_literals, Regenerate };

    }    

    [Serializable()]
    public class Event_datas : List<Event_data>
    {

        /// <summary>
        /// Chosen once in the constructor; Ignore unless the caller passes Strict.
        /// </summary>
        readonly Event_data.ConcurrencyOptions _concurrency;

        public Event_datas(Event_data.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Event_datas()
        {
            _concurrency = Event_data.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Replaces rather than appends: the list is emptied before the rows are added, so it never
        /// mixes results of two queries.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Event_data(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Event_data.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
                Load(dt.Rows);
        }

        /// <summary>
        /// GetAll goes through the same Load path as GetBySqlStatement, so a null table again
        /// leaves the list untouched.
        /// </summary>
        public void GetAll()
        {
            DataTable dt = DAOData.Event_data.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
