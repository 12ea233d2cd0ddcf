namespace DAO
{
	/// <summary>
	/// Summary description for Course.
	/// </summary>
	/// <remarks>
	/// This class can be used as a serializable object. Make use of it if you feel it is 
	/// appropriate in your application (e.g. Passing to/from web services.
	/// The DAO Class for Course inherits from the DAOData Class.
	/// You could copy all the code from the DAOData Class.
	/// Or you could copy out some code and modify.
	/// And you should put any customized code in this file.
	/// </remarks>
	[System.Serializable]
	public class Course : DAOData.Course
	{
		public Course() : base(){}
		public Course(long id) : base(id){}
		public Course(long id, System.Collections.Generic.List<Course.Fields> fields) : base(id, fields){}
		/// <summary>
		/// Only code in this assembly or in subclasses can build a course straight from a DataRow,
		/// as Courses.Load does.
		/// </summary>
		protected internal Course(System.Data.DataRow dr) : base(dr){}
		
		// Concurrency handling constructors
		public Course(Course.ConcurrencyOptions concurrency) : base(concurrency){}
		public Course(long id, Course.ConcurrencyOptions concurrency) : base(id, concurrency){}
		public Course(long id, System.Collections.Generic.List<Course.Fields> fields, Course.ConcurrencyOptions concurrency) : base(id, fields, concurrency){}
		protected internal Course(System.Data.DataRow dr, Course.ConcurrencyOptions concurrency) : base(dr, concurrency){}

		// Begin LayerGen Properties
		/// <summary>
		/// This property returns the exact database tablename for CourseType that this class is based on.
		/// </summary>
		public static new string LgTableName
		{
			get
			{
				return LayerGenTableName;
			} // get
		} // property LgTableName
		/// <summary>
		/// This property returns the exact database tablename with a delimiter prepended and appended that 
		/// CourseType that this class is based on.
		/// </summary>
		public static new string LgTableNameDelimited
		{
			get
			{
				return LayerGenTableNameDelimited;
			} // get
		} // property LgTableNameDelimited
		/// <summary>
		/// Returns True if any fields of this class have been modified since Creation, or last Fetch.
		/// </summary>
		/// <remarks>
		/// NOTE: This property is Read-Only; It is always derived from the state of the fields and cannot
		/// 	be set by you.
		/// </remarks>
		protected internal bool IsUpdate()
		{
			// This reports the stored flag and does no fresh check of the fields.
			return this._isUpdate;
		} // property IsUpdate
		/// <summary>
		/// This property returns the exact database primary key name of the table that CourseType that this class is based on
		/// </summary>
		public static new string LgPrimaryKeyName
		{
			get
			{
				return LayerGenPrimaryKey;
			} // get
		} // property LgPrimaryKeyName
		// End LayerGen Properties

		public enum ConcurrencyOptions
		{
			Ignore = 0,
			Strict = 1
		}

		/// <summary>
		/// Each value's number follows the column order, from Id at 0 to Channel_type at 16, so a
		/// new field needs the next number.
		/// </summary>
		public enum Fields
		{
			Id = 0,
			Type = 1,
			Days = 2,
			RequiredLevel = 3,
			Prerequisite = 4,
			Price = 5,
			Cost_hunger = 6,
			Cost_energy = 7,
			Motivation = 8,
			Social_life = 9,
			Script = 10,
			Interpret = 11,
			Audio = 12,
			Edition = 13,
			Effects = 14,
			Level_stars = 15,
			Channel_type = 16
		}

	} // class Course

	/// <summary>
	/// Summary description for Courses.
	/// </summary>
	[System.Serializable]
	public class Courses : System.Collections.Generic.List<Course>
	{
		readonly Course.ConcurrencyOptions _concurrency;
		

		public Courses(Course.ConcurrencyOptions concurrency) : base()
		{
			// Concurrency Handling constructor
			_concurrency = concurrency;
		}


		public Courses()
		{
			// Default constructor
			_concurrency = Course.ConcurrencyOptions.Ignore; 			// default to Ignore
		}

		#region  Class Specific Code

		protected void Load(System.Data.DataRowCollection dataRows)
		{
			// Empties the list first, so each load replaces earlier contents rather than
			// appending, and an empty row set leaves the list empty.
			Clear();

			foreach (System.Data.DataRow dataRow in dataRows) {
				// Every loaded course gets this list's concurrency option, so all items share the
				// mode chosen when the list was built.
				Add(new Course(dataRow,_concurrency));
			}
		}



		// Begin LayerGen Methods
		/// <summary>
		/// Retrieve Objects from the Database and Return the Collection as a ObjectName Object. Based on a SQL Statement.
		/// </summary>
		public new void GetBySqlStatement(string sql, params object[] sqlParams)
		{
			// The SQL text and its parameters go to the base class unchanged, and the result is
			// read into this list.
			System.Data.DataTable table = DAOData.Course.GetBySqlStatement(sql, sqlParams);
			// A null table leaves the list exactly as it was, earlier contents included, while an
			// empty table clears it through Load.
			if(table != null)
			    Load(table.Rows);
		}
		/// <summary>
		/// Fetch all Objects from the Database and Return the Collection as a ObjectName Object.
		/// </summary>
		public new void GetAll()
		{
			System.Data.DataTable table = DAOData.Course.GetAll();
			if(table != null)
			    Load(table.Rows);
		}
		// End LayerGen Methods

	#endregion  Class Specific Code

	} // class Courses 

}
