/*
 * Maps one row of the SQLite table channel_stats to an object that can be loaded, edited and
 * written back, and offers static queries that return rows as a DataTable. Each constructor picks
 * a mode: the adding ones leave the record empty in insert mode, while the loading ones read a row
 * by id through Get, optionally only listed columns, or copy it from a DataRow through Fill.
 * Setters store values, mark the record dirty and clear per-field null flags in _nullDictionary.
 * Save then issues INSERT or UPDATE, sending flagged fields as NULL, and refuses a partially
 * loaded record unless forced. With a concurrency option other than Ignore, a byte snapshot taken
 * after each load or save is compared with a fresh read before every UPDATE, and Delete removes
 * the row and returns the object to insert mode.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Collections.Generic;

namespace DAOData
{
    /// <summary>
    /// Abstract: instances come from derived types such as DAO.Channel_stats, which IsDataEqual and
    /// Save construct by id to reread a row.
    /// </summary>
    [Serializable]
    public abstract class Channel_stats
    {
        /// <summary>
        /// Primary key of the row. It stays 0 on a new record until Save reads back the inserted
        /// rowid.
        /// </summary>
        private Int64 _id;
        /// <summary>
        /// Backing fields for the eight data columns. Setters write them, Save sends them as
        /// parameters, and GetSerializedObject reads them through the properties. A field flagged
        /// null in _nullDictionary still keeps whatever number was last stored here.
        /// </summary>
        private Int64 _id_channel;
        private Int64 _day;
        private Int64 _views;
        private Int64 _subs;
        private Int64 _likes;
        private Int64 _dislikes;
        /// <summary>
        /// Status and money are Single. Fill and Get convert them with Convert.ToSingle, and Save
        /// sends them as DbType.Single.
        /// </summary>
        private Single _status;
        private Single _money;
        /// <summary>
        /// Set by every setter and by SetNull. Save returns at once while it is false, and loads,
        /// successful saves and Delete clear it.
        /// </summary>
        private Boolean _isDirty;
        /// <summary>
        /// Chooses the statement in Save: true issues UPDATE, false issues INSERT. Loading
        /// constructors set it true and adding ones false, a successful insert turns it true, and
        /// Delete turns it false.
        /// </summary>
        protected Boolean _isUpdate;
        /// <summary>
        /// Blocks Save unless it is forced. It turns true when a non-empty field list is given or
        /// when Fill meets a DataRow whose table lacks a column, and no code here sets it back to
        /// false.
        /// </summary>
        private Boolean _isReadOnly;
        /// <summary>
        /// Byte snapshot from GetSerializedObject, taken after each load or save when concurrency
        /// is not Ignore, and compared by IsDataEqual. It stays null until the first snapshot is
        /// taken.
        /// </summary>
        private Byte[] _concurrencyArray;
        /// <summary>
        /// Fixed at construction. Ignore skips every snapshot and the out-of-sync check in Save.
        /// </summary>
        private readonly DAO.Channel_stats.ConcurrencyOptions _concurrency;
        /// <summary>
        /// Connection string for the instance queries in Get, Delete and Save. The static
        /// GetBySqlStatement calls Universal.GetConnectionString itself.
        /// </summary>
        private readonly String _connectionString;
        protected const String LayerGenTableName = "channel_stats";
        protected const String LayerGenTableNameDelimited = "[channel_stats]";
        private const String LayerGenFieldNames = "[day],[dislikes],[id_channel],[likes],[money],[status],[subs],[views]";
        private const String LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8";
        /// <summary>
        /// Name of the key column. Get reads reader[LayerGenPrimaryKey] on every row, and the name
        /// dictionaries map Fields.Id to it.
        /// </summary>
        protected const String LayerGenPrimaryKey = "id";
        /// <summary>
        /// True means the field has no value. Every entry starts true, the setters clear it, and
        /// Save writes a null field as NULL.
        /// </summary>
        private readonly Dictionary<DAO.Channel_stats.Fields, Boolean> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its bare column name. Fill and Get use it to look up columns,
        /// and Get wraps the names in brackets to build a partial SELECT.
        /// </summary>
        private readonly Dictionary<DAO.Channel_stats.Fields, String> _internalNameDictionary;
        private Int64 _oldPrimaryKeyValue;
        /// <summary>
        /// Field initializers run before constructor bodies, so this already holds the value from
        /// Universal.GetConnectionString when each constructor copies it into _connectionString.
        /// </summary>
        private readonly String ConnectionString = Universal.GetConnectionString();
        
        // This constructor is for ADD
        protected Channel_stats()
        {
            // A new record starts clean and in insert mode with every field flagged null, so
            // calling Save right away does nothing because _isDirty is false.
            this._concurrency = DAO.Channel_stats.ConcurrencyOptions.Ignore;
            this._isUpdate = false;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = this.ConnectionString;
            // Every constructor builds both dictionaries afresh with all nine fields flagged null.
            // Loading then clears the flags of columns that hold a value.
            this._nullDictionary = new Dictionary<DAO.Channel_stats.Fields, Boolean> {
                {DAO.Channel_stats.Fields.Id, true},
                {DAO.Channel_stats.Fields.Id_channel, true},
                {DAO.Channel_stats.Fields.Day, true},
                {DAO.Channel_stats.Fields.Views, true},
                {DAO.Channel_stats.Fields.Subs, true},
                {DAO.Channel_stats.Fields.Likes, true},
                {DAO.Channel_stats.Fields.Dislikes, true},
                {DAO.Channel_stats.Fields.Status, true},
                {DAO.Channel_stats.Fields.Money, true},
            };
            // Fields.Id maps to the LayerGenPrimaryKey constant, and the other eight fields map to
            // literal column names.
            this._internalNameDictionary = new Dictionary<DAO.Channel_stats.Fields, String> {
                {DAO.Channel_stats.Fields.Id, LayerGenPrimaryKey},
                {DAO.Channel_stats.Fields.Id_channel, "id_channel"},
                {DAO.Channel_stats.Fields.Day, "day"},
                {DAO.Channel_stats.Fields.Views, "views"},
                {DAO.Channel_stats.Fields.Subs, "subs"},
                {DAO.Channel_stats.Fields.Likes, "likes"},
                {DAO.Channel_stats.Fields.Dislikes, "dislikes"},
                {DAO.Channel_stats.Fields.Status, "status"},
                {DAO.Channel_stats.Fields.Money, "money"},
            };
            // _id is still 0 here, so the old key stays 0 until an insert assigns the real rowid.
            this._oldPrimaryKeyValue = this._id;
        }
        
        // This constructor is for edit with Primary Key
        protected Channel_stats(Int64 id)
        {
            this._concurrency = DAO.Channel_stats.ConcurrencyOptions.Ignore;
            this._isUpdate = true;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = this.ConnectionString;
            this._nullDictionary = new Dictionary<DAO.Channel_stats.Fields, Boolean> {
                {DAO.Channel_stats.Fields.Id, true},
                {DAO.Channel_stats.Fields.Id_channel, true},
                {DAO.Channel_stats.Fields.Day, true},
                {DAO.Channel_stats.Fields.Views, true},
                {DAO.Channel_stats.Fields.Subs, true},
                {DAO.Channel_stats.Fields.Likes, true},
                {DAO.Channel_stats.Fields.Dislikes, true},
                {DAO.Channel_stats.Fields.Status, true},
                {DAO.Channel_stats.Fields.Money, true},
            };
            this._internalNameDictionary = new Dictionary<DAO.Channel_stats.Fields, String> {
                {DAO.Channel_stats.Fields.Id, LayerGenPrimaryKey},
                {DAO.Channel_stats.Fields.Id_channel, "id_channel"},
                {DAO.Channel_stats.Fields.Day, "day"},
                {DAO.Channel_stats.Fields.Views, "views"},
                {DAO.Channel_stats.Fields.Subs, "subs"},
                {DAO.Channel_stats.Fields.Likes, "likes"},
                {DAO.Channel_stats.Fields.Dislikes, "dislikes"},
                {DAO.Channel_stats.Fields.Status, "status"},
                {DAO.Channel_stats.Fields.Money, "money"},
            };
            // Get(id) loads every column with SELECT * and throws if no row has this id. The old
            // key is captured only afterwards, from the loaded _id.
            this.Get(id);
            this._oldPrimaryKeyValue = this._id;
        }
        
        // This constructor is for edit with Primary Key (loads a partial record)
        protected Channel_stats(Int64 id, List<DAO.Channel_stats.Fields> fields)
        {
            this._concurrency = DAO.Channel_stats.ConcurrencyOptions.Ignore;
            this._isUpdate = true;
            this._isDirty = false;
            // A non-empty field list means only some columns are loaded, so Save refuses without
            // forceSave. For example, fields = [Views] gives a read-only record, while fields =
            // null or an empty list loads the whole row and leaves it editable.
            this._isReadOnly = (fields != null && fields.Count > 0);
            this._connectionString = this.ConnectionString;
            this._nullDictionary = new Dictionary<DAO.Channel_stats.Fields, Boolean> {
                {DAO.Channel_stats.Fields.Id, true},
                {DAO.Channel_stats.Fields.Id_channel, true},
                {DAO.Channel_stats.Fields.Day, true},
                {DAO.Channel_stats.Fields.Views, true},
                {DAO.Channel_stats.Fields.Subs, true},
                {DAO.Channel_stats.Fields.Likes, true},
                {DAO.Channel_stats.Fields.Dislikes, true},
                {DAO.Channel_stats.Fields.Status, true},
                {DAO.Channel_stats.Fields.Money, true},
            };
            this._internalNameDictionary = new Dictionary<DAO.Channel_stats.Fields, String> {
                {DAO.Channel_stats.Fields.Id, LayerGenPrimaryKey},
                {DAO.Channel_stats.Fields.Id_channel, "id_channel"},
                {DAO.Channel_stats.Fields.Day, "day"},
                {DAO.Channel_stats.Fields.Views, "views"},
                {DAO.Channel_stats.Fields.Subs, "subs"},
                {DAO.Channel_stats.Fields.Likes, "likes"},
                {DAO.Channel_stats.Fields.Dislikes, "dislikes"},
                {DAO.Channel_stats.Fields.Status, "status"},
                {DAO.Channel_stats.Fields.Money, "money"},
            };
            // Get builds the SELECT from the field list, and columns that were not selected end up
            // flagged null.
            this.Get(id, fields);
            this._oldPrimaryKeyValue = this._id;
        }
        
        // This constructor is for pre-loading the data
        protected Channel_stats(DataRow dr)
        {
            // _concurrency must be assigned before Fill runs, because Fill decides from it whether
            // to take the concurrency snapshot.
            this._concurrency = DAO.Channel_stats.ConcurrencyOptions.Ignore;
            this._isUpdate = true;
            this._isReadOnly = false;
            this._connectionString = this.ConnectionString;
            this._nullDictionary = new Dictionary<DAO.Channel_stats.Fields, Boolean> {
                {DAO.Channel_stats.Fields.Id, true},
                {DAO.Channel_stats.Fields.Id_channel, true},
                {DAO.Channel_stats.Fields.Day, true},
                {DAO.Channel_stats.Fields.Views, true},
                {DAO.Channel_stats.Fields.Subs, true},
                {DAO.Channel_stats.Fields.Likes, true},
                {DAO.Channel_stats.Fields.Dislikes, true},
                {DAO.Channel_stats.Fields.Status, true},
                {DAO.Channel_stats.Fields.Money, true},
            };
            this._internalNameDictionary = new Dictionary<DAO.Channel_stats.Fields, String> {
                {DAO.Channel_stats.Fields.Id, LayerGenPrimaryKey},
                {DAO.Channel_stats.Fields.Id_channel, "id_channel"},
                {DAO.Channel_stats.Fields.Day, "day"},
                {DAO.Channel_stats.Fields.Views, "views"},
                {DAO.Channel_stats.Fields.Subs, "subs"},
                {DAO.Channel_stats.Fields.Likes, "likes"},
                {DAO.Channel_stats.Fields.Dislikes, "dislikes"},
                {DAO.Channel_stats.Fields.Status, "status"},
                {DAO.Channel_stats.Fields.Money, "money"},
            };
            // Fill may set _isReadOnly to true when the row's table lacks a column, overriding the
            // false assigned above.
            this.Fill(dr);
            // Fill runs the setters and SetNull, both of which set _isDirty, so the flag is
            // cleared here. Otherwise Save would rewrite the row that was just read.
            this._isDirty = false;
            this._oldPrimaryKeyValue = this._id;
        }
        
        // This constructor is for add when we have a Concurrency field
        protected Channel_stats(DAO.Channel_stats.ConcurrencyOptions concurrency)
        {
            // No snapshot exists yet when adding with concurrency. The first one is taken after
            // Save inserts the row.
            this._concurrency = concurrency;
            this._isUpdate = false;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = this.ConnectionString;
            this._nullDictionary = new Dictionary<DAO.Channel_stats.Fields, Boolean> {
                {DAO.Channel_stats.Fields.Id, true},
                {DAO.Channel_stats.Fields.Id_channel, true},
                {DAO.Channel_stats.Fields.Day, true},
                {DAO.Channel_stats.Fields.Views, true},
                {DAO.Channel_stats.Fields.Subs, true},
                {DAO.Channel_stats.Fields.Likes, true},
                {DAO.Channel_stats.Fields.Dislikes, true},
                {DAO.Channel_stats.Fields.Status, true},
                {DAO.Channel_stats.Fields.Money, true},
            };
            this._internalNameDictionary = new Dictionary<DAO.Channel_stats.Fields, String> {
                {DAO.Channel_stats.Fields.Id, LayerGenPrimaryKey},
                {DAO.Channel_stats.Fields.Id_channel, "id_channel"},
                {DAO.Channel_stats.Fields.Day, "day"},
                {DAO.Channel_stats.Fields.Views, "views"},
                {DAO.Channel_stats.Fields.Subs, "subs"},
                {DAO.Channel_stats.Fields.Likes, "likes"},
                {DAO.Channel_stats.Fields.Dislikes, "dislikes"},
                {DAO.Channel_stats.Fields.Status, "status"},
                {DAO.Channel_stats.Fields.Money, "money"},
            };
            this._oldPrimaryKeyValue = this._id;
        }
        
        // This constructor is for update and delete when we have a Concurrency field and a Primary Key
        protected Channel_stats(Int64 id, DAO.Channel_stats.ConcurrencyOptions concurrency)
        {
            // Concurrency is assigned before Get, so Get takes the snapshot after loading when the
            // option is not Ignore.
            this._concurrency = concurrency;
            this._isUpdate = true;
            this._isDirty = false;
            this._isReadOnly = false;
            this._connectionString = this.ConnectionString;
            this._nullDictionary = new Dictionary<DAO.Channel_stats.Fields, Boolean> {
                {DAO.Channel_stats.Fields.Id, true},
                {DAO.Channel_stats.Fields.Id_channel, true},
                {DAO.Channel_stats.Fields.Day, true},
                {DAO.Channel_stats.Fields.Views, true},
                {DAO.Channel_stats.Fields.Subs, true},
                {DAO.Channel_stats.Fields.Likes, true},
                {DAO.Channel_stats.Fields.Dislikes, true},
                {DAO.Channel_stats.Fields.Status, true},
                {DAO.Channel_stats.Fields.Money, true},
            };
            this._internalNameDictionary = new Dictionary<DAO.Channel_stats.Fields, String> {
                {DAO.Channel_stats.Fields.Id, LayerGenPrimaryKey},
                {DAO.Channel_stats.Fields.Id_channel, "id_channel"},
                {DAO.Channel_stats.Fields.Day, "day"},
                {DAO.Channel_stats.Fields.Views, "views"},
                {DAO.Channel_stats.Fields.Subs, "subs"},
                {DAO.Channel_stats.Fields.Likes, "likes"},
                {DAO.Channel_stats.Fields.Dislikes, "dislikes"},
                {DAO.Channel_stats.Fields.Status, "status"},
                {DAO.Channel_stats.Fields.Money, "money"},
            };
            this.Get(id);
            this._oldPrimaryKeyValue = this._id;
        }

        // This constructor is for update when we have a Concurrency field and a Primary Key and partial fields
        protected Channel_stats(Int64 id, List<DAO.Channel_stats.Fields> fields, DAO.Channel_stats.ConcurrencyOptions concurrency)
        {
            this._concurrency = concurrency;
            this._isUpdate = true;
            this._isDirty = false;
            // Same read-only rule as the partial constructor without concurrency: only a non-empty
            // list makes the record read-only.
            this._isReadOnly = (fields != null && fields.Count > 0);
            this._connectionString = this.ConnectionString;
            this._nullDictionary = new Dictionary<DAO.Channel_stats.Fields, Boolean> {
                {DAO.Channel_stats.Fields.Id, true},
                {DAO.Channel_stats.Fields.Id_channel, true},
                {DAO.Channel_stats.Fields.Day, true},
                {DAO.Channel_stats.Fields.Views, true},
                {DAO.Channel_stats.Fields.Subs, true},
                {DAO.Channel_stats.Fields.Likes, true},
                {DAO.Channel_stats.Fields.Dislikes, true},
                {DAO.Channel_stats.Fields.Status, true},
                {DAO.Channel_stats.Fields.Money, true},
            };
            this._internalNameDictionary = new Dictionary<DAO.Channel_stats.Fields, String> {
                {DAO.Channel_stats.Fields.Id, LayerGenPrimaryKey},
                {DAO.Channel_stats.Fields.Id_channel, "id_channel"},
                {DAO.Channel_stats.Fields.Day, "day"},
                {DAO.Channel_stats.Fields.Views, "views"},
                {DAO.Channel_stats.Fields.Subs, "subs"},
                {DAO.Channel_stats.Fields.Likes, "likes"},
                {DAO.Channel_stats.Fields.Dislikes, "dislikes"},
                {DAO.Channel_stats.Fields.Status, "status"},
                {DAO.Channel_stats.Fields.Money, "money"},
            };
            this.Get(id, fields);
            this._oldPrimaryKeyValue = this._id;
        }
        
        // This constructor is for pre-loading the data when we have a Concurrency field
        protected Channel_stats(DataRow dr, DAO.Channel_stats.ConcurrencyOptions concurrency)
        {
            // As in the other DataRow constructor, concurrency is set first so that Fill's
            // snapshot decision uses it.
            this._concurrency = concurrency;
            this._isUpdate = true;
            this._isReadOnly = false;
            this._connectionString = this.ConnectionString;
            this._nullDictionary = new Dictionary<DAO.Channel_stats.Fields, Boolean> {
                {DAO.Channel_stats.Fields.Id, true},
                {DAO.Channel_stats.Fields.Id_channel, true},
                {DAO.Channel_stats.Fields.Day, true},
                {DAO.Channel_stats.Fields.Views, true},
                {DAO.Channel_stats.Fields.Subs, true},
                {DAO.Channel_stats.Fields.Likes, true},
                {DAO.Channel_stats.Fields.Dislikes, true},
                {DAO.Channel_stats.Fields.Status, true},
                {DAO.Channel_stats.Fields.Money, true},
            };
            this._internalNameDictionary = new Dictionary<DAO.Channel_stats.Fields, String> {
                {DAO.Channel_stats.Fields.Id, LayerGenPrimaryKey},
                {DAO.Channel_stats.Fields.Id_channel, "id_channel"},
                {DAO.Channel_stats.Fields.Day, "day"},
                {DAO.Channel_stats.Fields.Views, "views"},
                {DAO.Channel_stats.Fields.Subs, "subs"},
                {DAO.Channel_stats.Fields.Likes, "likes"},
                {DAO.Channel_stats.Fields.Dislikes, "dislikes"},
                {DAO.Channel_stats.Fields.Status, "status"},
                {DAO.Channel_stats.Fields.Money, "money"},
            };
            this.Fill(dr);
            this._isDirty = false;
            this._oldPrimaryKeyValue = this._id;
        }

        /// <summary>
        /// The setter is protected and, unlike the other setters, does not clear the Id null flag.
        /// Fill and Get clear that flag themselves after assigning.
        /// </summary>
        public virtual Int64 Id
        {
            get
            {
                return this._id;
            }
            protected set
            {
                this._id = value;
                this._isDirty = true;
            }
        }
        public virtual Int64 Id_channel
        {
            get
            {
                return this._id_channel;
            }
            // Each public setter stores the value, marks the record dirty and clears the field's
            // null flag, so the next Save writes this value instead of NULL.
            set
            {
                this._id_channel = value;
                this._isDirty = true;
                this.UnsetNull(DAO.Channel_stats.Fields.Id_channel);
            }
        }
        public virtual Int64 Day
        {
            get
            {
                return this._day;
            }
            set
            {
                this._day = value;
                this._isDirty = true;
                this.UnsetNull(DAO.Channel_stats.Fields.Day);
            }
        }
        public virtual Int64 Views
        {
            get
            {
                return this._views;
            }
            set
            {
                this._views = value;
                this._isDirty = true;
                this.UnsetNull(DAO.Channel_stats.Fields.Views);
            }
        }
        public virtual Int64 Subs
        {
            get
            {
                return this._subs;
            }
            set
            {
                this._subs = value;
                this._isDirty = true;
                this.UnsetNull(DAO.Channel_stats.Fields.Subs);
            }
        }
        public virtual Int64 Likes
        {
            get
            {
                return this._likes;
            }
            set
            {
                this._likes = value;
                this._isDirty = true;
                this.UnsetNull(DAO.Channel_stats.Fields.Likes);
            }
        }
        public virtual Int64 Dislikes
        {
            get
            {
                return this._dislikes;
            }
            set
            {
                this._dislikes = value;
                this._isDirty = true;
                this.UnsetNull(DAO.Channel_stats.Fields.Dislikes);
            }
        }
        /// <summary>
        /// Single: values pass through Convert.ToSingle on load, so a stored Double is narrowed to
        /// single precision, about seven significant digits.
        /// </summary>
        public virtual Single Status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
                this._isDirty = true;
                this.UnsetNull(DAO.Channel_stats.Fields.Status);
            }
        }
        public virtual Single Money
        {
            get
            {
                return this._money;
            }
            set
            {
                this._money = value;
                this._isDirty = true;
                this.UnsetNull(DAO.Channel_stats.Fields.Money);
            }
        }

        /// <summary>
        /// Loads each of the nine columns from a DataRow with the same pattern. A present column
        /// holding DBNull flags the field null, a present column with a value goes through the
        /// setter, and an absent column makes the record read-only. Callers clear _isDirty
        /// afterwards.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (this.HasField(this._internalNameDictionary[DAO.Channel_stats.Fields.Id], dr))
            {
                // DBNull.Value is a singleton, so reference equality detects a database NULL.
                if (dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Id]] == DBNull.Value)
                    this.SetNull(DAO.Channel_stats.Fields.Id);
                else
                {
                    // This is a direct unboxing cast, so the column must hold a boxed Int64 or the
                    // cast throws InvalidCastException. Status and Money use Convert.ToSingle
                    // instead, which accepts other numeric types.
                    this.Id = (Int64)dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Id]];
                    // The Id setter leaves the null flag alone, so the flag is cleared here.
                    this.UnsetNull(DAO.Channel_stats.Fields.Id);
                }
            }
            else
            {
                // A column absent from the table means the record is incomplete. Saving it would
                // write NULL over that column, so the record becomes read-only and the field is
                // flagged null.
                this._isReadOnly = true;
                this.SetNull(DAO.Channel_stats.Fields.Id);
            }
            if (this.HasField(this._internalNameDictionary[DAO.Channel_stats.Fields.Id_channel], dr))
            {
                if (dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Id_channel]] == DBNull.Value)
                    this.SetNull(DAO.Channel_stats.Fields.Id_channel);
                else
                {
                    this.Id_channel = (Int64)dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Id_channel]];
                    this.UnsetNull(DAO.Channel_stats.Fields.Id_channel);
                }
            }
            else
            {
                this._isReadOnly = true;
                this.SetNull(DAO.Channel_stats.Fields.Id_channel);
            }
            if (this.HasField(this._internalNameDictionary[DAO.Channel_stats.Fields.Day], dr))
            {
                if (dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Day]] == DBNull.Value)
                    this.SetNull(DAO.Channel_stats.Fields.Day);
                else
                {
                    this.Day = (Int64)dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Day]];
                    this.UnsetNull(DAO.Channel_stats.Fields.Day);
                }
            }
            else
            {
                this._isReadOnly = true;
                this.SetNull(DAO.Channel_stats.Fields.Day);
            }
            if (this.HasField(this._internalNameDictionary[DAO.Channel_stats.Fields.Views], dr))
            {
                if (dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Views]] == DBNull.Value)
                    this.SetNull(DAO.Channel_stats.Fields.Views);
                else
                {
                    this.Views = (Int64)dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Views]];
                    this.UnsetNull(DAO.Channel_stats.Fields.Views);
                }
            }
            else
            {
                this._isReadOnly = true;
                this.SetNull(DAO.Channel_stats.Fields.Views);
            }
            if (this.HasField(this._internalNameDictionary[DAO.Channel_stats.Fields.Subs], dr))
            {
                if (dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Subs]] == DBNull.Value)
                    this.SetNull(DAO.Channel_stats.Fields.Subs);
                else
                {
                    this.Subs = (Int64)dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Subs]];
                    this.UnsetNull(DAO.Channel_stats.Fields.Subs);
                }
            }
            else
            {
                this._isReadOnly = true;
                this.SetNull(DAO.Channel_stats.Fields.Subs);
            }
            if (this.HasField(this._internalNameDictionary[DAO.Channel_stats.Fields.Likes], dr))
            {
                if (dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Likes]] == DBNull.Value)
                    this.SetNull(DAO.Channel_stats.Fields.Likes);
                else
                {
                    this.Likes = (Int64)dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Likes]];
                    this.UnsetNull(DAO.Channel_stats.Fields.Likes);
                }
            }
            else
            {
                this._isReadOnly = true;
                this.SetNull(DAO.Channel_stats.Fields.Likes);
            }
            if (this.HasField(this._internalNameDictionary[DAO.Channel_stats.Fields.Dislikes], dr))
            {
                if (dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Dislikes]] == DBNull.Value)
                    this.SetNull(DAO.Channel_stats.Fields.Dislikes);
                else
                {
                    this.Dislikes = (Int64)dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Dislikes]];
                    this.UnsetNull(DAO.Channel_stats.Fields.Dislikes);
                }
            }
            else
            {
                this._isReadOnly = true;
                this.SetNull(DAO.Channel_stats.Fields.Dislikes);
            }
            if (this.HasField(this._internalNameDictionary[DAO.Channel_stats.Fields.Status], dr))
            {
                if (dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Status]] == DBNull.Value)
                    this.SetNull(DAO.Channel_stats.Fields.Status);
                else
                {
                    // Convert.ToSingle accepts a boxed Double or another numeric value. For
                    // example, 2.5 stored as REAL becomes 2.5f.
                    this.Status = Convert.ToSingle(dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Status]]);
                    this.UnsetNull(DAO.Channel_stats.Fields.Status);
                }
            }
            else
            {
                this._isReadOnly = true;
                this.SetNull(DAO.Channel_stats.Fields.Status);
            }
            if (this.HasField(this._internalNameDictionary[DAO.Channel_stats.Fields.Money], dr))
            {
                if (dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Money]] == DBNull.Value)
                    this.SetNull(DAO.Channel_stats.Fields.Money);
                else
                {
                    this.Money = Convert.ToSingle(dr[this._internalNameDictionary[DAO.Channel_stats.Fields.Money]]);
                    this.UnsetNull(DAO.Channel_stats.Fields.Money);
                }
            }
            else
            {
                this._isReadOnly = true;
                this.SetNull(DAO.Channel_stats.Fields.Money);
            }
            // The snapshot is taken after all nine fields are assigned, so it captures the values
            // as loaded.
            if (this._concurrency != DAO.Channel_stats.ConcurrencyOptions.Ignore)
                this._concurrencyArray = this.GetSerializedObject(this);
        }

        /// <summary>
        /// Scans the reader's column names one by one with ordinal, case-sensitive string
        /// comparison. Get calls it before GetOrdinal so that a column left out of a partial SELECT
        /// is treated as null.
        /// </summary>
        protected Boolean HasField(String fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// DataRow variant: asks the row's table whether the column exists.
        /// </summary>
        protected Boolean HasField(String fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }
        
        /// <summary>
        /// Builds the SELECT and reads the row into the fields through the setters. It then clears
        /// _isDirty and takes the concurrency snapshot if that is enabled. Any exception inside,
        /// including the not-found one, is rethrown wrapped with the SQL text.
        /// </summary>
        protected void Get(Int64 id, List<DAO.Channel_stats.Fields> fields)
        {
            // A partial list always starts with [id], because the read loop takes
            // reader[LayerGenPrimaryKey] unconditionally. Example: fields [Views, Likes] gives
            // "[id],[views],[likes]," and TrimEnd then removes the last comma.
            String fieldQuery = "[id],";
            if (fields == null || fields.Count == 0)
                fieldQuery = "*";
            else
            {
                foreach(DAO.Channel_stats.Fields field in fields)
                    fieldQuery += "[" + this._internalNameDictionary[field] + "],";
                fieldQuery = fieldQuery.TrimEnd(',');
            }
            // The id is a number concatenated into the text. For example, id 42 gives SELECT *
            // FROM [channel_stats] WHERE id=42.
            String SQL = "SELECT " + fieldQuery + " FROM [channel_stats] WHERE id=" + id;
            
            // The shared connection is fetched but not disposed here; only the command is scoped
            // by using.
            SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = SQL;
                command.Connection = conn;
                try
                {
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        
                        // HasRows is checked before reading, so a missing id raises
                        // RowNotFoundException. Because the check sits inside the try, the caller
                        // sees that exception as the inner exception of the wrapping Exception.
                        if (!reader.HasRows)
                            throw new DAO.RowNotFoundException("channel_stats: Could not find row with id of " + id);
                        // Each row read overwrites all fields, so if several rows came back the
                        // last one would win.
                        while (reader.Read())
                        {
                            this.Id = (Int64)reader[LayerGenPrimaryKey];
                            this.UnsetNull(DAO.Channel_stats.Fields.Id);
                            // HasField is tested first because GetOrdinal cannot find a column
                            // that is not in the SELECT. A column left out of a partial load is
                            // flagged null just like a database NULL.
                            if (!this.HasField("id_channel", reader) || reader.IsDBNull(reader.GetOrdinal("id_channel")))
                                this.SetNull(DAO.Channel_stats.Fields.Id_channel);
                            else
                            {
                                this.Id_channel = (Int64)reader["id_channel"];
                                this.UnsetNull(DAO.Channel_stats.Fields.Id_channel);
                            }
                            if (!this.HasField("day", reader) || reader.IsDBNull(reader.GetOrdinal("day")))
                                this.SetNull(DAO.Channel_stats.Fields.Day);
                            else
                            {
                                this.Day = (Int64)reader["day"];
                                this.UnsetNull(DAO.Channel_stats.Fields.Day);
                            }
                            if (!this.HasField("views", reader) || reader.IsDBNull(reader.GetOrdinal("views")))
                                this.SetNull(DAO.Channel_stats.Fields.Views);
                            else
                            {
                                this.Views = (Int64)reader["views"];
                                this.UnsetNull(DAO.Channel_stats.Fields.Views);
                            }
                            if (!this.HasField("subs", reader) || reader.IsDBNull(reader.GetOrdinal("subs")))
                                this.SetNull(DAO.Channel_stats.Fields.Subs);
                            else
                            {
                                this.Subs = (Int64)reader["subs"];
                                this.UnsetNull(DAO.Channel_stats.Fields.Subs);
                            }
                            if (!this.HasField("likes", reader) || reader.IsDBNull(reader.GetOrdinal("likes")))
                                this.SetNull(DAO.Channel_stats.Fields.Likes);
                            else
                            {
                                this.Likes = (Int64)reader["likes"];
                                this.UnsetNull(DAO.Channel_stats.Fields.Likes);
                            }
                            if (!this.HasField("dislikes", reader) || reader.IsDBNull(reader.GetOrdinal("dislikes")))
                                this.SetNull(DAO.Channel_stats.Fields.Dislikes);
                            else
                            {
                                this.Dislikes = (Int64)reader["dislikes"];
                                this.UnsetNull(DAO.Channel_stats.Fields.Dislikes);
                            }
                            if (!this.HasField("status", reader) || reader.IsDBNull(reader.GetOrdinal("status")))
                                this.SetNull(DAO.Channel_stats.Fields.Status);
                            else
                            {
                                // Converted as in Fill, so a boxed Double from a REAL column is
                                // accepted.
                                this.Status = Convert.ToSingle(reader["status"]);
                                this.UnsetNull(DAO.Channel_stats.Fields.Status);
                            }
                            if (!this.HasField("money", reader) || reader.IsDBNull(reader.GetOrdinal("money")))
                                this.SetNull(DAO.Channel_stats.Fields.Money);
                            else
                            {
                                this.Money = Convert.ToSingle(reader["money"]);
                                this.UnsetNull(DAO.Channel_stats.Fields.Money);
                            }
                        }
                        // The setters and SetNull above marked the record dirty. Clearing the flag
                        // here makes Save a no-op for a just-loaded record.
                        this._isDirty = false;
                        if (this._concurrency != DAO.Channel_stats.ConcurrencyOptions.Ignore)
                            this._concurrencyArray = this.GetSerializedObject(this);
                    }
                }
                catch (Exception e)
                {
                    // Wraps every failure, putting the command text in the message and keeping the
                    // original exception as InnerException.
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
        }
        
        /// <summary>
        /// Full load: passes null so that Get selects all columns.
        /// </summary>
        private void Get(Int64 id)
        {
            this.Get(id, null);
        }

        /// <summary>
        /// Private and leaves _isDirty alone; the setters mark the record dirty themselves before
        /// calling it.
        /// </summary>
        private void UnsetNull(DAO.Channel_stats.Fields field)
        {
            this._nullDictionary[field] = false;
        }
        
        /// <summary>
        /// Marks the record dirty so the change is saved. A null field is stored as database
        /// NULL.
        /// </summary>
        public void SetNull(DAO.Channel_stats.Fields field)
        {
            this._isDirty = true;
            this._nullDictionary[field] = true;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for any Fields value that is not one
        /// of the nine keys the constructors add.
        /// </summary>
        public Boolean IsNull(DAO.Channel_stats.Fields field)
        {
            return this._nullDictionary[field];
        }
        
        /// <summary>
        /// Flags the eight data fields null but leaves their backing values and the Id flag
        /// unchanged, so the getters still return the deleted row's numbers. The old key is set to
        /// the current _id.
        /// </summary>
        private void ResetToDefault()
        {
            this._nullDictionary[DAO.Channel_stats.Fields.Id_channel] = true;
            this._nullDictionary[DAO.Channel_stats.Fields.Day] = true;
            this._nullDictionary[DAO.Channel_stats.Fields.Views] = true;
            this._nullDictionary[DAO.Channel_stats.Fields.Subs] = true;
            this._nullDictionary[DAO.Channel_stats.Fields.Likes] = true;
            this._nullDictionary[DAO.Channel_stats.Fields.Dislikes] = true;
            this._nullDictionary[DAO.Channel_stats.Fields.Status] = true;
            this._nullDictionary[DAO.Channel_stats.Fields.Money] = true;
            this._oldPrimaryKeyValue = this._id;
        }

        /// <summary>
        /// After the row is deleted, the record switches to insert mode and is clean. Save does
        /// nothing until a field is set, and then inserts a new row with NULL for every field
        /// still flagged null.
        /// </summary>
        public void Delete()
        {
            // Targets the current _id rather than _oldPrimaryKeyValue. The id is concatenated into
            // the text as a number.
            String SQL = "DELETE FROM [channel_stats] WHERE [id]=" + this._id;
            
            SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                command.CommandText = SQL;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // If the DELETE fails, the exception is rethrown before the state changes
                    // below, so the record keeps its mode and dirty flag.
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
            // The reset and the switch to insert mode run only after the DELETE succeeded.
            this.ResetToDefault();
            this._isDirty = false;
            this._isUpdate = false;
        }
        
        /// <summary>
        /// Unforced save: a partially loaded, dirty record throws ReadOnlyException.
        /// </summary>
        public void Save()
        {
            this.Save(false);
        }

        /// <summary>
        /// Returns without touching the database when nothing is dirty. A partially loaded record
        /// throws unless forceSave is true. A forced save of a partial load writes NULL to every
        /// column that was not loaded, because those fields carry the null flag.
        /// </summary>
        public void Save(Boolean forceSave)
        {
            // The dirty check comes first, so a clean read-only record returns silently instead of
            // throwing.
            if (!this._isDirty)
                return;
            if (this._isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("channel_stats is in a read-only state because only partial fields have been loaded!");
            
            // Insert path, taken by new records and by records that were deleted.
            if (!this._isUpdate)
            {
                SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
                using (SqliteCommand command = new SqliteCommand())
                {
                    try
                    {
                        command.Connection = conn;
                        command.CommandType = CommandType.Text;
                        // Two statements run in one command. ExecuteScalar yields the value from
                        // the trailing SELECT last_insert_rowid(), which SQLite reports for the
                        // row just inserted on this connection.
                        command.CommandText = "INSERT INTO [channel_stats] ([day],[dislikes],[id_channel],[likes],[money],[status],[subs],[views]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8); SELECT last_insert_rowid();";
                        // Parameters @val1..@val8 follow the alphabetical column order of the
                        // column list. A field flagged null is written as database NULL. For
                        // example, a new record with only Views = 10 set inserts day=NULL,
                        // dislikes=NULL, ..., views=10.
                        command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Day) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = this._day });
                        command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Dislikes) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = this._dislikes });
                        command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Id_channel) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = this._id_channel });
                        command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Likes) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = this._likes });
                        command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Money) ? new SqliteParameter("@val5", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Single) { Value = this._money });
                        command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Status) ? new SqliteParameter("@val6", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Single) { Value = this._status });
                        command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Subs) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = this._subs });
                        command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Views) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = this._views });
                        // The cast below requires the scalar to be a boxed Int64.
                        Object result = command.ExecuteScalar();
                        // Assigned to the field rather than through the Id setter, so the record
                        // stays clean. The new rowid also becomes the old key for later updates.
                        this._id = (Int64)result;
                        this._oldPrimaryKeyValue = this._id;
                        this._isUpdate = true;
                        this._isDirty = false;
                        // The snapshot comes from a fresh DAO.Channel_stats loaded by the new id,
                        // so it holds the values as read back from the database rather than the
                        // in-memory ones.
                        if (this._concurrency != DAO.Channel_stats.ConcurrencyOptions.Ignore)
                            this._concurrencyArray = this.GetSerializedObject(new DAO.Channel_stats(this._id));
                    }
                    catch (Exception e)
                    {
                        // Only an error whose message contains "is full" goes to the disk-full
                        // handler. In that case the state updates above were skipped, so the
                        // record stays dirty and in insert mode.
                        if (e.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else
                            throw new Exception("SQL: " + command.CommandText, e);
                    }
                }        
            }
            else
            {
                // Update path: every column is written from the current fields, not only the
                // changed ones, and flagged fields are sent as NULL.
                SqliteConnection conn = DAO.SingletonConnection.getConnection(this._connectionString);
                using (SqliteCommand command = new SqliteCommand())
                {
                    command.Connection = conn;
                    command.CommandType = CommandType.Text;
                    command.CommandText = "UPDATE [channel_stats] SET [day]=@val1,[dislikes]=@val2,[id_channel]=@val3,[likes]=@val4,[money]=@val5,[status]=@val6,[subs]=@val7,[views]=@val8 WHERE id=@val9";
                    command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Day) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = this._day });
                    command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Dislikes) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = this._dislikes });
                    command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Id_channel) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = this._id_channel });
                    command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Likes) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = this._likes });
                    command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Money) ? new SqliteParameter("@val5", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Single) { Value = this._money });
                    command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Status) ? new SqliteParameter("@val6", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Single) { Value = this._status });
                    command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Subs) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = this._subs });
                    command.Parameters.Add(IsNull(DAO.Channel_stats.Fields.Views) ? new SqliteParameter("@val8", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.Int64) { Value = this._views });
                    // @val9 carries the key the row was loaded or last saved with, which the WHERE
                    // clause matches.
                    command.Parameters.AddWithValue("@val9", _oldPrimaryKeyValue);
                    
                    // The out-of-sync check runs before the try, so OutOfSyncException reaches the
                    // caller unwrapped and nothing is written. The record stays dirty.
                    if (this._concurrency != DAO.Channel_stats.ConcurrencyOptions.Ignore)
                    {
                        // IsDataEqual reloads the row by the current Id and compares it byte by
                        // byte with the snapshot. Any difference in any column, such as views
                        // changed from 10 to 11 by another writer, stops the update.
                        if (!this.IsDataEqual())
                            throw new DAO.OutOfSyncException("channel_stats: Row is out of sync with database! Changes not written to database!");
                    }
                    try
                    {
                        command.ExecuteNonQuery();
                        this._oldPrimaryKeyValue = this._id;    // Handle updates to the primary key
                        this._isUpdate = true;
                        this._isDirty = false;
                        if (this._concurrency != DAO.Channel_stats.ConcurrencyOptions.Ignore)
                            this._concurrencyArray = this.GetSerializedObject(new DAO.Channel_stats(this._id));
                    }
                    catch (Exception e)
                    {
                        // Same disk-full routing as the insert path. The state updates above are
                        // skipped, so the record remains dirty.
                        if (e.Message.Contains("is full"))
                            SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else
                            throw new Exception("SQL: " + command.CommandText, e);
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads the whole table through GetBySqlStatement with no parameters.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [channel_stats]");
        }
        
        internal static DataTable GetBySqlStatement(String sql, params object[] sqlParams)        
        {
            Int32 i = 0;
            Int32 j = 1;  // Start at 1 since 1 is "0"
            Dictionary<String,String> stringDictionary = new Dictionary<String, String>();
            foreach (Object param in sqlParams)
            {
                // Every replacement param/field is replaced in the sql with {i}. This syntax is a convenience for calling the method and is specific to this method.
                // This method will replace all strings with SQL safe variables
                if (param is string)
                {
                    // The quoted form is replaced first, so the surrounding quotes are dropped and
                    // the parameter does not end up inside a string literal.
                    sql = sql.Replace("'{" + i + "}'", "@val" + j);
                    sql = sql.Replace("{" + i + "}", "@val" + j);
                    stringDictionary.Add("@val" + j, (String)param);
                    j++;
                }
                else
                {
                    // IFormattable values use the invariant culture, so 1.5f is written as 1.5
                    // whatever the current culture; other types use ToString().
                    sql = sql.Replace("{" + i + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                i++;
            }       
            
            // The method is static, so it reads the connection string directly rather than from an
            // instance.
            SqliteConnection conn = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                // Only string values are bound, and their names match the @valN text substituted
                // above.
                foreach (KeyValuePair<String,String> kvp in stringDictionary)
                    command.Parameters.AddWithValue(kvp.Key, kvp.Value);
                try
                {
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (DataSet dataSet = new DataSet())
                        {
                            adapter.SelectCommand = command;
                            // The adapter runs the SELECT and fills the DataSet, and the first
                            // result table is returned.
                            adapter.Fill(dataSet);
                            if (dataSet.Tables.Count > 0)
                                return dataSet.Tables[0];
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
            // Reached when the statement produced no result table.
            return null;
        }

        /// <summary>
        /// Concatenates the nine values read through cls's properties in a fixed order. With 8
        /// bytes per Int64 and 4 per Single the result is 7*8 + 2*4 = 64 bytes: id at 0, id_channel
        /// at 8, day at 16, views at 24, subs at 32, likes at 40, dislikes at 48, status at 56 and
        /// money at 60. Null flags are not included, only the backing values.
        /// </summary>
        private Byte[] GetSerializedObject(Channel_stats cls)
        {
            Byte[] id = cls.ObjectToByteArray(cls.Id);
            Byte[] id_channel = cls.ObjectToByteArray(cls.Id_channel);
            Byte[] day = cls.ObjectToByteArray(cls.Day);
            Byte[] views = cls.ObjectToByteArray(cls.Views);
            Byte[] subs = cls.ObjectToByteArray(cls.Subs);
            Byte[] likes = cls.ObjectToByteArray(cls.Likes);
            Byte[] dislikes = cls.ObjectToByteArray(cls.Dislikes);
            Byte[] status = cls.ObjectToByteArray(cls.Status);
            Byte[] money = cls.ObjectToByteArray(cls.Money);
            // Each offset is the sum of the lengths before it, so the order of the copies must
            // match the order of the sums.
            Byte[] result = new Byte[id.Length + id_channel.Length + day.Length + views.Length + subs.Length + likes.Length + dislikes.Length + status.Length + money.Length];
            Array.Copy(id, 0, result, 0, id.Length);
            Array.Copy(id_channel, 0, result, id.Length, id_channel.Length);
            Array.Copy(day, 0, result, id.Length + id_channel.Length, day.Length);
            Array.Copy(views, 0, result, id.Length + id_channel.Length + day.Length, views.Length);
            Array.Copy(subs, 0, result, id.Length + id_channel.Length + day.Length + views.Length, subs.Length);
            Array.Copy(likes, 0, result, id.Length + id_channel.Length + day.Length + views.Length + subs.Length, likes.Length);
            Array.Copy(dislikes, 0, result, id.Length + id_channel.Length + day.Length + views.Length + subs.Length + likes.Length, dislikes.Length);
            Array.Copy(status, 0, result, id.Length + id_channel.Length + day.Length + views.Length + subs.Length + likes.Length + dislikes.Length, status.Length);
            Array.Copy(money, 0, result, id.Length + id_channel.Length + day.Length + views.Length + subs.Length + likes.Length + dislikes.Length + status.Length, money.Length);
            return result;
        }

        /// <summary>
        /// _concurrencyArray is read without a null check, so it must already have been set by a
        /// load or save with concurrency not Ignore. Loading the fresh copy throws if the row no
        /// longer exists.
        /// </summary>
        protected Boolean IsDataEqual()
        {
            DAO.Channel_stats cls = new DAO.Channel_stats(this.Id);
            Byte[] oldData = this._concurrencyArray;
            Byte[] newData = this.GetSerializedObject(cls);
            // A length mismatch returns false at once. With fixed-size values both arrays are 64
            // bytes, so the loop decides.
            if (oldData.Length != newData.Length)
                return false;
            // Stops at the first differing byte.
            for (int i = 0; i < oldData.Length; i++)
            {
                if (oldData[i] != newData[i])
                    return false; 
            }  
            return true;
        }
            
        /// <summary>
        /// Int64 gives 8 bytes and Single 4, in the machine's byte order. Null gives an empty
        /// array, and any other type gives the UTF-8 bytes of its ToString.
        /// </summary>
        private Byte[] ObjectToByteArray(Object obj)
        {
            if(obj == null)
                return new Byte[0];
            if (obj is Int64)
                return BitConverter.GetBytes((Int64)obj);
            if (obj is Single)
                return BitConverter.GetBytes((Single)obj);
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
    }
}
