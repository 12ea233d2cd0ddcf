/*
 * Holds a list of Adecuation_instrument_genre entities filled from DataTables returned by the base
 * class's static queries. Each row becomes an entity that carries the concurrency option fixed
 * when the list was constructed.
 */
using System;
using System.Collections.Generic;
using DAOData;
using System.Data;

namespace DAO
{
  [Serializable]
  public class Adecuation_instrument_genres : List<Adecuation_instrument_genre>
  {
    private readonly Adecuation_instrument_genre.ConcurrencyOptions _concurrency;
    public Adecuation_instrument_genres(Adecuation_instrument_genre.ConcurrencyOptions concurrency) { _concurrency = concurrency; }
    /// <summary>
    /// Falls back to Ignore when no concurrency option is given.
    /// </summary>
    public Adecuation_instrument_genres() { _concurrency = Adecuation_instrument_genre.ConcurrencyOptions.Ignore; }
    protected void Load(DataRowCollection dataRows) {
      // Clearing first makes each load replace the list's contents instead of appending to them.
      Clear();
      foreach (DataRow dr in dataRows) {
        this.Add(new Adecuation_instrument_genre(dr, _concurrency));
      }
    }
    public void GetBySqlStatement(string sql, params object[] sqlParams) {
      DataTable dt = DAOData.Adecuation_instrument_genre.GetBySqlStatement(sql, sqlParams);
      // A null table skips Load, so the list keeps its earlier items.
      if (dt != null) { Load(dt.Rows); }
    }
    public void GetAll() {
      DataTable dt = DAOData.Adecuation_instrument_genre.GetAll();
      if (dt != null) { Load(dt.Rows); }
    }
  }
}
