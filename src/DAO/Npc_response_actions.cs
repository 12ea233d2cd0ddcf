using System;
using System.Collections.Generic;
using System.Data;
using DAOData;
using UnityEngine;

namespace DAO {
///<summary>
///<para>
///This class will allow the calling routine to have a list of items that are
///of type DAO.Npc_response_action.  You can instantiate this collection
///and it contains an internal method that will allow the caller
///to retrieve a DataTable
///and have it be converted into a collection of Npc_response_action 'items.'
///<code language="cs">var myNpc_response_actions = new Npc_response_actions();</code>
///<para>You can call a Get... method on this class.</para>
///<code language="cs">myNpc_response_actions.GetAll(); // DAOData.Npc_response_action.GetAll() is indirectly invoked.</code>
///<para>For Optimistic Concurrency, use the constructor like so: </para>
///<code language="cs">var myNpc_response_actions = new Npc_response_actions(DAO.Npc_response_action.ConcurrencyOptions.Strict);</code>
///<para>We also don't provide any constructors that take a single primary key id.</para>
///</para>
///</summary>
[Serializable]
  public class Npc_response_actions: List<Npc_response_action> {

    /// <summary>
    /// Readonly and set once per collection, so every item loaded later shares the same mode; a
    /// collection cannot switch mode between loads.
    /// </summary>
    private readonly Npc_response_action.ConcurrencyOptions _concurrency;
    ///<summary>
    ///<para>This is the constructor for when you want optimistic concurrency.</para>
    ///This property is passed on to all the Npc_response_action instances contained herein.
    ///</summary>
    public Npc_response_actions(Npc_response_action.ConcurrencyOptions concurrency) {
      _concurrency = concurrency;
    }

    ///<summary>
    ///<para>Default Constructor. Concurrency defaults to ignore.</para>
    ///<para>If using optimistic concurrency use the other constructor that takes a ConcurrencyOptions parameter.</para>
    ///</summary>
    public Npc_response_actions()
    {
      // Set explicitly even though Ignore is already the zero default, which keeps the
      // parameterless constructor's behaviour independent of enum ordering.
      _concurrency = Npc_response_action.ConcurrencyOptions.Ignore;
    }

    /// <summary>
    ///  This parses the passed in rows into a collection of
    ///  'Npc_response_action' items under this class.
    /// </summary>
    protected void Load(DataRowCollection dataRows) {
      // Clearing first makes each Get call replace the contents rather than append, so calling
      // GetAll twice yields one copy of each row, not two.
      this.Clear();
      foreach (DataRow dr in dataRows) {
        // Passing the collection's concurrency here is what gives loaded items Strict behaviour;
        // the DataRow-only constructor would leave it at the base default.
        Add(new Npc_response_action(dr, this._concurrency));
      }
    }

  /// <summary>
  /// This method allows the caller to send in a complete valid sql statement (and optional parameters)
  /// the statement will be executed returning a DataTable which will automatically
  /// call the load method of this class to add the Npc_response_action
  /// items to "this" collection
  /// </summary>
  public void GetBySqlStatement(string sql, params object[] sqlParams) {
    // The statement is run as given; any values should go through sqlParams rather than being
    // joined into the sql text.
    var table = DAOData.Npc_response_action.GetBySqlStatement(sql, sqlParams);
    // On a null table the collection is left untouched, so earlier contents survive, whereas an
    // empty table clears it to zero items.
    if (table != null) {
      Load(table.Rows);
    }
  }

        ///<summary>
        /// This method allows the caller to get the entire Npc_response_action table.
        /// No parameters needed.
        ///</summary>
  public void GetAll() {
    // Same null rule as GetBySqlStatement: a null result keeps the previous items instead of
    // emptying the list.
    var table = DAOData.Npc_response_action.GetAll();
    if (table != null) {
      Load(table.Rows);
    }
  }
}
}
