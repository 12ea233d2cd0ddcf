/*
 * Wraps the DAOData Friend_data base as a serializable entity type. Each constructor passes its
 * arguments unchanged to the matching base constructor. The static properties and IsUpdate expose
 * base members under names that hide the inherited ones. The DataRow constructors are protected
 * internal, so rows become entities only within the assembly, as Friend_datas does.
 */
using System.Data;
using System.Collections.Generic;


namespace DAO
{


  [System.Serializable]
  public class Friend_data : DAOData.Friend_data
  {
    
    public Friend_data()
    : base()
    {
    }
  
    public Friend_data(long id)
    : base(id)
    {
    }
  
    public Friend_data(long id, List<Fields> fields)
    : base(id, fields)
    {
    }
  
    protected internal Friend_data(DataRow dr)
    : base(dr)
    {
    }
  
    /// <summary>
    /// The options callers name through this type; the DAOData base takes this enum itself.
    /// </summary>
    public new enum ConcurrencyOptions
    {
      Ignore,
      Strict
    }
  
    public Friend_data(ConcurrencyOptions concurrency)
    : base(concurrency)
    {
    }
  
    public Friend_data(long id, ConcurrencyOptions concurrency)
    : base(id, concurrency)
    {
    }
  
    public Friend_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
    : base(id, fields, concurrency)
    {
    }
  
    protected internal Friend_data(DataRow dr, ConcurrencyOptions concurrency)
    : base(dr, concurrency)
    {
    }

    public new static string LgTableName
    {
      get { return LayerGenTableName; }
    }

    public new static string LgTableNameDelimited
    {
      get { return LayerGenTableNameDelimited; }
    }

    /// <summary>
    /// Returns the base _isUpdate flag; because new hides rather than overrides, callers reach this
    /// version only through a DAO.Friend_data reference.
    /// </summary>
    protected internal new bool IsUpdate()
    {
      return _isUpdate;
    }

    public new static string LgPrimaryKeyName
    {
      get { return LayerGenPrimaryKey; }
    }


    /// <summary>
    /// Members take the values 0 to 7 in declaration order, and the field-list constructor passes
    /// them to the base, so inserting or reordering members shifts those values.
    /// </summary>
    public new enum Fields
    {
      Id,
      Id_savegame,
      Factor,
      Relation,
      Youtuber,
      Level,
      Affinity,
      Orders_failed
    }
  }
}
