/*
 * Fills a list of Gaming_game objects from the rows returned by the base data layer, for either a
 * caller's SQL statement or the whole table, building each item with the list's concurrency
 * option, which defaults to Ignore.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace DAO {
/// <summary>
/// This object represents the properties and methods of a Gaming_game list.
/// </summary>
[Serializable]
public class Gaming_games:List<Gaming_game> {
private readonly Gaming_game.ConcurrencyOptions _concurrency;
public Gaming_games(Gaming_game.ConcurrencyOptions concurrency){
_concurrency = concurrency;
}
public Gaming_games(){
_concurrency = Gaming_game.ConcurrencyOptions.Ignore;
}
protected void Load(DataRowCollection dataRows){
// Clearing first makes each load replace earlier contents instead of appending to them.
Clear();
foreach (DataRow dr in dataRows) {
Add(new Gaming_game(dr, _concurrency));
}
}
public void GetBySqlStatement(string sql, params object[] sqlParams){
var dt = DAOData.Gaming_game.GetBySqlStatement(sql, sqlParams);
// A null table leaves the list as it was.
if (dt != null) Load(dt.Rows);
}
public void GetAll(){
var dt = DAOData.Gaming_game.GetAll();
if (dt != null) Load(dt.Rows);
}
}
}
