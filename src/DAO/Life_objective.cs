/*
 * Wraps the DAOData base class for one record and forwards every constructor, with its arguments
 * unchanged, to the matching base constructor. Static properties expose the base's table name,
 * delimited table name and primary key name, and a method exposes its update flag. It also
 * declares the concurrency and field enums that the constructor overloads take.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Life_objective : DAOData.Life_objective
    {
        #region Public Constructors

        public Life_objective() : base()
        {
        }

        public Life_objective(long id) : base(id)
        {
        }

        public Life_objective(long id, List<Fields> fields) : base(id, fields)
        {
        }

        /// <summary>
        /// Protected internal, so only code in this assembly or a subclass builds a record straight
        /// from a row, as Life_objectives.Load does.
        /// </summary>
        protected internal Life_objective(DataRow dr) : base(dr)
        {
        }

        public Life_objective(ConcurrencyOptions concurrency) : base(concurrency)
        {
        }

        public Life_objective(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
        {
        }

        public Life_objective(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields,
                                                                                                    concurrency)
        {
        }

        protected internal Life_objective(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        {
        }

        #endregion

        #region LayerGen properties

        #region LgTableName

        public static string LgTableName
        {
            get { return LayerGenTableName; }
        }

        #endregion

        #region LgTableNameDelimited

        public static string LgTableNameDelimited
        {
            get { return LayerGenTableNameDelimited; }
        }

        #endregion

        #region LgIsUpdate

        /// <summary>
        /// Returns the inherited _isUpdate field as read-only, and only to this assembly and to
        /// subclasses.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        #endregion

        #region LgPrimaryKeyName

        public static string LgPrimaryKeyName
        {
            get { return LayerGenPrimaryKey; }
        }

        #endregion

        #endregion

        #region Enums

        /// <summary>
        /// Ignore is 0, so default(ConcurrencyOptions) is Ignore, and that is the mode
        /// Life_objectives uses when it is given none.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// The values are set explicitly, from Id = 0 to Rewardxp_perc = 5.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Rasgo = 1,
            Objetivo = 2,
            Incremental = 3,
            Milestone = 4,
            Rewardxp_perc = 5
        }

        #endregion
    }
}
