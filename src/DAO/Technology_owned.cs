using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace DAO
{
    /// <summary>
    /// Data object representing the Technology_owned table (mapped to the Technology_owned class in the DAOData namespace.)
    /// </summary>
	[Serializable]
    public class Technology_owned : DAOData.Technology_owned
    {
        #region Constructors
        /// <summary>
        /// Constructs an empty Technology_owned object without specifying an ID.
        /// The properties can be filled in and persisted by calling Save().
        /// </summary>
        public Technology_owned() { }
        ///<summary>
        ///Constructs a Technology_owned object by loading the record with the specified ID.
        ///</summary>
        ///<param name="id">The ID of an existing Technology_owned to load for editing.</param>
        public Technology_owned(long id)
            : base(id) { }
        ///<summary>
        ///Constructs a Technology_owned object by loading only the specified fields
        ///of the record with the specified ID.
        ///</summary>
        ///<param name="id">The ID of an existing Technology_owned to load for editing.</param>
        ///<param name="fields">A List of Technology_owned.Fields indicating what properties are to be loaded
        ///                                 in this object; the rest will not be loaded from the database.</param>
        public Technology_owned(long id, List<Fields> fields)
            : base(id, fields) { }
        /// <summary>
        /// Constructs a Technology_owned object by:
        /// <list type="bullet">
        ///		<item>
        ///			<term>Not specifying a specific ID</term>
        ///			<description>
        ///         This version of the constructor should only be used when you will fill in
        ///         the properties with data and consequently call Save(); this data can be
        ///         manual entry or filling in from a DataRow object.
        ///         <para>The object will still have to be persisted, which will be done when
        ///         you call Save().</para>
        ///			</description>
        ///		</item>
        /// </list>
        /// 
        /// <para> </para>
        /// Play close atention to the ConcurrencyOption paramater.  Concurrency is a feature provided
        /// by the .NET library to help prevent two users from overwriting each other's changes
        /// in an unwanted way. Most applications will be designed to work in a single-user environment
        /// or will not be concerned too much with one user sometimes overwriting the data of another user
        /// on an infrequent occasion making concurrenct options unnecessary and only complicated.
        /// <para>Any class that implements the IConcurrencySafe interface provides a ConcurrencyID.
        /// Whenever an object is persisted, its ConcurrencyID is first checked with the latest version
        /// in the database and if there is a mismatch a ConcurrencyException is thrown saying that
        /// the latest version of the object needs to be grabbed before trying to save. For an object
        /// to implement IConcurrencySafe, the ConcurrencyPropertyName table attribute
        /// must be specified for the table the object maps to and the field to be used as the internal
        /// ConcurrencyID should be the name of the ConcurrencyPropertyName.  This class
        /// will keep track of it and will raise an exception to prevent writing updates
        /// for out-of-date records.</para>
        /// 
        /// <para>An example of a code structure where concurrency options can be ignored could be in a
        /// race to post high scores.
        /// Collision can occur if 2 players complete a level simultaneously and have high score, and both
        /// their times to post are so close that both punch in 4 digits the same for DateTime.Now.Millisecond.
        /// This won't throw an exception since the first User.ConcurrencyID that is saved will match.
        /// This is not an appropriate place to use concurrency anyway because its not a critical
        /// error if someone else's high score is overwritten by mistake. </para>
        /// 
        /// <para>Alternatively, if a user is editing their personal details in a web app and thryen click save, if
        /// they already have another browser session open where they already made changes which
        /// have already been saved, those changes could be overwritten if the ConcurrencyOptions.Strict is
        /// not specified because all the fields of the Save are sent back down.  If just the email address
        /// was changed, only the changes specific to the email address would be sent back down.</para>
        /// </summary>
        /// <param name="concurrency">This may be set to ConcurrencyOptions.Ignore
        /// 			            to make no comparison on the save operation, or ConcurrencyOptions.Strict
        ///                         then the concurrency ID must match in order for the save
        ///                         operation to be successful. If the concurrency id doesn't match
        ///                         a ConcurrencyException is thrown.</param>
        public Technology_owned(ConcurrencyOptions concurrency) : base(concurrency) { }
        ///<summary>Constructs a Technology_owned object by:
        /// <list type="bullet">
        ///		<item><term>Specifying a specific ID</term>
        ///			<description>This constructor can also be used if you want to grab the data of an item and fill it in a record
        ///			on a form</description>
        ///		</item>
        ///</list>
        ///
        /// <para>
        /// <b>Example:</b>
        ///<code>
        /// <![CDATA[
        ///    Technology_owned myTechnology_owned = new Technology_owned(1234);
        /// ]]>
        ///</code> 
        /// </para>
        ///</summary> 
        ///<param name="id">The ID of an existing Technology_owned to load for editing.</param>
        ///<param name="concurrency">This may be set to ConcurrencyOptions.Ignore
        ///			            to make no comparison on the save operation, or ConcurrencyOptions.Strict
        ///                         then the concurrency ID must match in order for the save
        ///                         operation to be successful. If the concurrency id doesn't match
        ///                         a ConcurrencyException is thrown.</param>
        public Technology_owned(long id, ConcurrencyOptions concurrency)
            : base(id, concurrency) { }
        ///<summary>
        ///Constructs a Technology_owned object by:
        /// <list type="bullet">
        ///		<item><term>Specifying a specific ID and  a list of fields, with Concurrency Checking</term>
        ///			<description>This constructor can also be used if you want to grab
        ///			just a few properties on the data object rather than all of them.
        ///			The concurrency options can be either Strict or Ignore and will be
        ///			especially useful if you will update/save the record. This constructor will
        ///			create an object with the exact same fields specified in the parameters.</description>
        ///		</item>
        ///</list>
        ///
        ///<para>
        ///</para>
        ///<para><b>Example:</b>
        ///<code>
        ///<![CDATA[
        ///    List<Technology_owned.Fields> fields = new List<Technology_owned.Fields>();
        ///    fields.Add(Technology_owned.Fields.Id);
        ///    fields.Add(Technology_owned.Fields.Health);
        ///    Technology_owned myTechnology_owned = new Technology_owned(1234, fields, Technology_owned.ConcurrencyOptions.Ignore);
        ///    //.. do things with your object.
        ///]]>
        ///</code>
        ///</para>
        ///</summary> 
        ///<param name="id">The ID of an existing Technology_owned to load for editing.</param>
        ///<param name="importFields">A List of Technology_owned.Fields indicating what properties are to be loaded
        ///                                 in this object; the rest will not be loaded from the database.</param>
        ///<param name="concurrency">This may be set to ConcurrencyOptions.Ignore
        ///			            to make no comparison on the save operation, or ConcurrencyOptions.Strict
        ///                         then the concurrency ID must match in order for the save
        ///                         operation to be successful. If the concurrency id doesn't match
        ///                         a ConcurrencyException is thrown.</param>
        public Technology_owned(long id, List<Fields> importFields, ConcurrencyOptions concurrency)
            : base(id, importFields, concurrency) { }

        ///<summary>
        ///This constructor creates an instance of the Technology_owned class by Filling in all the
        ///properties based on the fields of the passed in DataRow.  If concurrency
        ///ID is specified in the table structure (ROW ATTRIBUTE ~ ConcurrencyPropertyName : 'name_of_concurrency_property_name_column')
        ///an object with concurrency safety (where changes to records are inhibited due to the underlying
        ///data being modified since it was loaded) will result.
        ///<para><b>Example:</b>
        ///<code>
        ///<![CDATA[
        ///    DataTable dt = Technology_owned.GetByWhere("SomeStringField='somestring' ");
        ///    Technology_owned myTechnology_owned = new Technology_owned(dt.Rows[0], Technology_owned.ConcurrencyOptions.Ignore);
        ///    MessageBox.Show(myTechnology_owned.SomeStringField);
        ///    MessageBox.Show(myTechnology_owned.AnotherProperty);
        ///]]>
        ///</code>
        ///</para>
        ///
        ///<para>A concurrency-safe Technology_owned object can easily be loaded if the concurrency column name is specified
        /// in the attributes of the table the data object is derived from:</para>
        ///<para>
        ///<code>
        ///<![CDATA[
        ///[Table("Technology_owned", "", Concurrency.TableName='Technology_owned')]
        ///]]>
        ///</code>
        ///</para>
        ///
        /// <para> </para>
        /// Play close atention to the ConcurrencyOption paramater.  Concurrency is a feature provided
        /// by the .NET library to help prevent two users from overwriting each other's changes
        /// in an unwanted way. Most applications will be designed to work in a single-user environment
        /// or will not be concerned too much with one user sometimes overwriting the data of another user
        /// on an infrequent occasion making concurrenct options unnecessary and only complicated.
        /// <para>Any class that implements the IConcurrencySafe interface provides a ConcurrencyID.
        /// Whenever an object is persisted, its ConcurrencyID is first checked with the latest version
        /// in the database and if there is a mismatch a ConcurrencyException is thrown saying that
        /// the latest version of the object needs to be grabbed before trying to save. For an object
        /// to implement IConcurrencySafe, the ConcurrencyPropertyName table attribute
        /// must be specified for the table the object maps to and the field to be used as the internal
        /// ConcurrencyID should be the name of the ConcurrencyPropertyName.  This class
        /// will keep track of it and will raise an exception to prevent writing updates
        /// for out-of-date records.</para>
        /// 
        /// <para>An example of a code structure where concurrency options can be ignored could be in a
        /// race to post high scores.
        /// Collision can occur if 2 players complete a level simultaneously and have high score, and both
        /// their times to post are so close that both punch in 4 digits the same for DateTime.Now.Millisecond.
        /// This won't throw an exception since the first User.ConcurrencyID that is saved will match.
        /// This is not an appropriate place to use concurrency anyway because its not a critical
        /// error if someone else's high score is overwritten by mistake. </para>
        /// 
        /// <para>Alternatively, if a user is editing their personal details in a web app and thryen click save, if
        /// they already have another browser session open where they already made changes which
        /// have already been saved, those changes could be overwritten if the ConcurrencyOptions.Strict is
        /// not specified because all the fields of the Save are sent back down.  If just the email address
        /// was changed, only the changes specific to the email address would be sent back down.</para>
        ///</summary>
        ///<param name="dr">DataRow to load the Technology_owned with.</param>
        ///<param name="concurrency">This may be set to ConcurrencyOptions.Ignore
        ///			            to make no comparison on the save operation, or ConcurrencyOptions.Strict
        ///                         then the concurrency ID must match in order for the save
        ///                         operation to be successful. If the concurrency id doesn't match
        ///                         a ConcurrencyException is thrown.</param>
        protected internal Technology_owned(DataRow dr, ConcurrencyOptions concurrency)
            : base(dr, concurrency) { }
        
        ///<summary>
        ///This constructor creates an instance of the Technology_owned class by Filling in all the
        ///properties based on the fields of the passed in DataRow.
        ///
        ///<para><b>Example:</b>
        ///<code>
        ///<![CDATA[
        ///    DataTable dt = Technology_owned.GetByWhere("SomeStringField='somestring' ");
        ///    Technology_owned myTechnology_owned = new Technology_owned(dt.Rows[0]);
        ///    MessageBox.Show(myTechnology_owned.SomeStringField);
        ///    MessageBox.Show(myTechnology_owned.AnotherProperty);
        ///]]>
        ///</code>
        ///</para>
        ///</summary>
        ///<param name="dr">DataRow to load the Technology_owned with.</param>
        protected internal Technology_owned(DataRow dr)
            : base(dr) { }
        #endregion

        #region Properties
        /// <summary>Returns the database table name this class' DOA.ExOD methods work with. This is used by the DOA class.</summary>
        public static string LgTableName
        {
            // Forwards the table name held by the DAOData.Technology_owned base type. The static
            // wrapper lets callers read it through the DAO type without naming the DAOData layer,
            // and it always returns whatever the base reports.
            get { return LayerGenTableName; }
        }
        /// <summary>Returns the [delimited] database table name this class' DOA.ExOD methods work with. this is used by the DOA class.</summary>
        public static string LgTableNameDelimited
        {
            // Same value as LgTableName, but in the delimited form supplied by the base type. Use
            // this one when the name is placed into SQL text, so that a table name needing quoting
            // still parses.
            get { return LayerGenTableNameDelimited; }
        }
        /// <summary>Returns the name of the primary key column of the database table this class works with.</summary>
        public static string LgPrimaryKeyName
        {
            // Forwards the primary key column name from the base type. A caller building its own
            // SQL for GetBySqlStatement can use this, so the key column is not hard-coded in a
            // second place.
            get { return LayerGenPrimaryKey; }
        }
        #endregion

        #region Internal/Protected Members
        /// <summary>
        /// Returns true if the Technology_owned object
        /// was loaded in from an existing record and false if a new record (i.e., not persisted.)
        /// </summary>
        protected internal bool IsUpdate()
        {
            // Reads the _isUpdate flag kept by the base type. This type never sets it; it only
            // reports it. Access is protected internal, so code in this assembly can tell a loaded
            // record from one not yet persisted before deciding how to save it.
            return _isUpdate;
        }
        #endregion

        #region Enums
        /// <summary>
        /// The concurrency checking applied when the object is saved.
        /// </summary>
        public enum ConcurrencyOptions
        {
            /// <summary>
            /// Ignore is 0, so it is the default value of this enum. It is also the value the
            /// parameterless Technology_owneds constructor passes on. With Ignore, a save makes no
            /// comparison of the concurrency ID.
            /// </summary>
            Ignore = 0,
            /// <summary>
            /// Strict requires the stored concurrency ID to match before a save succeeds. On a
            /// mismatch a ConcurrencyException is thrown, as the constructor documentation above
            /// describes.
            /// </summary>
            Strict = 1,
        }

        /// <summary>
        /// The fields of the Technology_owned table.
        /// </summary>
        public enum Fields
        {
            /// <summary>
            /// These numeric values are explicit and contiguous from 0 to 10. Callers pass them in
            /// the field lists of the partial-load constructors, so reordering or renumbering them
            /// changes which properties a partial load selects.
            /// </summary>
            Id = 0,
            /// <summary>
            /// Id_savegame, Id_technology and Id_group hold the identifiers the record is keyed to.
            /// Each owned technology row is tied to a save game, a technology and a group.
            /// </summary>
            Id_savegame = 1,
            Id_technology = 2,
            Id_group = 3,
            /// <summary>
            /// Active holds the record's active state, as listed among the record's fields. The
            /// shown code places no rule on its values.
            /// </summary>
            Active = 4,
            /// <summary>
            /// Remaining_lifetime and Health are stored per owned record, so two records of the
            /// same technology can differ in both.
            /// </summary>
            Remaining_lifetime = 5,
            Health = 6,
            /// <summary>
            /// Has_mom stands as named; its meaning is not shown here.
            /// </summary>
            Has_mom = 7,
            /// <summary>
            /// Day_bought and Purchasestate record the purchase day and the purchase state of this
            /// owned technology.
            /// </summary>
            Day_bought = 8,
            Purchasestate = 9,
            /// <summary>
            /// Last_config_selected keeps the configuration chosen most recently. It is the highest
            /// value, 10, so a new field would take 11 unless the numbering is changed on purpose.
            /// </summary>
            Last_config_selected = 10,
        }
        #endregion
    }
}
