namespace DAO
{
    /// <summary>
    /// Serializable so Unity can store the item's field values along with its containing object.
    /// </summary>
    [System.Serializable]
    public class Gaming_game_owned : DAOData.Gaming_game_owned
    {
        // Automatically Generated
        #region ConcurrencyOptions
        public enum ConcurrencyOptions
        {
            Ignore,
            Strict
        }
        #endregion    // ConcurrencyOptions

        // Automatically Generated
        #region Fields
        public enum Fields
        {
            /// <summary>
            /// Values are fixed ordinals for the table's columns; reordering them changes which
            /// column a number refers to.
            /// </summary>
            Id = 0,
            Id_game = 1,
            Id_savegame = 2,
            Purchasestate = 3
        }
        #endregion    // Fields

        // Automatically Generated
        #region Contructors: Default, PrimaryKeyFields, Concurrency
        public Gaming_game_owned() : base() { }
        public Gaming_game_owned(long id) : base(id) { }
        public Gaming_game_owned(long id, System.Collections.Generic.List<Fields> fields) : base(id, fields) { }
        /// <summary>
        /// Builds an item from a row already fetched, so no further query is made; the list type
        /// uses this path.
        /// </summary>
        protected internal Gaming_game_owned(System.Data.DataRow dr) : base(dr) { }

        public Gaming_game_owned(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Gaming_game_owned(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        /// <summary>
        /// Only the listed fields are loaded for the row with this id, checked under the given
        /// concurrency option.
        /// </summary>
        public Gaming_game_owned(long id, System.Collections.Generic.List<Fields> fields, ConcurrencyOptions concurrency) : base (id, fields, concurrency) { }
        protected internal Gaming_game_owned(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base (dr, concurrency) { }
        #endregion

        // Automatically Generated
        public static string LgTableName { get { return LayerGenTableName; } }	// Mimics Table friendly name. Useful for referring to the table from other classes or derived classes
        /// <summary>
        /// Delimited form of the table name, for use when writing raw SQL against this table.
        /// </summary>
        public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }	// Mimics Table delimited name. Useful for referring to the table from other classes or derived classes

        // Automatically Generated
        protected internal bool IsUpdate() { return _isUpdate; }

        // Automatically Generated
        public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
    }
}
