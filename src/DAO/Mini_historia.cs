/*
 * Supplies an entity and a list type for Mini_historia rows, built on DAOData.Mini_historia.
 * Mini_historia only forwards constructors to its base, exposes inherited static names through
 * public Lg properties, and reports the inherited update flag. Mini_historias queries through the
 * static base methods; each returned DataTable becomes a fresh set of entities, all sharing the
 * concurrency option given when the list was made, while a null result leaves the list unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    /// <summary>
    /// The attribute marks this class only; its base and serialized field types must also be
    /// serializable for runtime serialization to work.
    /// </summary>
    [Serializable()]
    public class Mini_historia : DAOData.Mini_historia
    {


        public Mini_historia() : base() { }
        public Mini_historia(long id) : base(id) { }
        public Mini_historia(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Mini_historia(DataRow dr) : base(dr) { }
        public Mini_historia(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Mini_historia(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Mini_historia(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Mini_historia(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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
        /// Static, so the inherited key name is available without any entity.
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
        /// The thirty-five members take implicit values 0 to 34: Id is 0 and Channel_type is 34,
        /// and adding one in the middle shifts every value after it.
        /// </summary>
        public enum Fields { Id, Description, Key_title, Key_positive_button, Key_negative_button, Key_positive_response, Key_negative_response, Escenario, Keypoint, Var_name, Var_min, Var_max, Probabilidad, Repetible, Parent, Parent_answer, Render_imagen, Item, Money_positivo, Fama_positivo, Cansancio_positivo, Hambre_positivo, Subscriptores_positivo, Status_subscriptores_positivo, Nivel_amigo_positivo, Item_positivo, Money_negativo, Fama_negativo, Cansancio_negativo, Hambre_negativo, Subscriptores_negativo, Status_subscriptores_negativo, Nivel_amigo_negativo, Item_negativo, Channel_type };

    }    

    [Serializable()]
    public class Mini_historias : List<Mini_historia>
    {

        /// <summary>
        /// Fixed when the list is constructed and passed to each entity Load creates.
        /// </summary>
        readonly Mini_historia.ConcurrencyOptions _concurrency;

        public Mini_historias(Mini_historia.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Mini_historias()
        {
            _concurrency = Mini_historia.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Emptying the list first means repeated loads never pile up duplicates; the list
            // holds only the latest table's rows.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Mini_historia(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Mini_historia.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Mini_historia.GetAll();
            // A null table from GetAll leaves the list as it was; only a non-null table causes a
            // reload.
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
