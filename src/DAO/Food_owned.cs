using System;
using System.Collections.Generic;

namespace DAO
{
// ReSharper disable UseObjectOrCollectionInitializer
// ReSharper disable RedundantCast
// ReSharper disable CheckNamespace
// ReSharper disable ClassNeverInstantiated.Global
// ReSharper disable MemberCanBePrivate.Global
// ReSharper disable UnusedMember.Global
// ReSharper disable RedundantCheckBeforeAssignment

    [Serializable]
    public class Food_owned : DAOData.Food_owned
    {
        /// <summary>
        /// Hides the base enum so callers of this class can pick a concurrency mode without naming
        /// the DAOData type.
        /// </summary>
        public new enum ConcurrencyOptions
        {
            Ignore,
            Strict
        }

        /// <summary>
        /// Hides the base enum with the same column names; a constructor taking a field list loads
        /// only those columns.
        /// </summary>
        public new enum Fields
        {
            // ReSharper disable InconsistentNaming
            // ReSharper disable UnusedMember.Local
            Id, Id_savegame, Id_food, Quantity,
            // ReSharper restore UnusedMember.Local
            // ReSharper restore InconsistentNaming
        }

        // Constructors 
        public Food_owned()
        {
        }

        /// <summary>
        /// Loads the item whose primary key equals id.
        /// </summary>
        public Food_owned(long id) : base(id)
        {
        }

        public Food_owned(long id, List<Fields> fields) : base(id, fields)
        {
        }

        /// <summary>
        /// Only code in this assembly, such as the list loader, builds an item straight from a
        /// fetched row.
        /// </summary>
        protected internal Food_owned(System.Data.DataRow dr) : base(dr)
        {
        }

        public Food_owned(ConcurrencyOptions concurrency) : base(concurrency)
        {
        }

        public Food_owned(long id, ConcurrencyOptions concurrency) : base(id, concurrency)
        {
        }

        public Food_owned(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency)
        {
        }

        protected internal Food_owned(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency)
        {
        }

        public static string LgTableName => LayerGenTableName; // For convenience

        public static string LgTableNameDelimited => LayerGenTableNameDelimited; // For convenience

        /// <summary>
        /// Exposes the base flag to the assembly; true means the item was loaded and a save would
        /// update rather than insert.
        /// </summary>
        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }


        public static string LgPrimaryKeyName => LayerGenPrimaryKey; // for convenience
    }
}
