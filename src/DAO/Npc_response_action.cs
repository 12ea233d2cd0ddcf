using System;
using System.Collections.Generic;
using System.Data;

namespace DAO {
 /// <summary>
 /// Field order in the Fields enum and the concurrency mode chosen at construction are the only
 /// additions here; all loading, saving and table naming is delegated to the DAOData base class.
 /// </summary>
 [Serializable]
 ///<summary>
 /// This class extends DAOData.Npc_response_action which is a LayerGen class.
 ///<para>Every GetBy... method in DAOData.Npc_response_action returns a DataTable.</para>
 ///<para>In addition to the default DataRow constructor, concurrency and individual properties can be set in the constructor.</para>
 ///<para>Do not use the Npc_response_action(DataRow dr) constructor with concurrency set unless you pass the concurrency into it yourself.</para>
 ///<para>The ConcurrencyStrict option verifies that the record on Update is the same as at the time of the retrieval.</para>
 ///<para>The ConcurrencyIgnore option gives the "last one wins" scenario.</para>
 ///<para>Basically, if you don't know what concurrency does, don't specify it and you'll be fine.</para>
 ///</summary>
 public class Npc_response_action: DAOData.Npc_response_action {
   
///<summary>
///<para>Basic constructor.</para>
///<para>This class extends DAOData.Npc_response_action which is a LayerGen class.</para>
///</summary>
   public Npc_response_action() {}
   ///<summary>
   ///<para>Basic constructor.</para>
   ///<para>This class extends DAOData.Npc_response_action which is a LayerGen class.</para>@param id is mapped to the database field id</summary>
   public Npc_response_action(long id) : base(id) {}
         ///<summary>
/// Constructor for when just edited fields are passed in.
///@param id is mapped to the database field id
///@param fields is List of Npc_response_action.Fields names of the fields that
///make up the key to the table.
///</summary>
   public Npc_response_action(long id, List<Fields> fields) : base(id, fields) { }
   ///<summary>
/// This form of the constructor is used internally only. Normally,
/// you would never use this form of the constructor as it constructs a class from
/// data retrieved from the database. You would normally use the Npc_response_action(long key) constructor
/// to construct a class with these properties pulled for you.
///</summary>
protected internal Npc_response_action(DataRow dr) : base(dr) {}

        ///<summary>
        /// Constructor to provide for optimistic concurrency. In this case, use an enum instead of a bool to infer the meaning of the property.
        ///@param concurrency is an enum of Npc_response_action.ConcurrencyOptions used to specify the value of the ConcurrencyIgnore and ConcurrencyStrict
        ///properties.
        /// This constructor is the same as Npc_response_action(DataRow dr) but it omits the DataRow because that would be redundant to Npc_response_action(DataRow dr, ConcurrencyOptions concurrency).
        /// This was done because concurrency = ConcurrencyOptions.Strict would have no meaning without a DataRow.
        ///</summary>
   public Npc_response_action(ConcurrencyOptions concurrency) : base(concurrency) {}
     ///<summary>
         /// Constructor to provide for optimistic concurrency. In this case, use an enum instead of a bool to infer the meaning of the property.
          ///@param id is mapped to the database field id
          ///@param concurrency is an enum of Npc_response_action.ConcurrencyOptions used to specify the value of the ConcurrencyIgnore and ConcurrencyStrict
         /// properties.
         ///</summary>
   public Npc_response_action(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
    /// <summary>
  /// Constructor to provide for optimistic concurrency. In this case, use an enum instead of a bool to infer the meaning of the property.
  ///@param id is mapped to the database field id
  ///@param fields is List of Npc_response_action.Fields names of the fields that
  ///make up the key to the table.
  ///@param concurrency is an enum of Npc_response_action.ConcurrencyOptions used to specify the value of the ConcurrencyIgnore and ConcurrencyStrict
  /// properties.
 /// </summary>
public Npc_response_action(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
 /// <summary>
/// This form of the constructor accepting concurrency is only used internally.
/// A concurrency enum would not be passed in, unless the data was being manipulated internally.
/// </summary>
protected internal Npc_response_action(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}
        /// <summary>
        /// This is just an indirect reference to the DataAccess member DAOData.Npc_response_action.LayerGenTableName.
        /// It exists simply for our convenience.
        ///</summary>
        public static new string LgTableName { get {return DAOData.Npc_response_action.LayerGenTableName; } }
        ///<summary>
        /// This is just an indirect reference to the DataAccess member DAOData.Npc_response_action.LayerGenTableNameDelimited.
        /// It exists simply for our convenience.
        ///</summary>
   public static new string LgTableNameDelimited { get { return DAOData.Npc_response_action.LayerGenTableNameDelimited; } }

   /// <summary>
   ///  This checks to see whether or not an update was actually performed
   /// </summary>
   /// <returns>true if a table was updated and false if it didn't need to</returns>
   protected internal bool IsUpdate() {
     // Reads the base class flag, so the result reflects whatever the base recorded on its last
     // save, not anything tracked in this class.
     return this._isUpdate;
   }

   /// <summary>
   ///   This value is a constant throughout the code. If a Primary key name is never
   ///  changed, and there is only one primary key, then this value can ALWAYS be used
   ///  in place of the call to a DataRow query
   /// </summary>
   public static new string LgPrimaryKeyName {
     // A single key name is returned, so code relying on this assumes the table has exactly one
     // primary key column.
     get { return DAOData.Npc_response_action.LayerGenPrimaryKey;}
   }

   /// <summary>
   ///   The concurrency modes an instance can be created with
   /// </summary>
   public enum ConcurrencyOptions {
      /// <summary>
      /// Ignore is the first member and so the enum default value of zero; an uninitialised
      /// ConcurrencyOptions field therefore means Ignore.
      /// </summary>
      Ignore ,
      /// <summary>
      /// Strict only has something to compare against when the instance was built from a DataRow,
      /// since the retrieved values are what an update is checked against.
      /// </summary>
      Strict
   }

   /// <summary>
   ///   A list of the names of the fields on the class
   /// </summary>
   public enum Fields   { 
      /// <summary>
      /// The members mirror the table columns in order; reordering or inserting members changes
      /// their underlying integer values, which matters wherever a Fields value is stored or
      /// converted to a number.
      /// </summary>
      Id ,
      Name ,
      Min_affinity ,
      Dispersion_affinity ,
      Inc_affinity_per_day ,
      Inc_affinity_constant ,
      Inc_social_life ,
      Inc_relation   
   }

}

}
