/*
 * Acts as the concrete radio station record type over DAOData.Radio_station_data. Each constructor
 * passes its arguments unchanged to the matching base constructor. The static properties republish
 * the base's table name, delimited table name and primary key name. The nested enums name the
 * selectable columns and the concurrency modes that the base constructors take.
 */
using System; 
using System.Data; 
using Mono.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using DAOData;
using DAO;

#region Radio_station_data

namespace DAO {
[Serializable]
public class Radio_station_data : DAOData.Radio_station_data
{ 
    public Radio_station_data():base() {}
    public Radio_station_data(long id) : base(id) {}
    public Radio_station_data(long id, List<Fields> fields) : base(id, fields) {}
    protected internal Radio_station_data(System.Data.DataRow dr) : base(dr) {}
    public Radio_station_data(ConcurrencyOptions concurrency) : base(concurrency) { }
    public Radio_station_data(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
    public Radio_station_data(long id, List<Radio_station_data.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
    protected internal Radio_station_data(System.Data.DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }
    public static string LgTableName{ get{ return LayerGenTableName; }}
    public static string LgTableNameDelimited{ get{ return LayerGenTableNameDelimited; }}
    /// <summary>
    /// Gives subclasses and code in the same assembly access to the base's _isUpdate flag.
    /// </summary>
    protected internal bool IsUpdate() { return _isUpdate; }
    public static string LgPrimaryKeyName { get { return LayerGenPrimaryKey; } }

    public enum ConcurrencyOptions
    {
        Ignore = 0,
        Strict = 1,
    }

    /// <summary>
    /// These values name the columns a caller can pick, for example in the field list given to the
    /// partial-load constructors.
    /// </summary>
    public enum Fields
    {
        Id = 0,
        Name = 1,
        Genres = 2,
        Update_frequency = 3,
        Launch_date = 4,
        Image = 5,
        Value = 6,
        Limit_songs = 7,
    }
}
}

#endregion
