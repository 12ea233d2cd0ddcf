/*
 * Exposes a row type for proactive NPC action records built on a base data class, plus a list type
 * that fills itself from tables the base returns. The row type forwards every constructor to its
 * base, adding optional concurrency settings, and republishes the base's table and primary key
 * names. The list keeps one concurrency setting and hands it to each row it builds, so rows loaded
 * into one list share it. Each query calls a static base method and then rebuilds the list from
 * the returned rows.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{

    #region public class Npc_proactive_actions

    [System.Serializable]
    public class Npc_proactive_actions : DAOData.Npc_proactive_actions
    {
        public Npc_proactive_actions() { }
        public Npc_proactive_actions(long id) : base(id) { }
        public Npc_proactive_actions(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Npc_proactive_actions(DataRow dr) : base(dr) { }

        public Npc_proactive_actions(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Npc_proactive_actions(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Npc_proactive_actions(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Npc_proactive_actions(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }

        public static string LgTableName { get { return LayerGenTableName; } }
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
        
        /// <summary>
        /// Hands the inherited _isUpdate flag to code in this assembly or in derived classes.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Callers pass these values in the List&lt;Fields&gt; arguments of the constructors.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Relation = 1,
            Affinity_min = 2,
            Affinity_max = 3,
            Only_not_engaged = 4,
            Probablility = 5,
            Via = 6,
            Npc_action = 7,
            Scene = 8,
            Affinity_yes = 9,
            Affinity_no = 10
        }
    }

    #endregion

    #region public class Npc_proactive_actionss

    [System.Serializable]
    public class Npc_proactive_actionss : List<Npc_proactive_actions>
    {
        /// <summary>
        /// Set only in the constructors; the parameterless one uses Ignore.
        /// </summary>
        private readonly Npc_proactive_actions.ConcurrencyOptions _concurrency;

        public Npc_proactive_actionss(Npc_proactive_actions.ConcurrencyOptions concurrency) { _concurrency = concurrency; }

        public Npc_proactive_actionss()
        {
            _concurrency = Npc_proactive_actions.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Clears first, so each load replaces earlier contents rather than appending; an empty row
        /// collection leaves the list empty.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();

            foreach (DataRow dr in dataRows)
            {
                Add(new Npc_proactive_actions(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Npc_proactive_actions.GetBySqlStatement(sql, sqlParams);
            // If the base returns null, Load is skipped, so the list keeps whatever it held before
            // the call.
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Npc_proactive_actions.GetAll();
            if (dt != null)
            {
                Load(dt.Rows);
            }
        }
    }

    #endregion
}
