/*
 * Wraps the DAOData.Action_card record type and adds Action_cards, a list that fills itself from
 * query results. A query method asks the base type for a DataTable, and Load then rebuilds the
 * list with one Action_card per row. Each item gets the concurrency option the list was
 * constructed with. The static properties republish inherited table and key names under public
 * names.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Action_card : DAOData.Action_card
    {


        /// <summary>
        /// Each constructor passes its arguments unchanged to the matching base constructor. The
        /// DataRow overloads are protected internal, so Action_cards in this assembly can build
        /// items straight from rows.
        /// </summary>
        public Action_card() : base() { }
        public Action_card(long id) : base(id) { }
        public Action_card(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Action_card(DataRow dr) : base(dr) { }
        public Action_card(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Action_card(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Action_card(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Action_card(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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
        /// Gives subclasses and code in the same assembly read access to the inherited _isUpdate
        /// flag.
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
        /// The order follows the field dictionary of DAOData.Action_card, the columns of an action card.
        /// </summary>
        public enum Fields { Id, Title, Channel_type, Section, Target_age, Target_gender, Target_tone, Target_style, Skill, Skill_points, Skill2, Skill2_points, Energy_cost, Min_level, Copyright, Emotion };

    }    

    [Serializable()]
    public class Action_cards : List<Action_card>
    {

        /// <summary>
        /// Set once in a constructor and copied into every item that Load creates. The
        /// parameterless constructor uses Ignore.
        /// </summary>
        readonly Action_card.ConcurrencyOptions _concurrency;

        public Action_cards(Action_card.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Action_cards()
        {
            _concurrency = Action_card.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Clearing first makes a load replace the list rather than append to it, so a table
            // with no rows leaves the list empty.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Action_card(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Action_card.GetBySqlStatement(sql, sqlParams);
            // A null table skips Load, so the list keeps whatever it held before this call.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Action_card.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
