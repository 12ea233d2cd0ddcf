/*
 * Story_data adds constructors to DAOData.Story_data that pass a ConcurrencyOptions value to the
 * base, static aliases for the base's table-name and primary-key properties, and an accessor for
 * the base's _isUpdate flag. Two enums name the concurrency modes and the record's columns.
 * Story_datas builds one instance per DataRow through the protected internal row constructor.
 */
using System.Collections.Generic;

namespace DAO
{
    [System.Serializable]
    public class Story_data : DAOData.Story_data
    {
        #region constructors
        public Story_data()
            : base()
        { }

        public Story_data(long id)
            : base(id)
        { }

        public Story_data(long id, List<Fields> fields)
            : base(id, fields)
        { }

        protected internal Story_data(System.Data.DataRow dr)
            : base(dr)
        { }
        #endregion


        #region extended constructors
        public Story_data(ConcurrencyOptions concurrency)
            : base(concurrency)
            { }
        public Story_data(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency)
            { }
        public Story_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        { }
        /// <summary>
        /// Story_datas.Load calls this overload once per row, passing the concurrency setting
        /// chosen when that collection was created.
        /// </summary>
        protected internal Story_data(System.Data.DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        { }
        #endregion

        #region (alias) Table Name
        /// <summary>
        ///Table name - same as TableName, just a more standardized name.
        /// </summary>
        public static string LgTableName
        {
            get { return LayerGenTableName; }
        }
        /// <summary>
        ///Delimited table name helps avoid problems caused by table names that double as SQL reserved words.
        /// </summary>
        public static string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }
        #endregion

        #region IsUpdate method - for concurrency
        /// <summary>
        /// Exposes the base class's _isUpdate flag to derived types and to code in the same
        /// assembly; the flag itself is set only by the base.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }
        #endregion

        #region primary key name
        /// <summary>
        ///Same as LayerGenPrimaryKey - for more standard usage
        /// </summary>
        public static string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }
        #endregion

        #region enums
        /// <summary>
        /// Ignore is 0, and Story_datas falls back to Ignore when built with no argument.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1,
        }

        /// <summary>
        /// Members run from 0 to 12 in declaration order; a list of them is handed to the base
        /// along with the id in the fields constructors.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Name = 1,
            Condition1_type = 2,
            Condition1_min_val = 3,
            Condition2_type = 4,
            Condition2_min_val = 5,
            Duration = 6,
            Generate_random = 7,
            Can_repeat = 8,
            Param1 = 9,
            Param2 = 10,
            Param3 = 11,
            Paramstring1 = 12,
        }
        #endregion

    }
}
