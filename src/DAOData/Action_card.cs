/*
 * Maps one row of the SQLite table action_card onto an object and back, keeping each column's
 * value in a field and a separate per-column null flag in a dictionary. A constructor either
 * starts an empty instance, which Save inserts, or loads a row through Get (by id, optionally only
 * some columns) or Fill (from a DataRow). Loading clears the dirty flag that the property setters
 * raise. Save does nothing unless the instance is dirty, refuses partially loaded instances unless
 * forced, then inserts, or updates by the key remembered at load time, binding NULL for every
 * flagged column. With a concurrency option other than Ignore, a byte snapshot of the loaded
 * values is kept and compared with a fresh read of the row before each update.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Mono.Data.Sqlite;

namespace DAOData
{
	/// <summary>
	/// Table Name: action_card
	/// Primary Key: id
	/// Num Columns: 16
	/// </summary>
	[Serializable]
	public abstract class Action_card
	{
		#region Properties

		#region Id
		/// <summary>
		/// Primary key value. Save writes it straight from last_insert_rowid() after an insert,
		/// bypassing the setter so the instance is not marked dirty again.
		/// </summary>
		private long _id;
		/// <summary>
		/// Database Column: action_card.id
		/// Database Type: integer
		/// </summary>
		public virtual long Id
		{
			get
			{
				return _id;
			}
			// Protected, so only this class and derived classes can change the key. It raises the
			// dirty flag but leaves the Id null flag alone, which Fill and Get clear explicitly.
			protected set
			{
				_id = value;
				_isDirty = true;
			}
		}
		#endregion

		#region Title
		private string _title;
		/// <summary>
		/// Database Column: action_card.title
		/// Database Type: varChar
		/// </summary>
		public virtual string Title
		{
			get
			{
				return _title;
			}
			set
			{
				_title = value;
				_isDirty = true;

				// Null is recorded as a null flag; Save writes it as NULL.
				if(value == null)
				{
					SetNull(DAO.Action_card.Fields.Title);
				}
				else
				{
					UnsetNull(DAO.Action_card.Fields.Title);
				}
			}
		}
		#endregion

		#region Channel_type
		private long _channel_type;
		/// <summary>
		/// Database Column: action_card.channel_type
		/// Database Type: integer
		/// </summary>
		public virtual long Channel_type
		{
			get
			{
				return _channel_type;
			}
			// Every assignment, 0 included, clears the null flag, so the value is bound on the
			// next Save. A column can only become NULL again through SetNull, and the integer
			// setters below follow the same rule.
			set
			{
				_channel_type = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Channel_type);
			}
		}
		#endregion

		#region Section
		private long _section;
		/// <summary>
		/// Database Column: action_card.section
		/// Database Type: integer
		/// </summary>
		public virtual long Section
		{
			get
			{
				return _section;
			}
			set
			{
				_section = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Section);
			}
		}
		#endregion

		#region Target_age
		private long _target_age;
		/// <summary>
		/// Database Column: action_card.target_age
		/// Database Type: integer
		/// </summary>
		public virtual long Target_age
		{
			get
			{
				return _target_age;
			}
			set
			{
				_target_age = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Target_age);
			}
		}
		#endregion

		#region Target_gender
		private long _target_gender;
		/// <summary>
		/// Database Column: action_card.target_gender
		/// Database Type: integer
		/// </summary>
		public virtual long Target_gender
		{
			get
			{
				return _target_gender;
			}
			set
			{
				_target_gender = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Target_gender);
			}
		}
		#endregion

		#region Target_tone
		private long _target_tone;
		/// <summary>
		/// Database Column: action_card.target_tone
		/// Database Type: integer
		/// </summary>
		public virtual long Target_tone
		{
			get
			{
				return _target_tone;
			}
			// Bound as @val14 on insert and update, because the parameters follow the alphabetical
			// column list rather than the order of these properties.
			set
			{
				_target_tone = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Target_tone);
			}
		}
		#endregion

		#region Target_style
		private long _target_style;
		/// <summary>
		/// Database Column: action_card.target_style
		/// Database Type: integer
		/// </summary>
		public virtual long Target_style
		{
			get
			{
				return _target_style;
			}
			set
			{
				_target_style = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Target_style);
			}
		}
		#endregion

		#region Skill
		private long _skill;
		/// <summary>
		/// Database Column: action_card.skill
		/// Database Type: integer
		/// </summary>
		public virtual long Skill
		{
			get
			{
				return _skill;
			}
			set
			{
				_skill = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Skill);
			}
		}
		#endregion

		#region Skill_points
		private long _skill_points;
		/// <summary>
		/// Database Column: action_card.skill_points
		/// Database Type: integer
		/// </summary>
		public virtual long Skill_points
		{
			get
			{
				return _skill_points;
			}
			set
			{
				_skill_points = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Skill_points);
			}
		}
		#endregion

		#region Skill2
		private long _skill2;
		/// <summary>
		/// Database Column: action_card.skill2
		/// Database Type: integer
		/// </summary>
		public virtual long Skill2
		{
			get
			{
				return _skill2;
			}
			set
			{
				_skill2 = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Skill2);
			}
		}
		#endregion

		#region Skill2_points
		private long _skill2_points;
		/// <summary>
		/// Database Column: action_card.skill2_points
		/// Database Type: integer
		/// </summary>
		public virtual long Skill2_points
		{
			get
			{
				return _skill2_points;
			}
			set
			{
				_skill2_points = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Skill2_points);
			}
		}
		#endregion

		#region Energy_cost
		private long _energy_cost;
		/// <summary>
		/// Database Column: action_card.energy_cost
		/// Database Type: integer
		/// </summary>
		public virtual long Energy_cost
		{
			// The getter ignores the null flag. After SetNull(Fields.Energy_cost) it still returns
			// the last assigned value, so check IsNull first where NULL matters.
			get
			{
				return _energy_cost;
			}
			set
			{
				_energy_cost = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Energy_cost);
			}
		}
		#endregion

		#region Min_level
		private long _min_level;
		/// <summary>
		/// Database Column: action_card.min_level
		/// Database Type: integer
		/// </summary>
		public virtual long Min_level
		{
			get
			{
				return _min_level;
			}
			set
			{
				_min_level = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Min_level);
			}
		}
		#endregion

		#region Copyright
		private long _copyright;
		/// <summary>
		/// Database Column: action_card.copyright
		/// Database Type: integer
		/// </summary>
		public virtual long Copyright
		{
			get
			{
				return _copyright;
			}
			set
			{
				_copyright = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Copyright);
			}
		}
		#endregion

		#region Emotion
		private long _emotion;
		/// <summary>
		/// Database Column: action_card.emotion
		/// Database Type: integer
		/// </summary>
		public virtual long Emotion
		{
			get
			{
				return _emotion;
			}
			set
			{
				// Bound as @val3, the third column alphabetically.
				_emotion = value;
				_isDirty = true;

				UnsetNull(DAO.Action_card.Fields.Emotion);
			}
		}
		#endregion
		#endregion

  		#region Methods
		/// <summary>
		/// Copied from ConnectionString in each constructor and passed to
		/// SingletonConnection.getConnection by Get, Delete and Save.
		/// </summary>
		private readonly string _connectionString;
		/// <summary>
		/// False means the next Save runs INSERT. Every constructor that loads a row sets it, as
		/// does a successful insert, and Delete clears it again.
		/// </summary>
		protected bool _isUpdate;
		/// <summary>
		/// Raised by every property setter and by SetNull, and cleared after a load, an insert or
		/// an update. Save returns immediately while it is false.
		/// </summary>
		private bool _isDirty = false;
		/// <summary>
		/// True when only some columns were loaded, either because a field list was passed or
		/// because Fill found a column missing from the DataRow. Save then throws unless forceSave
		/// is true.
		/// </summary>
		private bool _isReadOnly = false;
		/// <summary>
		/// Byte snapshot built by GetSerializedObject from the values last loaded or saved;
		/// IsDataEqual compares it with a fresh read. It is only filled when _concurrency is not
		/// Ignore.
		/// </summary>
		private byte[] _concurrencyArray;
		/// <summary>
		/// Ignore unless a constructor taking ConcurrencyOptions sets it. Being readonly, it cannot
		/// change after construction.
		/// </summary>
		private readonly DAO.Action_card.ConcurrencyOptions _concurrency = DAO.Action_card.ConcurrencyOptions.Ignore;
		private long _oldPrimaryKeyValue;
		/// <summary>
		/// Field initializers run before any constructor body, so this is already set when the
		/// constructors copy it into _connectionString.
		/// </summary>
		private readonly string ConnectionString = Universal.GetConnectionString();

		
		#region Constructors

		/// <summary>
		/// Every column starts null. Setters clear the flag, and Save writes NULL for columns
		/// still flagged.
		/// </summary>
		private readonly Dictionary<DAO.Action_card.Fields, bool> _nullDictionary = new Dictionary<DAO.Action_card.Fields, bool>()
		{
			{ DAO.Action_card.Fields.Id, true },
			{ DAO.Action_card.Fields.Title, true },
			{ DAO.Action_card.Fields.Channel_type, true },
			{ DAO.Action_card.Fields.Section, true },
			{ DAO.Action_card.Fields.Target_age, true },
			{ DAO.Action_card.Fields.Target_gender, true },
			{ DAO.Action_card.Fields.Target_tone, true },
			{ DAO.Action_card.Fields.Target_style, true },
			{ DAO.Action_card.Fields.Skill, true },
			{ DAO.Action_card.Fields.Skill_points, true },
			{ DAO.Action_card.Fields.Skill2, true },
			{ DAO.Action_card.Fields.Skill2_points, true },
			{ DAO.Action_card.Fields.Energy_cost, true },
			{ DAO.Action_card.Fields.Min_level, true },
			{ DAO.Action_card.Fields.Copyright, true },
			{ DAO.Action_card.Fields.Emotion, true },
		};

		/// <summary>
		/// Maps each field to its column name. Get uses it to build the select list, and Fill uses
		/// it to look up DataRow columns.
		/// </summary>
		private readonly Dictionary<DAO.Action_card.Fields, string> _internalNameDictionary = new Dictionary<DAO.Action_card.Fields, string>()
		{
			{ DAO.Action_card.Fields.Id, "id" },
			{ DAO.Action_card.Fields.Title, "title" },
			{ DAO.Action_card.Fields.Channel_type, "channel_type" },
			{ DAO.Action_card.Fields.Section, "section" },
			{ DAO.Action_card.Fields.Target_age, "target_age" },
			{ DAO.Action_card.Fields.Target_gender, "target_gender" },
			{ DAO.Action_card.Fields.Target_tone, "target_tone" },
			{ DAO.Action_card.Fields.Target_style, "target_style" },
			{ DAO.Action_card.Fields.Skill, "skill" },
			{ DAO.Action_card.Fields.Skill_points, "skill_points" },
			{ DAO.Action_card.Fields.Skill2, "skill2" },
			{ DAO.Action_card.Fields.Skill2_points, "skill2_points" },
			{ DAO.Action_card.Fields.Energy_cost, "energy_cost" },
			{ DAO.Action_card.Fields.Min_level, "min_level" },
			{ DAO.Action_card.Fields.Copyright, "copyright" },
			{ DAO.Action_card.Fields.Emotion, "emotion" },
		};

		protected const string LayerGenTableName = "action_card";
		protected const string LayerGenTableNameDelimited = "[action_card]";
		/// <summary>
		/// Same fifteen columns, in the same alphabetical order, as the INSERT text in Save; the
		/// Nth name here pairs with the Nth entry of LayerGenValueNames.
		/// </summary>
		private const string LayerGenFieldNames = "[channel_type],[copyright],[emotion],[energy_cost],[min_level],[section],[skill],[skill_points],[skill2],[skill2_points],[target_age],[target_gender],[target_style],[target_tone],[title]";
		private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15";
		protected const string LayerGenPrimaryKey = "id";


		/// <summary>
		/// New, unsaved instance. _isUpdate stays false so Save inserts, and every column starts
		/// flagged null. _oldPrimaryKeyValue is 0 here and is replaced after the insert.
		/// </summary>
		protected Action_card() {
			_connectionString = ConnectionString;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads every column of the row with this id. A missing row surfaces as the wrapped
		/// RowNotFoundException from Get.
		/// </summary>
		protected Action_card(long id) {
			_isUpdate = true;
			_connectionString = ConnectionString;

			Get(id);

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Partial load. Any non-empty list makes the instance read-only, even one naming every
		/// column. A null or empty list behaves like the full-row constructor.
		/// </summary>
		protected Action_card(long id, List<DAO.Action_card.Fields> fields) {
			_isUpdate = true;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			Get(id, fields);
			
			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Loads from a DataRow already in memory, such as a row of the table returned by GetAll.
		/// </summary>
		protected Action_card(DataRow dr) {
			_isUpdate = true;
			_connectionString = ConnectionString;
			
			Fill(dr);
			// Fill goes through the setters, which mark the instance dirty; without this reset,
			// loading and then calling Save would write the unchanged row back.
			_isDirty = false;

			_oldPrimaryKeyValue = _id;
		}

		/// <summary>
		/// Unsaved instance with concurrency checking. No snapshot exists until the first insert
		/// stores one.
		/// </summary>
		protected Action_card(DAO.Action_card.ConcurrencyOptions concurrency) {
			_concurrency = concurrency;
			_connectionString = ConnectionString;

			_oldPrimaryKeyValue = _id;
		}

		protected Action_card(long id, DAO.Action_card.ConcurrencyOptions concurrency) {
			// Set before Get runs, because Get only takes the concurrency snapshot when this is
			// not Ignore.
			_concurrency = concurrency;
			_isUpdate = true;
			_connectionString = ConnectionString;

			Get(id);

			_oldPrimaryKeyValue = _id;
		}

		protected Action_card(long id, List<DAO.Action_card.Fields> fields, DAO.Action_card.ConcurrencyOptions concurrency) {
			// Same ordering as above: the option must be in place before the partial Get reads it.
			_concurrency = concurrency;
			_isUpdate = true;
			_isReadOnly = (fields != null && fields.Count > 0);
			_connectionString = ConnectionString;

			Get(id, fields);

			_oldPrimaryKeyValue = _id;
		}

		protected Action_card(DataRow dr, DAO.Action_card.ConcurrencyOptions concurrency) {
			// Set before Fill, which also checks it to decide whether to take a snapshot.
			_concurrency = concurrency;
			_isUpdate = true;
			_connectionString = ConnectionString;
			
			Fill(dr);
			_isDirty = false;

			_oldPrimaryKeyValue = _id;
		}
		#endregion Constructors

		#region Protected/Private

		/// <summary>
		/// Fill from DataRow object.
		/// </summary>
		/// <param name="dr"></param>
		protected void Fill(DataRow dr)
		{
			// Each column gets one of three outcomes. Present with a value: the setter runs and
			// the flag is cleared. Present as DBNull: the flag is set and the field keeps its
			// prior value. Absent from the row's table: the flag is set and the instance becomes
			// read-only, since Save would otherwise overwrite that column with NULL.
			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Id], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Id]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Id);
				}
				else
				{
					// The direct cast requires the column to hold a boxed System.Int64; any other
					// boxed type throws InvalidCastException.
					Id = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Id]];
					UnsetNull(DAO.Action_card.Fields.Id);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Id);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Title], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Title]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Title);
				}
				else
				{
					// Title is cast to System.String the same way, so a non-string value in that
					// column throws.
					Title = (System.String)dr[_internalNameDictionary[DAO.Action_card.Fields.Title]];
					UnsetNull(DAO.Action_card.Fields.Title);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Title);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Channel_type], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Channel_type]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Channel_type);
				}
				else
				{
					Channel_type = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Channel_type]];
					UnsetNull(DAO.Action_card.Fields.Channel_type);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Channel_type);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Section], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Section]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Section);
				}
				else
				{
					Section = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Section]];
					UnsetNull(DAO.Action_card.Fields.Section);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Section);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Target_age], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Target_age]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Target_age);
				}
				else
				{
					Target_age = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Target_age]];
					UnsetNull(DAO.Action_card.Fields.Target_age);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Target_age);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Target_gender], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Target_gender]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Target_gender);
				}
				else
				{
					Target_gender = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Target_gender]];
					UnsetNull(DAO.Action_card.Fields.Target_gender);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Target_gender);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Target_tone], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Target_tone]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Target_tone);
				}
				else
				{
					Target_tone = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Target_tone]];
					UnsetNull(DAO.Action_card.Fields.Target_tone);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Target_tone);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Target_style], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Target_style]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Target_style);
				}
				else
				{
					Target_style = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Target_style]];
					UnsetNull(DAO.Action_card.Fields.Target_style);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Target_style);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Skill], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Skill]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Skill);
				}
				else
				{
					Skill = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Skill]];
					UnsetNull(DAO.Action_card.Fields.Skill);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Skill);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Skill_points], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Skill_points]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Skill_points);
				}
				else
				{
					Skill_points = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Skill_points]];
					UnsetNull(DAO.Action_card.Fields.Skill_points);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Skill_points);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Skill2], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Skill2]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Skill2);
				}
				else
				{
					Skill2 = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Skill2]];
					UnsetNull(DAO.Action_card.Fields.Skill2);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Skill2);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Skill2_points], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Skill2_points]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Skill2_points);
				}
				else
				{
					Skill2_points = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Skill2_points]];
					UnsetNull(DAO.Action_card.Fields.Skill2_points);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Skill2_points);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Energy_cost], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Energy_cost]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Energy_cost);
				}
				else
				{
					Energy_cost = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Energy_cost]];
					UnsetNull(DAO.Action_card.Fields.Energy_cost);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Energy_cost);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Min_level], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Min_level]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Min_level);
				}
				else
				{
					Min_level = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Min_level]];
					UnsetNull(DAO.Action_card.Fields.Min_level);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Min_level);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Copyright], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Copyright]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Copyright);
				}
				else
				{
					Copyright = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Copyright]];
					UnsetNull(DAO.Action_card.Fields.Copyright);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Copyright);
			}

			if(HasField(_internalNameDictionary[DAO.Action_card.Fields.Emotion], dr))
			{
				if(dr[_internalNameDictionary[DAO.Action_card.Fields.Emotion]] == DBNull.Value)
				{
					SetNull(DAO.Action_card.Fields.Emotion);
				}
				else
				{
					Emotion = (System.Int64)dr[_internalNameDictionary[DAO.Action_card.Fields.Emotion]];
					UnsetNull(DAO.Action_card.Fields.Emotion);
				}
			}
			else
			{
				_isReadOnly = true;
				SetNull(DAO.Action_card.Fields.Emotion);
			}

			// Taken after all columns are set, so the snapshot reflects exactly what was loaded.
			if(_concurrency != DAO.Action_card.ConcurrencyOptions.Ignore)
			{
				_concurrencyArray = GetSerializedObject(this);
			}
		}

		/// <summary>
		/// Used by Fill Methods to test whether a field exists in the DataReader
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="reader"></param>
		/// <returns></returns>
		protected bool HasField(string fieldName, SqliteDataReader reader)
		{
			// Linear scan using ordinal, case-sensitive name comparison. Get calls it once per
			// column per row, so the cost grows with the number of selected columns.
			for(int i=0;i < reader.FieldCount;i++)
			{
				if (reader.GetName(i) == fieldName)
				{
					return true;
				}
			}
			
			return false;
		}

		/// <summary>
		/// Used by Fill Methods to test whether a field exists in the DataRow
		/// </summary>
		/// <param name="fieldName"></param>
		/// <param name="row"></param>
		/// <returns></returns>
		protected bool HasField(string fieldName, DataRow row)
		{
			// Checks the row's table schema, not the row's value, so a column present with DBNull
			// still counts as present.
			return row.Table.Columns.Contains(fieldName);
		}

		/// <summary>
		/// Gets the specified columns, or all columns when none are given.
		/// </summary>
		/// <param name="id"></param>
		protected void Get (long id, List<DAO.Action_card.Fields> fields)
		{
			// The key is always selected, because the read loop below casts reader[id]
			// unconditionally. Example: fields {Title, Section} gives "[id],[title],[section]".
			string selectColumnNames = "[id],";

			// Null or empty means every column via *, and the id prefix is discarded in that case.
			if (fields == null || fields.Count == 0)
			{
				selectColumnNames = "*";
			}
			else
			{
				foreach (DAO.Action_card.Fields field in fields)
				{
					selectColumnNames += "[" + _internalNameDictionary[field] + "],";
				}

				// Removes the trailing comma the loop leaves after the last column.
				selectColumnNames = selectColumnNames.TrimEnd(',');
			}


         	// id is a long, so it is written into the SQL as plain digits.
         	string sql = "SELECT " + selectColumnNames + " FROM [action_card] WHERE id=" + id;

         	SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);

			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				cmd.Connection = cn;

	         	try 
	         	{
	         		using (SqliteDataReader reader = cmd.ExecuteReader())
					{
		         		// The throw sits inside the try, so callers receive RowNotFoundException
		         		// as the inner exception of the SQL-prefixed Exception.
		         		if (reader.HasRows == false)
		             		throw new DAO.RowNotFoundException("action_card: Could not find row with id of " + id);
		         		
		         		while (reader.Read())
		         		{
							// Setting Id through the property marks the instance dirty, as do the
							// other setters below; the flag is cleared after the loop.
							Id = (System.Int64)reader[LayerGenPrimaryKey];
							UnsetNull(DAO.Action_card.Fields.Id);
							
							// A column left out of the select list is flagged null, the same as a
							// stored NULL. IsDBNull is only reached once HasField confirms the
							// column exists, because GetOrdinal would throw otherwise.
							if(HasField("title", reader) && !reader.IsDBNull(reader.GetOrdinal("title")))
							{
								Title = (System.String)reader["title"];
								UnsetNull(DAO.Action_card.Fields.Title);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Title);
							}
							
							if(HasField("channel_type", reader) && !reader.IsDBNull(reader.GetOrdinal("channel_type")))
							{
								Channel_type = (System.Int64)reader["channel_type"];
								UnsetNull(DAO.Action_card.Fields.Channel_type);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Channel_type);
							}
							
							if(HasField("section", reader) && !reader.IsDBNull(reader.GetOrdinal("section")))
							{
								Section = (System.Int64)reader["section"];
								UnsetNull(DAO.Action_card.Fields.Section);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Section);
							}
							
							if(HasField("target_age", reader) && !reader.IsDBNull(reader.GetOrdinal("target_age")))
							{
								Target_age = (System.Int64)reader["target_age"];
								UnsetNull(DAO.Action_card.Fields.Target_age);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Target_age);
							}
							
							if(HasField("target_gender", reader) && !reader.IsDBNull(reader.GetOrdinal("target_gender")))
							{
								Target_gender = (System.Int64)reader["target_gender"];
								UnsetNull(DAO.Action_card.Fields.Target_gender);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Target_gender);
							}
							
							if(HasField("target_tone", reader) && !reader.IsDBNull(reader.GetOrdinal("target_tone")))
							{
								Target_tone = (System.Int64)reader["target_tone"];
								UnsetNull(DAO.Action_card.Fields.Target_tone);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Target_tone);
							}
							
							if(HasField("target_style", reader) && !reader.IsDBNull(reader.GetOrdinal("target_style")))
							{
								Target_style = (System.Int64)reader["target_style"];
								UnsetNull(DAO.Action_card.Fields.Target_style);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Target_style);
							}
							
							if(HasField("skill", reader) && !reader.IsDBNull(reader.GetOrdinal("skill")))
							{
								Skill = (System.Int64)reader["skill"];
								UnsetNull(DAO.Action_card.Fields.Skill);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Skill);
							}
							
							if(HasField("skill_points", reader) && !reader.IsDBNull(reader.GetOrdinal("skill_points")))
							{
								Skill_points = (System.Int64)reader["skill_points"];
								UnsetNull(DAO.Action_card.Fields.Skill_points);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Skill_points);
							}
							
							if(HasField("skill2", reader) && !reader.IsDBNull(reader.GetOrdinal("skill2")))
							{
								Skill2 = (System.Int64)reader["skill2"];
								UnsetNull(DAO.Action_card.Fields.Skill2);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Skill2);
							}
							
							if(HasField("skill2_points", reader) && !reader.IsDBNull(reader.GetOrdinal("skill2_points")))
							{
								Skill2_points = (System.Int64)reader["skill2_points"];
								UnsetNull(DAO.Action_card.Fields.Skill2_points);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Skill2_points);
							}
							
							if(HasField("energy_cost", reader) && !reader.IsDBNull(reader.GetOrdinal("energy_cost")))
							{
								Energy_cost = (System.Int64)reader["energy_cost"];
								UnsetNull(DAO.Action_card.Fields.Energy_cost);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Energy_cost);
							}
							
							if(HasField("min_level", reader) && !reader.IsDBNull(reader.GetOrdinal("min_level")))
							{
								Min_level = (System.Int64)reader["min_level"];
								UnsetNull(DAO.Action_card.Fields.Min_level);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Min_level);
							}
							
							if(HasField("copyright", reader) && !reader.IsDBNull(reader.GetOrdinal("copyright")))
							{
								Copyright = (System.Int64)reader["copyright"];
								UnsetNull(DAO.Action_card.Fields.Copyright);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Copyright);
							}
							
							if(HasField("emotion", reader) && !reader.IsDBNull(reader.GetOrdinal("emotion")))
							{
								Emotion = (System.Int64)reader["emotion"];
								UnsetNull(DAO.Action_card.Fields.Emotion);
							}
							else
							{
								SetNull(DAO.Action_card.Fields.Emotion);
							}
							
		         		}
						// Runs for partial loads too; read-only state comes from the constructor,
						// not from here.
						_isDirty = false;

						// Snapshot of the values just read. IsDataEqual compares it with a fresh
						// load before an update.
						if(_concurrency != DAO.Action_card.ConcurrencyOptions.Ignore)
						{
							_concurrencyArray = GetSerializedObject(this);
						}
					}
				}
				catch (Exception exc)
				{
					// Every failure, RowNotFoundException and invalid casts included, is rethrown
					// as a plain Exception whose message carries the SQL text, with the original
					// as InnerException.
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}
		}

		/// <summary>
		/// Get all columns.
		/// </summary>
		/// <param name="id"></param>
		private void Get (long id)
		{
			// A null field list selects every column.
			Get(id, null);
		}

		private void UnsetNull(DAO.Action_card.Fields field)
		{
			// Does not touch the dirty flag. The setters raise it themselves, and load code calls
			// this right after a setter.
			_nullDictionary[field] = false;
		}
		
		/// <summary>
		/// Marking a column null also makes the instance dirty so the change is saved, as NULL.
		/// </summary>
		public void SetNull(DAO.Action_card.Fields field)
		{
			_isDirty = true;
			
			_nullDictionary[field] = true;
		}
		
		public bool IsNull(DAO.Action_card.Fields field)
		{
			// Save consults this for every column to choose between DBNull and the field value.
			return _nullDictionary[field];
		}

		private void ResetToDefault()
		{
			// Flags every column except Id as null but leaves the field values in place. No dirty
			// flag is raised, because the dictionary is written directly rather than through
			// SetNull.
			_nullDictionary[DAO.Action_card.Fields.Title] = true;
			_nullDictionary[DAO.Action_card.Fields.Channel_type] = true;
			_nullDictionary[DAO.Action_card.Fields.Section] = true;
			_nullDictionary[DAO.Action_card.Fields.Target_age] = true;
			_nullDictionary[DAO.Action_card.Fields.Target_gender] = true;
			_nullDictionary[DAO.Action_card.Fields.Target_tone] = true;
			_nullDictionary[DAO.Action_card.Fields.Target_style] = true;
			_nullDictionary[DAO.Action_card.Fields.Skill] = true;
			_nullDictionary[DAO.Action_card.Fields.Skill_points] = true;
			_nullDictionary[DAO.Action_card.Fields.Skill2] = true;
			_nullDictionary[DAO.Action_card.Fields.Skill2_points] = true;
			_nullDictionary[DAO.Action_card.Fields.Energy_cost] = true;
			_nullDictionary[DAO.Action_card.Fields.Min_level] = true;
			_nullDictionary[DAO.Action_card.Fields.Copyright] = true;
			_nullDictionary[DAO.Action_card.Fields.Emotion] = true;
			
			// Delete leaves _id unchanged, so this keeps the deleted row's key.
			_oldPrimaryKeyValue = _id;
		}
		#endregion Protected/Private

		#region Public
		
		#region Delete
		/// <summary>
		/// Executes a sql delete statement
		/// </summary>
		public void Delete ()
		{
         	// Uses the current _id, not _oldPrimaryKeyValue, and runs whether or not the instance
         	// has unsaved changes.
         	string sql = "DELETE FROM [action_card] WHERE [id]=" + _id;

         	SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
         	
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				try
				{
					// A failure throws before the reset below, so the instance keeps its state.
					cmd.ExecuteNonQuery();
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
			}

			// After the reset, Save does nothing until a setter runs. Once one does, Save inserts
			// a new row and binds NULL for every column not assigned again.
			ResetToDefault();
			
			_isDirty = false;
			// Switches Save to INSERT, so the object can be stored again under a new id.
			_isUpdate = false;
		}
		#endregion
		
		#region Save
		/// <summary>
		/// Saves the current instance. 
		/// If the instance has not been stored yet, an insert command is called, 
		/// else an update command is called.
		/// </summary>
		public void Save()
		{
			// Not forced, so a partially loaded instance throws ReadOnlyException.
			Save(false);
		}

		/// <summary>
		/// Saves the current instance. 
		/// If the instance has not been stored yet, an insert command is called, 
		/// else an update command is called.
		/// </summary>
		public void Save(bool forceSave)
		{
			// A clean instance returns without touching the database and before the read-only
			// check.
			if( _isDirty == false )
				return;
				
			// An instance loaded with only some fields would overwrite the unloaded columns with
			// NULL, so saving it needs forceSave.
			if (_isReadOnly == true && forceSave == false)
			{
				throw new DAO.ReadOnlyException("action_card is in a read-only state because only partial fields have been loaded!");
			}

			// Chooses INSERT for instances never stored or since deleted, and UPDATE otherwise.
			if (_isUpdate == false)
			{
	         	SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
	         	
				using (SqliteCommand cmd = new SqliteCommand())
				{
					try
					{
						cmd.Connection = cn;
						cmd.CommandType = CommandType.Text;
						// The parameter numbers follow the alphabetical column list: @val1 is
						// channel_type and @val15 is title. The trailing SELECT returns the new
						// rowid as the scalar result.
						cmd.CommandText = "INSERT INTO [action_card] ([channel_type],[copyright],[emotion],[energy_cost],[min_level],[section],[skill],[skill_points],[skill2],[skill2_points],[target_age],[target_gender],[target_style],[target_tone],[title]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12,@val13,@val14,@val15); SELECT last_insert_rowid();";
						
						// Columns marked null are written as NULL, so a reload shows them as null
						// again.
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Channel_type) ? new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _channel_type});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Copyright) ? new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _copyright});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Emotion) ? new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _emotion});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Energy_cost) ? new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _energy_cost});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Min_level) ? new SqliteParameter("@val5", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64) {Value = _min_level});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Section) ? new SqliteParameter("@val6", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64) {Value = _section});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill) ? new SqliteParameter("@val7", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64) {Value = _skill});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill_points) ? new SqliteParameter("@val8", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64) {Value = _skill_points});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill2) ? new SqliteParameter("@val9", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int64) {Value = _skill2});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill2_points) ? new SqliteParameter("@val10", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int64) {Value = _skill2_points});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_age) ? new SqliteParameter("@val11", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64) {Value = _target_age});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_gender) ? new SqliteParameter("@val12", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Int64) {Value = _target_gender});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_style) ? new SqliteParameter("@val13", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Int64) {Value = _target_style});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_tone) ? new SqliteParameter("@val14", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val14", System.Data.DbType.Int64) {Value = _target_tone});
						cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Title) ? new SqliteParameter("@val15", System.Data.DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val15", System.Data.DbType.String) {Value = _title});
						
						// The INSERT yields no rows, so the scalar is the rowid from the trailing
						// SELECT. It is cast directly to a long below.
						object newId = cmd.ExecuteScalar();
						_id = (System.Int64)newId;

						// Later updates target this new key.
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						// Takes the snapshot after the insert so a later update compares against
						// the row as stored.
						if(_concurrency != DAO.Action_card.ConcurrencyOptions.Ignore)
						{
							// A separate DAO.Action_card object is built for the new id and
							// serialized. It converts to this class, since GetSerializedObject
							// takes an Action_card.
							_concurrencyArray = GetSerializedObject(new DAO.Action_card(_id));
						}
					}
					catch (Exception exc)
					{
						// Disk-full errors are detected by message text and handed to
						// SqliteDatabase instead of being rethrown.
						if(exc.Message.Contains("is full"))
						{
							// When the error is handled here, the assignments above are skipped.
							// The instance stays dirty with _isUpdate false, so a later Save
							// retries the insert.
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, exc);
						}
					}
				}
			}
			else
			{
	         	SqliteConnection cn = DAO.SingletonConnection.getConnection(_connectionString);
	         	
				using (SqliteCommand cmd = new SqliteCommand())
				{
					cmd.Connection = cn;
					cmd.CommandType = CommandType.Text;
					// Binds the same fifteen parameters as the insert plus @val16 for the key. The
					// id column itself is never written.
					cmd.CommandText = "UPDATE [action_card] SET [channel_type]=@val1,[copyright]=@val2,[emotion]=@val3,[energy_cost]=@val4,[min_level]=@val5,[section]=@val6,[skill]=@val7,[skill_points]=@val8,[skill2]=@val9,[skill2_points]=@val10,[target_age]=@val11,[target_gender]=@val12,[target_style]=@val13,[target_tone]=@val14,[title]=@val15 WHERE id=@val16";
					
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Channel_type) ? new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = _channel_type});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Copyright) ? new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = _copyright});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Emotion) ? new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = _emotion});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Energy_cost) ? new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val4", System.Data.DbType.Int64) {Value = _energy_cost});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Min_level) ? new SqliteParameter("@val5", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val5", System.Data.DbType.Int64) {Value = _min_level});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Section) ? new SqliteParameter("@val6", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val6", System.Data.DbType.Int64) {Value = _section});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill) ? new SqliteParameter("@val7", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val7", System.Data.DbType.Int64) {Value = _skill});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill_points) ? new SqliteParameter("@val8", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val8", System.Data.DbType.Int64) {Value = _skill_points});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill2) ? new SqliteParameter("@val9", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val9", System.Data.DbType.Int64) {Value = _skill2});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Skill2_points) ? new SqliteParameter("@val10", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val10", System.Data.DbType.Int64) {Value = _skill2_points});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_age) ? new SqliteParameter("@val11", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val11", System.Data.DbType.Int64) {Value = _target_age});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_gender) ? new SqliteParameter("@val12", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val12", System.Data.DbType.Int64) {Value = _target_gender});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_style) ? new SqliteParameter("@val13", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val13", System.Data.DbType.Int64) {Value = _target_style});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Target_tone) ? new SqliteParameter("@val14", System.Data.DbType.Int64) {Value = DBNull.Value} : new SqliteParameter("@val14", System.Data.DbType.Int64) {Value = _target_tone});
					cmd.Parameters.Add(IsNull(DAO.Action_card.Fields.Title) ? new SqliteParameter("@val15", System.Data.DbType.String) {Value = DBNull.Value} : new SqliteParameter("@val15", System.Data.DbType.String) {Value = _title});
					
					// Added with AddWithValue, so its type is inferred from the long value rather
					// than declared like the others.
					cmd.Parameters.AddWithValue("@val16", _oldPrimaryKeyValue);
				
					// The check runs before the write and outside the try, so OutOfSyncException
					// reaches the caller unwrapped and nothing is written.
					if(_concurrency != DAO.Action_card.ConcurrencyOptions.Ignore && !IsDataEqual())
					{
						throw new DAO.OutOfSyncException("action_card: Row is out of sync with database! Changes not written to database!");
					}
					
					try
					{
						cmd.ExecuteNonQuery();
						// From here on, _id and _oldPrimaryKeyValue agree.
						_oldPrimaryKeyValue = _id;

						_isUpdate = true;
						_isDirty = false;

						if(_concurrency != DAO.Action_card.ConcurrencyOptions.Ignore)
						{
							// Refreshes the snapshot from the row as now stored, so the next
							// update compares against this write.
							_concurrencyArray = GetSerializedObject(new DAO.Action_card(_id));
						}
					}
					catch (Exception exc)
					{
						if(exc.Message.Contains("is full"))
						{
							SqliteDatabase.HandleDiskFullException((SqliteException)exc);
						}
						else
						{
							throw new Exception("SQL: " + cmd.CommandText, exc);
						}
					}
				}
			}
		}
		#endregion
		#endregion
		
		#region Public static members
		
		/// <summary>
		/// Every row and every column of action_card, returned as the first table the adapter
		/// fills.
		/// </summary>
		internal static DataTable GetAll()
		{
			return GetBySqlStatement(@"SELECT * FROM [action_card]");
		}

		/// <summary>
		/// Replaces numbered placeholders {0}, {1}, … in sql with the matching sqlParams entries,
		/// binding strings as parameters and writing other values into the text, then returns the
		/// first result table.
		/// </summary>
		internal static DataTable GetBySqlStatement(string sql, params Object[] sqlParams)
		{
			// count is the index n of the placeholder {n} being replaced. paramCount numbers only
			// string arguments, so @valK need not match n.
			int count = 0;
			int paramCount = 1;
			Dictionary<string, string> sqlParamDictionary = new Dictionary<string, string>();
			
			foreach(Object param in sqlParams)
			{
				if(param is string)
				{
					// The quoted form '{n}' is replaced first so its quotes disappear, then a bare
					// {n}. Example: "WHERE title='{0}' AND section={1}" with ("Run", 3L) becomes
					// "WHERE title=@val1 AND section=3", with @val1 bound to "Run".
					sql = sql.Replace("'{"+ count.ToString() + "}'", "@val" + paramCount.ToString());
					sql = sql.Replace("{"+ count.ToString() + "}", "@val" + paramCount.ToString());
					sqlParamDictionary.Add("@val" + paramCount.ToString(), (string)param);
					paramCount++;
				}
				else
				{
					// Non-string values go into the SQL text. IFormattable values such as numbers
					// use the invariant culture, so 1.5 stays "1.5" whatever the current locale.
					sql = sql.Replace("{" + count.ToString() + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
				}
				
				count++;
			}

         	// Static, so it reads the connection string itself instead of using an instance field.
         	string connectionString = Universal.GetConnectionString();
         	SqliteConnection cn = DAO.SingletonConnection.getConnection(connectionString);
         	
			using (SqliteCommand cmd = new SqliteCommand())
			{
				cmd.Connection = cn;
				cmd.CommandType = CommandType.Text;
				cmd.CommandText = sql;
				
				foreach(KeyValuePair<string, string> kvp in sqlParamDictionary)
				{
					// Each string argument is bound through AddWithValue under the name it
					// received above.
					cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
				}
			
				try
				{
					using (SqliteDataAdapter dataAdapter = new SqliteDataAdapter())
					{
						using (DataSet dataSet = new DataSet())
						{
							dataAdapter.SelectCommand = cmd;
							dataAdapter.Fill(dataSet);
							
							// Only the first result table is returned; any further result sets are
							// dropped.
							if (dataSet.Tables.Count > 0)
							{
								return dataSet.Tables[0];
							}
						}
					}
				}
				catch (Exception exc)
				{
					throw new Exception("SQL: " + cmd.CommandText, exc);
				}
				
				// Reached only when the statement produced no table.
				return null;
			}
		}
		#endregion
		
		#region Concurrency
			/// <summary>
			/// Concatenates the column values in a fixed order. Each long gives 8 bytes, and the
			/// title gives a 4-byte length plus its UTF-8 bytes, so the fifteen integer values give
			/// 120 bytes and a title "Run" adds 4 + 3, for 127 in all. Null flags are not included,
			/// so only field values take part in the comparison.
			/// </summary>
			private byte[] GetSerializedObject(Action_card cls)
			{
				byte[] id = ObjectToByteArray(cls.Id);
				byte[] title = ObjectToByteArray(cls.Title ?? string.Empty);
				byte[] channel_type = ObjectToByteArray(cls.Channel_type);
				byte[] section = ObjectToByteArray(cls.Section);
				byte[] target_age = ObjectToByteArray(cls.Target_age);
				byte[] target_gender = ObjectToByteArray(cls.Target_gender);
				byte[] target_tone = ObjectToByteArray(cls.Target_tone);
				byte[] target_style = ObjectToByteArray(cls.Target_style);
				byte[] skill = ObjectToByteArray(cls.Skill);
				byte[] skill_points = ObjectToByteArray(cls.Skill_points);
				byte[] skill2 = ObjectToByteArray(cls.Skill2);
				byte[] skill2_points = ObjectToByteArray(cls.Skill2_points);
				byte[] energy_cost = ObjectToByteArray(cls.Energy_cost);
				byte[] min_level = ObjectToByteArray(cls.Min_level);
				byte[] copyright = ObjectToByteArray(cls.Copyright);
				byte[] emotion = ObjectToByteArray(cls.Emotion);
		
				// The total length is the sum of the parts; each Array.Copy below starts where the
				// previous part ended.
				byte[] fullBytes = new byte[id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length + target_tone.Length + target_style.Length + skill.Length + skill_points.Length + skill2.Length + skill2_points.Length + energy_cost.Length + min_level.Length + copyright.Length + emotion.Length];

				System.Array.Copy(id, 0, fullBytes, 0, id.Length);
				System.Array.Copy(title, 0, fullBytes, id.Length, title.Length);
				System.Array.Copy(channel_type, 0, fullBytes, id.Length + title.Length, channel_type.Length);
				System.Array.Copy(section, 0, fullBytes, id.Length + title.Length + channel_type.Length, section.Length);
				System.Array.Copy(target_age, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length, target_age.Length);
				System.Array.Copy(target_gender, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length, target_gender.Length);
				System.Array.Copy(target_tone, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length, target_tone.Length);
				System.Array.Copy(target_style, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length + target_tone.Length, target_style.Length);
				System.Array.Copy(skill, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length + target_tone.Length + target_style.Length, skill.Length);
				System.Array.Copy(skill_points, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length + target_tone.Length + target_style.Length + skill.Length, skill_points.Length);
				System.Array.Copy(skill2, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length + target_tone.Length + target_style.Length + skill.Length + skill_points.Length, skill2.Length);
				System.Array.Copy(skill2_points, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length + target_tone.Length + target_style.Length + skill.Length + skill_points.Length + skill2.Length, skill2_points.Length);
				System.Array.Copy(energy_cost, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length + target_tone.Length + target_style.Length + skill.Length + skill_points.Length + skill2.Length + skill2_points.Length, energy_cost.Length);
				System.Array.Copy(min_level, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length + target_tone.Length + target_style.Length + skill.Length + skill_points.Length + skill2.Length + skill2_points.Length + energy_cost.Length, min_level.Length);
				System.Array.Copy(copyright, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length + target_tone.Length + target_style.Length + skill.Length + skill_points.Length + skill2.Length + skill2_points.Length + energy_cost.Length + min_level.Length, copyright.Length);
				System.Array.Copy(emotion, 0, fullBytes, id.Length + title.Length + channel_type.Length + section.Length + target_age.Length + target_gender.Length + target_tone.Length + target_style.Length + skill.Length + skill_points.Length + skill2.Length + skill2_points.Length + energy_cost.Length + min_level.Length + copyright.Length, emotion.Length);
				
				return fullBytes;
			}
		
			/// <summary>
			/// checks whether the data loaded originally still matches the data in the database
			/// </summary>
			/// <returns></returns>
			protected bool IsDataEqual()
			{
				// A separate DAO.Action_card object is built for the current Id and serialized the
				// same way as the stored snapshot.
				var currentData = new DAO.Action_card(Id);
				
				byte[] array1 = _concurrencyArray;
				byte[] array2 = GetSerializedObject(currentData);
				
				// Different lengths, which arise when the titles have different byte counts, count
				// as a mismatch without a byte scan.
				if(array1.Length != array2.Length)
				{
					return false;
				}
				
				// Compared byte by byte; the first difference ends the check.
				for(int x = 0; x < array1.Length; x++)
				{
					if(array1[x] != array2[x])
					{
						return false;
					}
				}

				return true;
			}

			private byte[] ObjectToByteArray(Object obj) 
			{
				// A null value adds no bytes at all, while an empty title adds a 4-byte zero
				// length. GetSerializedObject passes a null title as empty, so both give one snapshot.
				if(obj == null)
				{
					return new byte[0];
				}

				// Longs become 8 bytes in the machine's byte order. Both sides of a comparison are
				// built in the same process, so they use the same order.
				if(obj is long)
				{
					return BitConverter.GetBytes((long)obj);
				}

				// Anything else is converted with ToString and prefixed by its UTF-8 byte count as
				// 4 bytes. "héllo" has 5 characters but 6 bytes, so the prefix holds 6.
				byte[] text = Encoding.UTF8.GetBytes(obj.ToString());
				byte[] bytes = new byte[4 + text.Length];
				System.Array.Copy(BitConverter.GetBytes(text.Length), 0, bytes, 0, 4);
				System.Array.Copy(text, 0, bytes, 4, text.Length);
				return bytes;
			}
		#endregion
		#endregion
	}
}
