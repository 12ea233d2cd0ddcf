/*
 * Holds a list of Friend_data entities filled from DataTables returned by the DAOData base type.
 * Each query method replaces the contents with one entity per row, all built with the concurrency
 * option fixed at construction.
 */
using System.Data;
using System.Collections.Generic;


namespace DAO
{
  [System.Serializable]
  public class Friend_datas : List<Friend_data>
  {
    readonly Friend_data.ConcurrencyOptions _concurrency;
    
    public Friend_datas(Friend_data.ConcurrencyOptions concurrency)
    : base()
    {
      _concurrency = concurrency;
    }
  
	public Friend_datas()
	: base()
    {
      _concurrency = Friend_data.ConcurrencyOptions.Ignore;
    }
  
    protected void Load(DataRowCollection dataRows)
    {
      Clear();
      foreach (DataRow dataRow in dataRows)
      {
        Add(new Friend_data(dataRow, _concurrency));
      }
    }
    
    public void GetBySqlStatement(string sql, params object[] sqlParams)
    {
      DataTable dataTable = DAOData.Friend_data.GetBySqlStatement(sql, sqlParams);
      // A null table leaves the current contents untouched, whereas an empty table clears the
      // list.
      if (dataTable != null)
      {
        Load(dataTable.Rows);
      }
    }
    
    public void GetAll()
    {
      DataTable dataTable = DAOData.Friend_data.GetAll();
      if (dataTable != null)
      {
        Load(dataTable.Rows);
      }
    }
  }
}
