/*
 * Adds an entity and a list type for Event rows on top of DAOData.Event. Event's members forward
 * constructors to the base and expose inherited static names and the inherited update flag without
 * changing them. Events fetches a DataTable through the base's static query methods, then clears
 * itself and appends one Event per row, passing along the concurrency option it received at
 * construction, or Ignore when none was given.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Event : DAOData.Event
    {


        public Event() : base() { }
        public Event(long id) : base(id) { }
        public Event(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Event(DataRow dr) : base(dr) { }
        public Event(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Event(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Event(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        /// <summary>
        /// Used by Events.Load; the DataRow is handed to the base constructor as is.
        /// </summary>
        protected internal Event(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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
        /// Reports the inherited _isUpdate flag without changing it; only code in this assembly or
        /// in subclasses can call it.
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
        /// The order follows the field dictionary of DAOData.Event, the columns of an event of a save slot.
        /// </summary>
        public enum Fields { Id, Id_savegame, Day, Cost, Payed, Friends_ids, Name, Id_event, Dresscode, Assisted, Dresscode_color, Read, Param1, Is_game, Id_company };

    }    

    [Serializable()]
    public class Events : List<Event>
    {

        /// <summary>
        /// The list applies this value to every Event it loads; it cannot be changed after
        /// construction.
        /// </summary>
        readonly Event.ConcurrencyOptions _concurrency;

        public Events(Event.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Events()
        {
            _concurrency = Event.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                // A new entity is made for every row, so loading the same table twice yields
                // distinct objects, not shared ones.
                Add(new Event(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Event.GetBySqlStatement(sql, sqlParams);
            // Skipping Load on a null table keeps items from an earlier call instead of clearing
            // them.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Event.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
