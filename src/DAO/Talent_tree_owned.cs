#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
#endregion

namespace DAO
{
    /// <summary>
    /// The DAO can be used to create a new instance of an object, save an
    /// object, load, list... The Talent_tree_owned class inherits from DAOData.Talent_tree_owned.
    /// All standard methods can be found in that class.
    /// </summary>
    [Serializable()]
    public class Talent_tree_owned : DAOData.Talent_tree_owned
    {
        #region CRUD and Other Methods

        #region Default Constructor

        /// <summary>
        /// The default constructor
        /// </summary>
        public Talent_tree_owned() : base()
        {
        }

        #endregion

        #region Single Key Constructor

        /// <summary>
        /// The single key constructor
        /// </summary>
        /// <param name="id">Of type Long</param>
        public Talent_tree_owned(Int64 id) : base(id)
        {
        }

        #endregion

        #region Single Key w Fields Constructor

        /// <summary>
        /// The single key constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fields"></param>
        public Talent_tree_owned(Int64 id, List<Fields> fields) : base(id, fields)
        {
        }

        #endregion

        #region Load-By-Data-Row Constructor

        /// <summary>
        /// The load-by-row constructor.  This should only be called from internal data layer methods.
        /// </summary>
        /// <param name="dr">Of type DataRow</param>
        protected internal Talent_tree_owned(DataRow dr) : base(dr)
        {
            // only to be called internally by DAO layer methods
        }

        #endregion

        #region Default Constructor - w Concurrency Argument

        /// <summary>
        /// The default constructor
        /// </summary>
        public Talent_tree_owned(ConcurrencyOptions concurrency)
            : base(concurrency)
        {
        }

        #endregion

        #region Single Key Constructor - w Concurrency Argument

        /// <summary>
        /// The single key constructor
        /// </summary>
        /// <param name="id">Of type Long</param>
        public Talent_tree_owned(Int64 id, ConcurrencyOptions concurrency)
            :
            base(id, concurrency)
        {
        }

        #endregion

        #region Single Key w Fields Constructor - w Concurrency Argument

        /// <summary>
        /// The single key constructor
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fields"></param>
        /// <param name="concurrency"></param>
        public Talent_tree_owned(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
        {
        }

        #endregion

        #region Load-By-Data-Row Constructor

        /// <summary>
        /// The load-by-row constructor.  This should only be called from internal data layer methods.
        /// </summary>
        /// <param name="dr">Of type DataRow</param>
        protected internal Talent_tree_owned(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        {
            // only to be called internally by DAO layer methods
        }

        #endregion

        #endregion

        #region LgTableName Accessor Methods


        /// <summary>
        /// Exposes the inherited table name so code outside the DAO layer can build SQL against
        /// this table without deriving from the base class.
        /// </summary>
        public static string LgTableName { get { return LayerGenTableName; } }

        /// <summary>
        /// Delimited form of the table name, for use directly inside SQL text where the raw name
        /// would need quoting.
        /// </summary>
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }

        #endregion

        #region isUpdate Accessor

        /// <summary>
        /// Reports whether this instance is bound to an existing row, so a save updates rather than
        /// inserts; internal to the DAO layer only.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        #endregion

        #region LgPrimaryKey Accessor Methods


        /// <summary>
        /// Name of the primary key column, exposed so callers writing custom queries can filter or
        /// order by it.
        /// </summary>
        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
        #endregion

        #region Enums

        /// <summary>
        /// Passed through every constructor to the base class; Ignore is the default for lists
        /// built without an explicit option.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// The numeric values are passed with an id to load only the listed columns, so reordering
        /// or renumbering them changes which columns load.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Id_talent = 1,
            Id_savegame = 2,
            Rank = 3
        }

        #endregion
    }
}
