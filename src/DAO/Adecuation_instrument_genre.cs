/*
 * Wraps the base DAOData.Adecuation_instrument_genre entity: each constructor passes its arguments
 * straight to the matching base constructor. It adds static accessors for the base table and
 * primary-key names, and defines the Fields and ConcurrencyOptions enums that the constructors
 * take.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
  [Serializable]
  public class Adecuation_instrument_genre : DAOData.Adecuation_instrument_genre
  {
    #region "Constructors"
    public Adecuation_instrument_genre() : base() { }
    public Adecuation_instrument_genre(Int64 id) : base(id) { }
    /// <summary>
    /// The list of Fields is handed to the base constructor unchanged, together with the id.
    /// </summary>
    public Adecuation_instrument_genre(Int64 id, List<Fields> fields) : base(id, fields) {}
    /// <summary>
    /// Row-based constructors are protected internal, so only this assembly or subclasses build
    /// entities from a DataRow.
    /// </summary>
    protected internal Adecuation_instrument_genre(DataRow dr) : base(dr) { }
    public Adecuation_instrument_genre(ConcurrencyOptions concurrency) : base(concurrency) { }
    public Adecuation_instrument_genre(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
    public Adecuation_instrument_genre(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
    protected internal Adecuation_instrument_genre(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
    #endregion
    #region "Non-database properties"
    public static string LgTableName { get { return LayerGenTableName; } }
    public static string LgTableNameDelimited { get { return LayerGenTableNameDelimited; } }
    /// <summary>
    /// Exposes the base _isUpdate flag to this assembly and subclasses only.
    /// </summary>
    protected internal bool IsUpdate() { return _isUpdate; }
    public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }
    #endregion
    #region "Enums"
    /// <summary>
    /// Ignore is 0, so it is also the default value of this enum type.
    /// </summary>
    public enum ConcurrencyOptions
    {
      Ignore = 0,
      Strict = 1
    }
    public enum Fields
    {
      Id = 0,
      Id_family = 1,
      Id_genre = 2,
      Adecuation = 3
    }
    #endregion
  }
}
