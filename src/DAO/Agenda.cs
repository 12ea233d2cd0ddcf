/*
 * Extends the DAOData.Agenda record type and pairs it with Agendas, a list of Agenda items. The
 * list's query methods get a DataTable from the base type's static queries and turn each row into
 * an Agenda. Those Agenda items carry the list's concurrency option. The Lg properties expose
 * inherited static names so callers can build their own SQL against this table.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Agenda : DAOData.Agenda
    {


        /// <summary>
        /// These constructors add no logic of their own. The field-list overloads take Fields
        /// values, and the concurrency overloads take this class's own ConcurrencyOptions.
        /// </summary>
        public Agenda() : base() { }
        public Agenda(long id) : base(id) { }
        public Agenda(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Agenda(DataRow dr) : base(dr) { }
        public Agenda(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Agenda(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Agenda(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Agenda(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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
        /// Returns the inherited _isUpdate flag unchanged. It is not public, so only subclasses and
        /// same-assembly code can read it.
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
        /// The order follows the field dictionary of DAOData.Agenda, the columns of an agenda entry of a save slot.
        /// </summary>
        public enum Fields { Id, Id_savegame, Day, Literal, Type, Extra_data, Appear_day, Notificado };

    }    

    [Serializable()]
    public class Agendas : List<Agenda>
    {

        /// <summary>
        /// Readonly, so a list cannot change its option after construction. A new list is needed to
        /// load items with Strict.
        /// </summary>
        readonly Agenda.ConcurrencyOptions _concurrency;

        public Agendas(Agenda.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Agendas()
        {
            _concurrency = Agenda.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Clear runs before the loop, so reloading does not duplicate items. For example, 3 rows
        /// loaded twice still give 3 items.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Agenda(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Agenda.GetBySqlStatement(sql, sqlParams);
            // When the base query returns null, Load is not reached and the previous items stay in
            // place.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Agenda.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
