/*
 * Holds Gaming_game_owned objects built from query results: GetAll or GetBySqlStatement fetch a
 * table from the DAOData base class, and Load turns each row into an object using the list's
 * concurrency option.
 */
namespace DAO
{
    #region Gaming_game_owneds
    [System.Serializable]
    public class Gaming_game_owneds : System.Collections.Generic.List<Gaming_game_owned>
    {
        /// <summary>
        /// Passed to every object Load creates; the parameterless constructor sets Ignore.
        /// </summary>
        private readonly Gaming_game_owned.ConcurrencyOptions _concurrency;
        public Gaming_game_owneds(Gaming_game_owned.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Gaming_game_owneds()
        {
            _concurrency = Gaming_game_owned.ConcurrencyOptions.Ignore;
        }

        protected void Load(System.Data.DataRowCollection dataRows)
        {
            // Clearing first makes a repeated fetch replace the items instead of appending.
            Clear();
            foreach (System.Data.DataRow dr in dataRows)
                Add(new Gaming_game_owned(dr, _concurrency));
        }

        // Automatically Generated
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var temp = DAOData.Gaming_game_owned.GetBySqlStatement(sql, sqlParams);
            // A null result leaves the current items untouched.
            if (temp != null)
                Load(temp.Rows);
        }

        // Automatically Generated
        public void GetAll()
        {
            var temp = DAOData.Gaming_game_owned.GetAll();
            if (temp != null)
                Load(temp.Rows);
        }
    }
    #endregion    // Gaming_game_owneds
}
