using System;
using System.Collections.Generic;
using System.Data;
namespace DAO {
/// <summary>
/// This object represents the properties and methods of a Gaming_game.
/// </summary>
[Serializable]
public class Gaming_game:DAOData.Gaming_game{
/// <summary>
/// Parameterless constructors leave concurrency handling to the base class; pass ConcurrencyOptions
/// explicitly when strict checking is needed.
/// </summary>
public Gaming_game()
:base(){
}
/// <summary>
/// Loads the record with this id through the base class.
/// </summary>
public Gaming_game( Int64 id):base(id){
}
/// <summary>
/// Loads only the listed fields for this id, so members for fields left out of the list are not
/// loaded from the database.
/// </summary>
public Gaming_game( Int64 id, List<Fields> fields):base(id, fields){
}
/// <summary>
/// Builds the record from an already fetched row; the list type uses this to fill itself without
/// querying again per row.
/// </summary>
protected internal Gaming_game( DataRow dr):base(dr){
}
public enum ConcurrencyOptions
{
    /// <summary>
    /// If the database was changed while the user had a copy, the changes made by the user while the data was out of date are lost.
    /// </summary>
    Ignore,
        
    /// <summary>
    /// IsUpdate() method is used to prevent data where the original data was changed from being updated. The object must first be reloaded and then the changes are made and saved.
    /// </summary>
    Strict,
}
/// <summary>
/// Names the table columns so callers can choose which to load; order matches the column order the
/// base class expects.
/// </summary>
public enum Fields
{
    Id,
    Name,
    Id_genre,
    Id_platform,
    Edition,
    State,
    Anounce_date,
    Launch_date,
    Retire_date,
    Hype,
    Rating,
    Trending_start,
    Trending_grow,
    Trending_decrease,
    Trending_date_change,
    Trending_current,
    Sales,
    Price,
    Id_savegame,
    Num_types_video_done,
    Id_default,
    Id_company,
}
public Gaming_game(ConcurrencyOptions concurrency)
:base(concurrency){
}
public Gaming_game( Int64 id, ConcurrencyOptions concurrency):base(id, concurrency){
}
public Gaming_game( Int64 id, List<Fields> fields, ConcurrencyOptions concurrency):base(id, fields, concurrency){
}
protected internal Gaming_game( DataRow dr, ConcurrencyOptions concurrency):base(dr, concurrency){
}
/// <summary>
/// This returns the table name.
/// </summary>
public static string LgTableName{
get { return LayerGenTableName; }
}
/// <summary>
/// This returns the table name delimited where spaces are converted to underscores.
/// </summary>
public static string LgTableNameDelimited{
get { return LayerGenTableNameDelimited; }
}
/// <summary>
/// This is used when ConcurrencyOption.Strict is used.
/// </summary>
protected internal bool IsUpdate(){
return _isUpdate;
}
/// <summary>
/// This returns the primary key database column name.
/// </summary>
public static string LgPrimaryKeyName{
get { return LayerGenPrimaryKey; }
}
}
}
