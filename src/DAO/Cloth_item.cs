/*
 * Extends the DAOData.Cloth_item record type and adds Cloth_items, a list loaded from query
 * results. GetAll or GetBySqlStatement gets a DataTable from the base type. Load then clears the
 * list and adds one Cloth_item per row, passing the list's concurrency option to each. The static
 * Lg properties expose the inherited table name, delimited table name and primary key name.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Cloth_item : DAOData.Cloth_item
    {


        /// <summary>
        /// Each constructor only forwards to the same-shaped base constructor. The id-and-fields
        /// overloads take a list of the Fields values below.
        /// </summary>
        public Cloth_item() : base() { }
        public Cloth_item(long id) : base(id) { }
        public Cloth_item(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Cloth_item(DataRow dr) : base(dr) { }
        public Cloth_item(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Cloth_item(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Cloth_item(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        protected internal Cloth_item(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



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
        /// Returns the inherited _isUpdate flag. Its protected internal access keeps it from
        /// outside code.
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
        /// The order follows the field dictionary of DAOData.Cloth_item.
        /// </summary>
        public enum Fields { Id, Price, Level, Reward_motivation, Reward_social, Reward_script, Reward_interpret, Reward_audio, Reward_edition, Reward_effects, Type, Model, Variation, Color, Num_house, Sex, Title, Is_in_character_creation, Store_icon_path, Dresscode, Dresscode_color, Buy_location, Path_prefab, Path_texture, Color_hex, Season };

    }    

    [Serializable()]
    public class Cloth_items : List<Cloth_item>
    {

        /// <summary>
        /// Readonly and set by a constructor. Without an argument it is Ignore, and every
        /// Cloth_item that Load makes receives it.
        /// </summary>
        readonly Cloth_item.ConcurrencyOptions _concurrency;

        public Cloth_items(Cloth_item.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Cloth_items()
        {
            _concurrency = Cloth_item.ConcurrencyOptions.Ignore;
        }

        protected void Load(DataRowCollection dataRows)
        {
            // Because of this Clear, two loads in a row do not stack. For example, 5 rows loaded
            // twice give 5 items, not 10.
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Cloth_item(dr, _concurrency));
            }
        }

        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Cloth_item.GetBySqlStatement(sql, sqlParams);
            // If the base query yields null, nothing is cleared or added and the old list stays.
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Cloth_item.GetAll();
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
