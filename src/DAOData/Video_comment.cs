/*
 * Maps one row of the SQLite table video_comment onto an object that can load, insert, update and
 * delete that row. Each column has a backing field plus a flag in a per-object null dictionary;
 * setters mark the object dirty and keep the flag in step, and Save turns every flagged column
 * into SQL NULL. A constructor either starts a new row, so Save inserts and then reads back the id
 * SQLite assigned, or loads one through Get or Fill, so Save updates the row by the id remembered
 * at load time. When the concurrency option is not the enum's zero value, a byte snapshot of the
 * loaded values is kept, and Save compares it with a fresh copy of the row before it writes. The
 * static GetAll and GetBySqlStatement return rows as a DataTable rather than as objects, and such
 * rows can be passed to the DataRow constructors.
 */
using DAO;
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Fields = DAO.Video_comment.Fields;
using ConcurrencyOptions = DAO.Video_comment.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// The class is abstract, so instances come from a subclass; DAO.Video_comment is the type this
    /// code builds by id when it needs a fresh copy of a row. The attribute only marks the type for
    /// serialization, while the concurrency snapshot is assembled by hand with BinaryWriter.
    /// </summary>
    [Serializable]
    public abstract class Video_comment
    {
        /// <summary>
        /// Holds the row id. It is 0 on a new object until Save's insert replaces it with the value
        /// returned by last_insert_rowid.
        /// </summary>
        private long _id;

        /// <summary>
        /// The backing fields hold only values; whether a column counts as NULL lives separately in
        /// _nullDictionary, so a field can hold text while its column is still flagged null.
        /// </summary>
        private string _comment;

        private string _param1;

        private string _param2;

        private string _param3;

        /// <summary>
        /// For the long columns, 0 is both the default and a real value, so only IsNull can tell a
        /// stored 0 from a NULL column.
        /// </summary>
        private long _id_user;

        private long _id_savegame;

        private long _id_video;

        private long _karma;

        private long _is_interest;

        private string _extra_info;

        /// <summary>
        /// Set by every setter and by SetNull, and cleared after a load, a successful insert or
        /// update, and Delete. Save returns at once while it is false.
        /// </summary>
        private bool _isDirty;

        /// <summary>
        /// The initializer runs before each constructor body, and every constructor copies the
        /// result into _connectionString, which Get, Delete and Save use.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        private readonly string _connectionString;

        /// <summary>
        /// Chooses Save's path: false means INSERT, true means UPDATE by _oldPrimaryKeyValue. Every
        /// constructor that loads a row sets it true, a successful insert sets it true, and Delete
        /// sets it back to false.
        /// </summary>
        protected bool _isUpdate;

        /// <summary>
        /// Becomes true after a partial load, either from a non-empty field list or from a DataRow
        /// whose table lacks a column. Save then throws unless it is called with forceSave.
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// The bytes GetSerializedObject produced after the last load or save while concurrency is
        /// on; IsDataEqual compares a fresh snapshot of the stored row against it.
        /// </summary>
        private byte[] _concurrencyArray;

        /// <summary>
        /// Fixed by the constructor. Every check in this class tests only whether it differs from
        /// the enum's zero value.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;

        protected const string LayerGenTableName = "video_comment";

        protected const string LayerGenTableNameDelimited = "[video_comment]";

        private const string LayerGenFieldNames = "[comment],[extra_info],[id_savegame],[id_user],[id_video],[is_interest],[karma],[param1],[param2],[param3]";

        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10";

        /// <summary>
        /// The key column that Get, Delete and Save's UPDATE filter on.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// One entry per column, all true at construction; true means the column is NULL. Save
        /// reads it for each parameter, so a column never assigned is written as NULL.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;

        /// <summary>
        /// Maps each Fields value to its column name. Get builds its column list from it, and Fill
        /// looks up DataRow columns with it.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;

        /// <summary>
        /// The id the row had when it was loaded or last saved. The UPDATE's WHERE clause uses this
        /// value rather than the Id property.
        /// </summary>
        private long _oldPrimaryKeyValue;

        /// <summary>
        /// The setter is protected, so only subclasses and the loading code here assign it. It
        /// marks the object dirty but leaves the Id null flag alone; Fill and Get clear that flag
        /// themselves.
        /// </summary>
        public virtual long Id
        {
            get
            {
                return _id;
            }
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }

        /// <summary>
        /// Assigning null flags the column as null, and Save then stores NULL. Any non-null
        /// value, including "", clears the flag.
        /// </summary>
        public virtual string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                _comment = value;
                _isDirty = true;
                if (value == null)
                {
                    SetNull(Fields.Comment);
                }
                else
                {
                    UnsetNull(Fields.Comment);
                }
            }
        }

        /// <summary>
        /// Param1, Param2, Param3 and Extra_info follow the same rule as Comment: null flags the
        /// column, and any other value, "" included, clears the flag.
        /// </summary>
        public virtual string Param1
        {
            get
            {
                return _param1;
            }
            set
            {
                _param1 = value;
                _isDirty = true;
                if (value == null)
                {
                    SetNull(Fields.Param1);
                }
                else
                {
                    UnsetNull(Fields.Param1);
                }
            }
        }

        public virtual string Param2
        {
            get
            {
                return _param2;
            }
            set
            {
                _param2 = value;
                _isDirty = true;
                if (value == null)
                {
                    SetNull(Fields.Param2);
                }
                else
                {
                    UnsetNull(Fields.Param2);
                }
            }
        }

        public virtual string Param3
        {
            get
            {
                return _param3;
            }
            set
            {
                _param3 = value;
                _isDirty = true;
                if (value == null)
                {
                    SetNull(Fields.Param3);
                }
                else
                {
                    UnsetNull(Fields.Param3);
                }
            }
        }

        /// <summary>
        /// A long cannot be null, so assigning always clears the null flag. SetNull is the only way
        /// to flag it again, and a null-flagged number is saved as NULL.
        /// </summary>
        public virtual long Id_user
        {
            get
            {
                return _id_user;
            }
            set
            {
                _id_user = value;
                _isDirty = true;
                UnsetNull(Fields.Id_user);
            }
        }

        /// <summary>
        /// Id_savegame, Id_video, Karma and Is_interest follow Id_user's rule, so assigning 0
        /// stores 0 and never NULL.
        /// </summary>
        public virtual long Id_savegame
        {
            get
            {
                return _id_savegame;
            }
            set
            {
                _id_savegame = value;
                _isDirty = true;
                UnsetNull(Fields.Id_savegame);
            }
        }

        public virtual long Id_video
        {
            get
            {
                return _id_video;
            }
            set
            {
                _id_video = value;
                _isDirty = true;
                UnsetNull(Fields.Id_video);
            }
        }

        public virtual long Karma
        {
            get
            {
                return _karma;
            }
            set
            {
                _karma = value;
                _isDirty = true;
                UnsetNull(Fields.Karma);
            }
        }

        public virtual long Is_interest
        {
            get
            {
                return _is_interest;
            }
            set
            {
                _is_interest = value;
                _isDirty = true;
                UnsetNull(Fields.Is_interest);
            }
        }

        public virtual string Extra_info
        {
            get
            {
                return _extra_info;
            }
            set
            {
                _extra_info = value;
                _isDirty = true;
                if (value == null)
                {
                    SetNull(Fields.Extra_info);
                }
                else
                {
                    UnsetNull(Fields.Extra_info);
                }
            }
        }

        /// <summary>
        /// Starts a new, unsaved row with every column flagged null. For example, setting only
        /// Karma to 3 and calling Save inserts karma 3 and NULL in the other nine columns.
        /// Concurrency is Ignore, so no snapshot is ever taken.
        /// </summary>
        protected Video_comment()
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, value: true);
            _nullDictionary.Add(Fields.Comment, value: true);
            _nullDictionary.Add(Fields.Param1, value: true);
            _nullDictionary.Add(Fields.Param2, value: true);
            _nullDictionary.Add(Fields.Param3, value: true);
            _nullDictionary.Add(Fields.Id_user, value: true);
            _nullDictionary.Add(Fields.Id_savegame, value: true);
            _nullDictionary.Add(Fields.Id_video, value: true);
            _nullDictionary.Add(Fields.Karma, value: true);
            _nullDictionary.Add(Fields.Is_interest, value: true);
            _nullDictionary.Add(Fields.Extra_info, value: true);
            // These names must match the table's columns exactly, because Get's HasField compares
            // them with == against the names the reader reports.
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, "id");
            _internalNameDictionary.Add(Fields.Comment, "comment");
            _internalNameDictionary.Add(Fields.Param1, "param1");
            _internalNameDictionary.Add(Fields.Param2, "param2");
            _internalNameDictionary.Add(Fields.Param3, "param3");
            _internalNameDictionary.Add(Fields.Id_user, "id_user");
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Id_video, "id_video");
            _internalNameDictionary.Add(Fields.Karma, "karma");
            _internalNameDictionary.Add(Fields.Is_interest, "is_interest");
            _internalNameDictionary.Add(Fields.Extra_info, "extra_info");
            // _id is still 0 here, so the old key stays 0 until the first insert sets both values.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the whole row for id through Get; a missing row surfaces as an exception wrapped
        /// with the SQL text. Get leaves the object clean, so Save does nothing until a setter
        /// runs.
        /// </summary>
        protected Video_comment(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, value: true);
            _nullDictionary.Add(Fields.Comment, value: true);
            _nullDictionary.Add(Fields.Param1, value: true);
            _nullDictionary.Add(Fields.Param2, value: true);
            _nullDictionary.Add(Fields.Param3, value: true);
            _nullDictionary.Add(Fields.Id_user, value: true);
            _nullDictionary.Add(Fields.Id_savegame, value: true);
            _nullDictionary.Add(Fields.Id_video, value: true);
            _nullDictionary.Add(Fields.Karma, value: true);
            _nullDictionary.Add(Fields.Is_interest, value: true);
            _nullDictionary.Add(Fields.Extra_info, value: true);
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, "id");
            _internalNameDictionary.Add(Fields.Comment, "comment");
            _internalNameDictionary.Add(Fields.Param1, "param1");
            _internalNameDictionary.Add(Fields.Param2, "param2");
            _internalNameDictionary.Add(Fields.Param3, "param3");
            _internalNameDictionary.Add(Fields.Id_user, "id_user");
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Id_video, "id_video");
            _internalNameDictionary.Add(Fields.Karma, "karma");
            _internalNameDictionary.Add(Fields.Is_interest, "is_interest");
            _internalNameDictionary.Add(Fields.Extra_info, "extra_info");
            // Get has to come after both dictionaries are filled, because it reads column names
            // from _internalNameDictionary and its setters write into _nullDictionary.
            Get(id);
            // Remembers the loaded id so that a later UPDATE targets this row.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed columns plus id. A non-empty list makes the object read-only; a
        /// null or empty list loads every column and leaves it writable. For example, a list of
        /// just Karma selects [id],[karma], and the other nine columns stay flagged null.
        /// </summary>
        protected Video_comment(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, value: true);
            _nullDictionary.Add(Fields.Comment, value: true);
            _nullDictionary.Add(Fields.Param1, value: true);
            _nullDictionary.Add(Fields.Param2, value: true);
            _nullDictionary.Add(Fields.Param3, value: true);
            _nullDictionary.Add(Fields.Id_user, value: true);
            _nullDictionary.Add(Fields.Id_savegame, value: true);
            _nullDictionary.Add(Fields.Id_video, value: true);
            _nullDictionary.Add(Fields.Karma, value: true);
            _nullDictionary.Add(Fields.Is_interest, value: true);
            _nullDictionary.Add(Fields.Extra_info, value: true);
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, "id");
            _internalNameDictionary.Add(Fields.Comment, "comment");
            _internalNameDictionary.Add(Fields.Param1, "param1");
            _internalNameDictionary.Add(Fields.Param2, "param2");
            _internalNameDictionary.Add(Fields.Param3, "param3");
            _internalNameDictionary.Add(Fields.Id_user, "id_user");
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Id_video, "id_video");
            _internalNameDictionary.Add(Fields.Karma, "karma");
            _internalNameDictionary.Add(Fields.Is_interest, "is_interest");
            _internalNameDictionary.Add(Fields.Extra_info, "extra_info");
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds the object from a DataRow, such as one from GetBySqlStatement, with no query of
        /// its own. _isDirty is not set before Fill because Fill's setters set it anyway, and the
        /// line after Fill clears it.
        /// </summary>
        protected Video_comment(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, value: true);
            _nullDictionary.Add(Fields.Comment, value: true);
            _nullDictionary.Add(Fields.Param1, value: true);
            _nullDictionary.Add(Fields.Param2, value: true);
            _nullDictionary.Add(Fields.Param3, value: true);
            _nullDictionary.Add(Fields.Id_user, value: true);
            _nullDictionary.Add(Fields.Id_savegame, value: true);
            _nullDictionary.Add(Fields.Id_video, value: true);
            _nullDictionary.Add(Fields.Karma, value: true);
            _nullDictionary.Add(Fields.Is_interest, value: true);
            _nullDictionary.Add(Fields.Extra_info, value: true);
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, "id");
            _internalNameDictionary.Add(Fields.Comment, "comment");
            _internalNameDictionary.Add(Fields.Param1, "param1");
            _internalNameDictionary.Add(Fields.Param2, "param2");
            _internalNameDictionary.Add(Fields.Param3, "param3");
            _internalNameDictionary.Add(Fields.Id_user, "id_user");
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Id_video, "id_video");
            _internalNameDictionary.Add(Fields.Karma, "karma");
            _internalNameDictionary.Add(Fields.Is_interest, "is_interest");
            _internalNameDictionary.Add(Fields.Extra_info, "extra_info");
            // Fill sets _isReadOnly when the row's table lacks any of the eleven columns, so a row
            // from a narrow SELECT cannot be saved without forceSave.
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// A new row like the parameterless constructor, but it keeps the given concurrency option.
        /// No snapshot exists until the first successful insert takes one.
        /// </summary>
        protected Video_comment(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, value: true);
            _nullDictionary.Add(Fields.Comment, value: true);
            _nullDictionary.Add(Fields.Param1, value: true);
            _nullDictionary.Add(Fields.Param2, value: true);
            _nullDictionary.Add(Fields.Param3, value: true);
            _nullDictionary.Add(Fields.Id_user, value: true);
            _nullDictionary.Add(Fields.Id_savegame, value: true);
            _nullDictionary.Add(Fields.Id_video, value: true);
            _nullDictionary.Add(Fields.Karma, value: true);
            _nullDictionary.Add(Fields.Is_interest, value: true);
            _nullDictionary.Add(Fields.Extra_info, value: true);
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, "id");
            _internalNameDictionary.Add(Fields.Comment, "comment");
            _internalNameDictionary.Add(Fields.Param1, "param1");
            _internalNameDictionary.Add(Fields.Param2, "param2");
            _internalNameDictionary.Add(Fields.Param3, "param3");
            _internalNameDictionary.Add(Fields.Id_user, "id_user");
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Id_video, "id_video");
            _internalNameDictionary.Add(Fields.Karma, "karma");
            _internalNameDictionary.Add(Fields.Is_interest, "is_interest");
            _internalNameDictionary.Add(Fields.Extra_info, "extra_info");
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads the whole row as the id-only constructor does; with concurrency on, Get takes the
        /// snapshot once every column has been read.
        /// </summary>
        protected Video_comment(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, value: true);
            _nullDictionary.Add(Fields.Comment, value: true);
            _nullDictionary.Add(Fields.Param1, value: true);
            _nullDictionary.Add(Fields.Param2, value: true);
            _nullDictionary.Add(Fields.Param3, value: true);
            _nullDictionary.Add(Fields.Id_user, value: true);
            _nullDictionary.Add(Fields.Id_savegame, value: true);
            _nullDictionary.Add(Fields.Id_video, value: true);
            _nullDictionary.Add(Fields.Karma, value: true);
            _nullDictionary.Add(Fields.Is_interest, value: true);
            _nullDictionary.Add(Fields.Extra_info, value: true);
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, "id");
            _internalNameDictionary.Add(Fields.Comment, "comment");
            _internalNameDictionary.Add(Fields.Param1, "param1");
            _internalNameDictionary.Add(Fields.Param2, "param2");
            _internalNameDictionary.Add(Fields.Param3, "param3");
            _internalNameDictionary.Add(Fields.Id_user, "id_user");
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Id_video, "id_video");
            _internalNameDictionary.Add(Fields.Karma, "karma");
            _internalNameDictionary.Add(Fields.Is_interest, "is_interest");
            _internalNameDictionary.Add(Fields.Extra_info, "extra_info");
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// A partial load that also keeps a concurrency option. With concurrency on, the snapshot
        /// taken in Get covers the partly loaded object.
        /// </summary>
        protected Video_comment(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, value: true);
            _nullDictionary.Add(Fields.Comment, value: true);
            _nullDictionary.Add(Fields.Param1, value: true);
            _nullDictionary.Add(Fields.Param2, value: true);
            _nullDictionary.Add(Fields.Param3, value: true);
            _nullDictionary.Add(Fields.Id_user, value: true);
            _nullDictionary.Add(Fields.Id_savegame, value: true);
            _nullDictionary.Add(Fields.Id_video, value: true);
            _nullDictionary.Add(Fields.Karma, value: true);
            _nullDictionary.Add(Fields.Is_interest, value: true);
            _nullDictionary.Add(Fields.Extra_info, value: true);
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, "id");
            _internalNameDictionary.Add(Fields.Comment, "comment");
            _internalNameDictionary.Add(Fields.Param1, "param1");
            _internalNameDictionary.Add(Fields.Param2, "param2");
            _internalNameDictionary.Add(Fields.Param3, "param3");
            _internalNameDictionary.Add(Fields.Id_user, "id_user");
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Id_video, "id_video");
            _internalNameDictionary.Add(Fields.Karma, "karma");
            _internalNameDictionary.Add(Fields.Is_interest, "is_interest");
            _internalNameDictionary.Add(Fields.Extra_info, "extra_info");
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds from a DataRow as the plain DataRow constructor does; with concurrency on, Fill
        /// takes the snapshot at its end.
        /// </summary>
        protected Video_comment(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            _nullDictionary = new Dictionary<Fields, bool>();
            _nullDictionary.Add(Fields.Id, value: true);
            _nullDictionary.Add(Fields.Comment, value: true);
            _nullDictionary.Add(Fields.Param1, value: true);
            _nullDictionary.Add(Fields.Param2, value: true);
            _nullDictionary.Add(Fields.Param3, value: true);
            _nullDictionary.Add(Fields.Id_user, value: true);
            _nullDictionary.Add(Fields.Id_savegame, value: true);
            _nullDictionary.Add(Fields.Id_video, value: true);
            _nullDictionary.Add(Fields.Karma, value: true);
            _nullDictionary.Add(Fields.Is_interest, value: true);
            _nullDictionary.Add(Fields.Extra_info, value: true);
            _internalNameDictionary = new Dictionary<Fields, string>();
            _internalNameDictionary.Add(Fields.Id, "id");
            _internalNameDictionary.Add(Fields.Comment, "comment");
            _internalNameDictionary.Add(Fields.Param1, "param1");
            _internalNameDictionary.Add(Fields.Param2, "param2");
            _internalNameDictionary.Add(Fields.Param3, "param3");
            _internalNameDictionary.Add(Fields.Id_user, "id_user");
            _internalNameDictionary.Add(Fields.Id_savegame, "id_savegame");
            _internalNameDictionary.Add(Fields.Id_video, "id_video");
            _internalNameDictionary.Add(Fields.Karma, "karma");
            _internalNameDictionary.Add(Fields.Is_interest, "is_interest");
            _internalNameDictionary.Add(Fields.Extra_info, "extra_info");
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Copies each column of a DataRow into the object, with three outcomes per column: a value
        /// goes through the setter and clears the flag, DBNull flags the column null and leaves the
        /// field as it was, and a missing column flags it null and makes the object read-only. The
        /// casts require boxed Int64 and string values; an Int32 value, for example, throws
        /// InvalidCastException.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] != DBNull.Value)
                {
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
                else
                {
                    // The field keeps its earlier value, which is the type default on a newly
                    // built object; only the flag records NULL.
                    SetNull(Fields.Id);
                }
            }
            else
            {
                // A missing column means the object cannot know that column's stored value, so it
                // blocks ordinary saves.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Comment], dr))
            {
                if (dr[_internalNameDictionary[Fields.Comment]] != DBNull.Value)
                {
                    Comment = (string)dr[_internalNameDictionary[Fields.Comment]];
                    UnsetNull(Fields.Comment);
                }
                else
                {
                    SetNull(Fields.Comment);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Comment);
            }
            if (HasField(_internalNameDictionary[Fields.Param1], dr))
            {
                if (dr[_internalNameDictionary[Fields.Param1]] != DBNull.Value)
                {
                    Param1 = (string)dr[_internalNameDictionary[Fields.Param1]];
                    UnsetNull(Fields.Param1);
                }
                else
                {
                    SetNull(Fields.Param1);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Param1);
            }
            if (HasField(_internalNameDictionary[Fields.Param2], dr))
            {
                if (dr[_internalNameDictionary[Fields.Param2]] != DBNull.Value)
                {
                    Param2 = (string)dr[_internalNameDictionary[Fields.Param2]];
                    UnsetNull(Fields.Param2);
                }
                else
                {
                    SetNull(Fields.Param2);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Param2);
            }
            if (HasField(_internalNameDictionary[Fields.Param3], dr))
            {
                if (dr[_internalNameDictionary[Fields.Param3]] != DBNull.Value)
                {
                    Param3 = (string)dr[_internalNameDictionary[Fields.Param3]];
                    UnsetNull(Fields.Param3);
                }
                else
                {
                    SetNull(Fields.Param3);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Param3);
            }
            if (HasField(_internalNameDictionary[Fields.Id_user], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_user]] != DBNull.Value)
                {
                    Id_user = (long)dr[_internalNameDictionary[Fields.Id_user]];
                    UnsetNull(Fields.Id_user);
                }
                else
                {
                    SetNull(Fields.Id_user);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_user);
            }
            if (HasField(_internalNameDictionary[Fields.Id_savegame], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_savegame]] != DBNull.Value)
                {
                    Id_savegame = (long)dr[_internalNameDictionary[Fields.Id_savegame]];
                    UnsetNull(Fields.Id_savegame);
                }
                else
                {
                    SetNull(Fields.Id_savegame);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_savegame);
            }
            if (HasField(_internalNameDictionary[Fields.Id_video], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_video]] != DBNull.Value)
                {
                    Id_video = (long)dr[_internalNameDictionary[Fields.Id_video]];
                    UnsetNull(Fields.Id_video);
                }
                else
                {
                    SetNull(Fields.Id_video);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_video);
            }
            if (HasField(_internalNameDictionary[Fields.Karma], dr))
            {
                if (dr[_internalNameDictionary[Fields.Karma]] != DBNull.Value)
                {
                    Karma = (long)dr[_internalNameDictionary[Fields.Karma]];
                    UnsetNull(Fields.Karma);
                }
                else
                {
                    SetNull(Fields.Karma);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Karma);
            }
            if (HasField(_internalNameDictionary[Fields.Is_interest], dr))
            {
                if (dr[_internalNameDictionary[Fields.Is_interest]] != DBNull.Value)
                {
                    Is_interest = (long)dr[_internalNameDictionary[Fields.Is_interest]];
                    UnsetNull(Fields.Is_interest);
                }
                else
                {
                    SetNull(Fields.Is_interest);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Is_interest);
            }
            if (HasField(_internalNameDictionary[Fields.Extra_info], dr))
            {
                if (dr[_internalNameDictionary[Fields.Extra_info]] != DBNull.Value)
                {
                    Extra_info = (string)dr[_internalNameDictionary[Fields.Extra_info]];
                    UnsetNull(Fields.Extra_info);
                }
                else
                {
                    SetNull(Fields.Extra_info);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Extra_info);
            }
            // The snapshot is taken only after all eleven columns are set, so it reflects the
            // whole loaded state.
            if (_concurrency != 0)
            {
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        /// <summary>
        /// Scans the reader's columns one by one with an exact, case-sensitive comparison. Get
        /// calls it once per column, so a SELECT * of eleven columns costs up to eleven comparisons
        /// for each check.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Asks the row's DataTable whether it has the column, through
        /// DataColumnCollection.Contains.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Reads one row by id into this object. The column list comes from fields; for example,
        /// Comment and Karma give "SELECT [id],[comment],[karma] FROM [video_comment] WHERE id=7".
        /// Columns not selected end up flagged null.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            // [id] always comes first, because the loop below reads sqliteDataReader["id"] without
            // first checking that the column exists.
            string text = "[id],";
            if (fields == null || fields.Count == 0)
            {
                // A null or empty list selects every column, which is how Get(id) loads a full
                // row.
                text = "*";
            }
            else
            {
                foreach (Fields field in fields)
                {
                    // A Fields value listed twice adds its column twice; the reader then has two
                    // columns of that name.
                    text = text + "[" + _internalNameDictionary[field] + "],";
                }
                // Drops the trailing comma; for example "[id],[karma]," becomes "[id],[karma]".
                text = text.TrimEnd(',');
            }
            // The id is a long, so it goes into the text as a plain number rather than as a
            // parameter.
            string cmdText = "SELECT " + text + " FROM [video_comment] WHERE id=" + id;
            // The connection comes from SingletonConnection; only the command is disposed in this
            // method.
            SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand sqliteCommand = new SqliteCommand())
            {
                sqliteCommand.CommandType = CommandType.Text;
                sqliteCommand.CommandText = cmdText;
                sqliteCommand.Connection = connection;
                try
                {
                    using (SqliteDataReader sqliteDataReader = sqliteCommand.ExecuteReader())
                    {
                        // This exception is raised inside the try, so the catch below wraps it,
                        // and callers receive an Exception whose InnerException is the
                        // RowNotFoundException.
                        if (!sqliteDataReader.HasRows)
                        {
                            throw new RowNotFoundException("video_comment: Could not find row with id of " + id);
                        }
                        // If more than one row matched, the values of the last row read would win.
                        while (sqliteDataReader.Read())
                        {
                            // The loaded values go through the property setters, so the dirty flag
                            // is cleared once the row has been read.
                            Id = (long)sqliteDataReader["id"];
                            UnsetNull(Fields.Id);
                            // HasField runs first, and || stops there, so GetOrdinal is never
                            // asked for a column the partial SELECT left out, which would throw.
                            if (!HasField("comment", sqliteDataReader) || sqliteDataReader.IsDBNull(sqliteDataReader.GetOrdinal("comment")))
                            {
                                SetNull(Fields.Comment);
                            }
                            else
                            {
                                Comment = (string)sqliteDataReader["comment"];
                                UnsetNull(Fields.Comment);
                            }
                            if (!HasField("param1", sqliteDataReader) || sqliteDataReader.IsDBNull(sqliteDataReader.GetOrdinal("param1")))
                            {
                                SetNull(Fields.Param1);
                            }
                            else
                            {
                                Param1 = (string)sqliteDataReader["param1"];
                                UnsetNull(Fields.Param1);
                            }
                            if (!HasField("param2", sqliteDataReader) || sqliteDataReader.IsDBNull(sqliteDataReader.GetOrdinal("param2")))
                            {
                                SetNull(Fields.Param2);
                            }
                            else
                            {
                                Param2 = (string)sqliteDataReader["param2"];
                                UnsetNull(Fields.Param2);
                            }
                            if (!HasField("param3", sqliteDataReader) || sqliteDataReader.IsDBNull(sqliteDataReader.GetOrdinal("param3")))
                            {
                                SetNull(Fields.Param3);
                            }
                            else
                            {
                                Param3 = (string)sqliteDataReader["param3"];
                                UnsetNull(Fields.Param3);
                            }
                            if (!HasField("id_user", sqliteDataReader) || sqliteDataReader.IsDBNull(sqliteDataReader.GetOrdinal("id_user")))
                            {
                                SetNull(Fields.Id_user);
                            }
                            else
                            {
                                Id_user = (long)sqliteDataReader["id_user"];
                                UnsetNull(Fields.Id_user);
                            }
                            if (!HasField("id_savegame", sqliteDataReader) || sqliteDataReader.IsDBNull(sqliteDataReader.GetOrdinal("id_savegame")))
                            {
                                SetNull(Fields.Id_savegame);
                            }
                            else
                            {
                                Id_savegame = (long)sqliteDataReader["id_savegame"];
                                UnsetNull(Fields.Id_savegame);
                            }
                            if (!HasField("id_video", sqliteDataReader) || sqliteDataReader.IsDBNull(sqliteDataReader.GetOrdinal("id_video")))
                            {
                                SetNull(Fields.Id_video);
                            }
                            else
                            {
                                Id_video = (long)sqliteDataReader["id_video"];
                                UnsetNull(Fields.Id_video);
                            }
                            if (!HasField("karma", sqliteDataReader) || sqliteDataReader.IsDBNull(sqliteDataReader.GetOrdinal("karma")))
                            {
                                SetNull(Fields.Karma);
                            }
                            else
                            {
                                Karma = (long)sqliteDataReader["karma"];
                                UnsetNull(Fields.Karma);
                            }
                            if (!HasField("is_interest", sqliteDataReader) || sqliteDataReader.IsDBNull(sqliteDataReader.GetOrdinal("is_interest")))
                            {
                                SetNull(Fields.Is_interest);
                            }
                            else
                            {
                                Is_interest = (long)sqliteDataReader["is_interest"];
                                UnsetNull(Fields.Is_interest);
                            }
                            if (!HasField("extra_info", sqliteDataReader) || sqliteDataReader.IsDBNull(sqliteDataReader.GetOrdinal("extra_info")))
                            {
                                SetNull(Fields.Extra_info);
                            }
                            else
                            {
                                Extra_info = (string)sqliteDataReader["extra_info"];
                                UnsetNull(Fields.Extra_info);
                            }
                        }
                        // Cleared only after every setter in the loop has run, since each one set
                        // it to true.
                        _isDirty = false;
                        // The snapshot is taken after the dirty flag is cleared and reflects the
                        // state just loaded.
                        if (_concurrency != 0)
                        {
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Wraps every failure, including RowNotFoundException, with the SQL text,
                    // keeping the original as InnerException.
                    throw new Exception("SQL: " + sqliteCommand.CommandText, ex);
                }
            }
        }

        /// <summary>
        /// Passing null selects every column.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Unlike SetNull, this leaves _isDirty untouched; the setters mark the object dirty on
        /// their own.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// This is public so callers can clear a column explicitly. It marks the object dirty, and
        /// Save writes the column as NULL.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        /// <summary>
        /// Reads the flag kept in step by the setters, Fill, Get and SetNull. Every constructor
        /// adds a key for each of the eleven columns.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }

        /// <summary>
        /// Flags every column except Id as null and sets the old key to the current _id, which
        /// after Delete is the id of the row just removed.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Comment] = true;
            _nullDictionary[Fields.Param1] = true;
            _nullDictionary[Fields.Param2] = true;
            _nullDictionary[Fields.Param3] = true;
            _nullDictionary[Fields.Id_user] = true;
            _nullDictionary[Fields.Id_savegame] = true;
            _nullDictionary[Fields.Id_video] = true;
            _nullDictionary[Fields.Karma] = true;
            _nullDictionary[Fields.Is_interest] = true;
            _nullDictionary[Fields.Extra_info] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes the stored row with the current Id, then turns the object back into an unsaved
        /// new row. A later Save inserts a fresh row with a new id. The field values stay in
        /// memory, but every flag except Id's is reset to null, so that insert would write NULLs.
        /// </summary>
        public void Delete()
        {
            // The id is a long, so it is written straight into the text.
            string cmdText = "DELETE FROM [video_comment] WHERE [id]=" + _id;
            SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand sqliteCommand = new SqliteCommand())
            {
                sqliteCommand.Connection = connection;
                sqliteCommand.CommandType = CommandType.Text;
                sqliteCommand.CommandText = cmdText;
                try
                {
                    // If this throws, the wrapped exception leaves the method before
                    // ResetToDefault runs, so the object still describes the row and _isUpdate
                    // stays true.
                    sqliteCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + sqliteCommand.CommandText, ex);
                }
            }
            // The reset comes only after the DELETE succeeds, so a failed delete leaves the
            // object's state unchanged.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Same as Save(false), so a read-only object throws here.
        /// </summary>
        public void Save()
        {
            Save(forceSave: false);
        }

        /// <summary>
        /// Writes pending changes. Nothing happens when no setter or SetNull has run since the last
        /// load or save. A row loaded with only some columns is read-only: Save throws unless
        /// forceSave is true. A forced save writes every column, so columns that were never loaded
        /// go out as NULL.
        /// </summary>
        public void Save(bool forceSave)
        {
            // Checked first, so a clean object returns quietly even when it is read-only.
            if (!_isDirty)
            {
                return;
            }
            // A partial object that no setter or SetNull has touched never reaches this check.
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException("video_comment is in a read-only state because only partial fields have been loaded!");
            }
            // New objects, and objects after Delete, take the INSERT path.
            if (!_isUpdate)
            {
                SqliteConnection connection = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand sqliteCommand = new SqliteCommand())
                {
                    try
                    {
                        sqliteCommand.Connection = connection;
                        sqliteCommand.CommandType = CommandType.Text;
                        // Runs two statements; ExecuteScalar returns the first value of the first
                        // result, here the rowid SQLite gave to the insert on this connection.
                        // Parameter @val1 to @val10 follow the alphabetical column list.
                        sqliteCommand.CommandText = "INSERT INTO [video_comment] ([comment],[extra_info],[id_savegame],[id_user],[id_video],[is_interest],[karma],[param1],[param2],[param3]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10); SELECT last_insert_rowid();";
                        // A field flagged null is stored as SQL NULL, so a later reload reports
                        // these fields as null.
                        sqliteCommand.Parameters.Add(IsNull(Fields.Comment) ? new SqliteParameter("@val1", DbType.String)
                        {
                            Value = DBNull.Value
                        } : new SqliteParameter("@val1", DbType.String)
                        {
                            Value = _comment
                        });
                        sqliteCommand.Parameters.Add(IsNull(Fields.Extra_info) ? new SqliteParameter("@val2", DbType.String)
                        {
                            Value = DBNull.Value
                        } : new SqliteParameter("@val2", DbType.String)
                        {
                            Value = _extra_info
                        });
                        // Long columns use DbType.Int64 and text columns DbType.String; a flagged
                        // column sends DBNull.Value with the same type.
                        sqliteCommand.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64)
                        {
                            Value = DBNull.Value
                        } : new SqliteParameter("@val3", DbType.Int64)
                        {
                            Value = _id_savegame
                        });
                        sqliteCommand.Parameters.Add(IsNull(Fields.Id_user) ? new SqliteParameter("@val4", DbType.Int64)
                        {
                            Value = DBNull.Value
                        } : new SqliteParameter("@val4", DbType.Int64)
                        {
                            Value = _id_user
                        });
                        sqliteCommand.Parameters.Add(IsNull(Fields.Id_video) ? new SqliteParameter("@val5", DbType.Int64)
                        {
                            Value = DBNull.Value
                        } : new SqliteParameter("@val5", DbType.Int64)
                        {
                            Value = _id_video
                        });
                        sqliteCommand.Parameters.Add(IsNull(Fields.Is_interest) ? new SqliteParameter("@val6", DbType.Int64)
                        {
                            Value = DBNull.Value
                        } : new SqliteParameter("@val6", DbType.Int64)
                        {
                            Value = _is_interest
                        });
                        sqliteCommand.Parameters.Add(IsNull(Fields.Karma) ? new SqliteParameter("@val7", DbType.Int64)
                        {
                            Value = DBNull.Value
                        } : new SqliteParameter("@val7", DbType.Int64)
                        {
                            Value = _karma
                        });
                        sqliteCommand.Parameters.Add(IsNull(Fields.Param1) ? new SqliteParameter("@val8", DbType.String)
                        {
                            Value = DBNull.Value
                        } : new SqliteParameter("@val8", DbType.String)
                        {
                            Value = _param1
                        });
                        sqliteCommand.Parameters.Add(IsNull(Fields.Param2) ? new SqliteParameter("@val9", DbType.String)
                        {
                            Value = DBNull.Value
                        } : new SqliteParameter("@val9", DbType.String)
                        {
                            Value = _param2
                        });
                        sqliteCommand.Parameters.Add(IsNull(Fields.Param3) ? new SqliteParameter("@val10", DbType.String)
                        {
                            Value = DBNull.Value
                        } : new SqliteParameter("@val10", DbType.String)
                        {
                            Value = _param3
                        });
                        // SQLite returns the new rowid as a 64-bit integer, which the next line
                        // unboxes as long.
                        object value = sqliteCommand.ExecuteScalar();
                        // These four updates run only if ExecuteScalar succeeded. After them the
                        // object is clean and in update mode, so the next Save after a change
                        // issues an UPDATE for this id.
                        _id = (long)value;
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // The snapshot is retaken after a successful insert, so the first update
                        // compares against the row as stored.
                        if (_concurrency != 0)
                        {
                            // The snapshot is built from a new DAO.Video_comment created for the
                            // new id, rather than from this object.
                            _concurrencyArray = GetSerializedObject(new DAO.Video_comment(_id));
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure whose message contains "is full" goes to
                        // SqliteDatabase.HandleDiskFullException instead of being rethrown. The
                        // state changes above were skipped, so the object stays dirty and in
                        // insert mode, and a later Save tries the INSERT again.
                        if (ex.Message.Contains("is full"))
                        {
                            SqliteDatabase.HandleDiskFullException((SqliteException)(object)ex);
                        }
                        else
                        {
                            throw new Exception("SQL: " + sqliteCommand.CommandText, ex);
                        }
                    }
                }
                // Ends the insert path so it never falls through to the UPDATE below.
                return;
            }
            SqliteConnection connection2 = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand sqliteCommand2 = new SqliteCommand())
            {
                sqliteCommand2.Connection = connection2;
                sqliteCommand2.CommandType = CommandType.Text;
                // Every UPDATE writes all ten non-key columns, changed or not; id is only in the
                // WHERE clause.
                sqliteCommand2.CommandText = "UPDATE [video_comment] SET [comment]=@val1,[extra_info]=@val2,[id_savegame]=@val3,[id_user]=@val4,[id_video]=@val5,[is_interest]=@val6,[karma]=@val7,[param1]=@val8,[param2]=@val9,[param3]=@val10 WHERE id=@val11";
                sqliteCommand2.Parameters.Add(IsNull(Fields.Comment) ? new SqliteParameter("@val1", DbType.String)
                {
                    Value = DBNull.Value
                } : new SqliteParameter("@val1", DbType.String)
                {
                    Value = _comment
                });
                sqliteCommand2.Parameters.Add(IsNull(Fields.Extra_info) ? new SqliteParameter("@val2", DbType.String)
                {
                    Value = DBNull.Value
                } : new SqliteParameter("@val2", DbType.String)
                {
                    Value = _extra_info
                });
                sqliteCommand2.Parameters.Add(IsNull(Fields.Id_savegame) ? new SqliteParameter("@val3", DbType.Int64)
                {
                    Value = DBNull.Value
                } : new SqliteParameter("@val3", DbType.Int64)
                {
                    Value = _id_savegame
                });
                sqliteCommand2.Parameters.Add(IsNull(Fields.Id_user) ? new SqliteParameter("@val4", DbType.Int64)
                {
                    Value = DBNull.Value
                } : new SqliteParameter("@val4", DbType.Int64)
                {
                    Value = _id_user
                });
                sqliteCommand2.Parameters.Add(IsNull(Fields.Id_video) ? new SqliteParameter("@val5", DbType.Int64)
                {
                    Value = DBNull.Value
                } : new SqliteParameter("@val5", DbType.Int64)
                {
                    Value = _id_video
                });
                sqliteCommand2.Parameters.Add(IsNull(Fields.Is_interest) ? new SqliteParameter("@val6", DbType.Int64)
                {
                    Value = DBNull.Value
                } : new SqliteParameter("@val6", DbType.Int64)
                {
                    Value = _is_interest
                });
                sqliteCommand2.Parameters.Add(IsNull(Fields.Karma) ? new SqliteParameter("@val7", DbType.Int64)
                {
                    Value = DBNull.Value
                } : new SqliteParameter("@val7", DbType.Int64)
                {
                    Value = _karma
                });
                sqliteCommand2.Parameters.Add(IsNull(Fields.Param1) ? new SqliteParameter("@val8", DbType.String)
                {
                    Value = DBNull.Value
                } : new SqliteParameter("@val8", DbType.String)
                {
                    Value = _param1
                });
                sqliteCommand2.Parameters.Add(IsNull(Fields.Param2) ? new SqliteParameter("@val9", DbType.String)
                {
                    Value = DBNull.Value
                } : new SqliteParameter("@val9", DbType.String)
                {
                    Value = _param2
                });
                sqliteCommand2.Parameters.Add(IsNull(Fields.Param3) ? new SqliteParameter("@val10", DbType.String)
                {
                    Value = DBNull.Value
                } : new SqliteParameter("@val10", DbType.String)
                {
                    Value = _param3
                });
                // The WHERE value is the remembered key rather than the Id property.
                sqliteCommand2.Parameters.AddWithValue("@val11", _oldPrimaryKeyValue);
                // The check runs before the try, so an OutOfSyncException reaches the caller
                // unwrapped and nothing is written. IsDataEqual runs its own query, so each update
                // with concurrency on reads the row once before writing it.
                if (_concurrency != 0 && !IsDataEqual())
                {
                    throw new OutOfSyncException("video_comment: Row is out of sync with database! Changes not written to database!");
                }
                try
                {
                    sqliteCommand2.ExecuteNonQuery();
                    // After a successful write the remembered key follows _id, and the object
                    // becomes clean.
                    _oldPrimaryKeyValue = _id;
                    _isUpdate = true;
                    _isDirty = false;
                    // The snapshot is refreshed so that the next concurrency check compares
                    // against the row as stored.
                    if (_concurrency != 0)
                    {
                        // Refreshing the snapshot here keeps a second Save from comparing against
                        // data from before this write.
                        _concurrencyArray = GetSerializedObject(new DAO.Video_comment(_id));
                    }
                }
                catch (Exception ex2)
                {
                    // Same disk-full handling as the insert path; the object stays dirty, so a
                    // later Save retries the UPDATE.
                    if (ex2.Message.Contains("is full"))
                    {
                        SqliteDatabase.HandleDiskFullException((SqliteException)(object)ex2);
                    }
                    else
                    {
                        throw new Exception("SQL: " + sqliteCommand2.CommandText, ex2);
                    }
                }
            }
        }

        /// <summary>
        /// Returns every row with every column; each DataRow has all eleven columns, so a DataRow
        /// constructor fed from it stays writable.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [video_comment]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            // num is the placeholder index and counts every argument; num2 is the parameter number
            // and counts only strings, so for arguments 5, "a", "b" the strings become @val1 and
            // @val2.
            int num = 0;
            int num2 = 1;
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            foreach (object obj in sqlParams)
            {
                if (obj is string)
                {
                    // The quoted form is replaced first so that the quotes go away along with the
                    // placeholder; an unquoted {n} is then replaced as well.
                    sql = sql.Replace("'{" + num + "}'", "@val" + num2);
                    sql = sql.Replace("{" + num + "}", "@val" + num2);
                    dictionary.Add("@val" + num2, (string)obj);
                    num2++;
                }
                else
                {
                    // IFormattable values are written with the invariant culture, so 2.5 always
                    // becomes "2.5" whatever the machine's culture.
                    sql = sql.Replace("{" + num + "}", obj is IFormattable ? ((IFormattable)obj).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : obj.ToString());
                }
                num++;
            }
            // The method is static, so it cannot reach _connectionString and asks Universal for
            // the connection string itself.
            SqliteConnection connection = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand sqliteCommand = new SqliteCommand())
            {
                sqliteCommand.Connection = connection;
                sqliteCommand.CommandType = CommandType.Text;
                sqliteCommand.CommandText = sql;
                foreach (KeyValuePair<string, string> item in dictionary)
                {
                    // Every parameter is added as a string value through AddWithValue.
                    sqliteCommand.Parameters.AddWithValue(item.Key, item.Value);
                }
                try
                {
                    using (SqliteDataAdapter sqliteDataAdapter = new SqliteDataAdapter())
                    {
                        using (DataSet dataSet = new DataSet())
                        {
                            sqliteDataAdapter.SelectCommand = sqliteCommand;
                            // The adapter puts each result set into its own table; only the first
                            // table is returned.
                            sqliteDataAdapter.Fill(dataSet);
                            if (dataSet.Tables.Count > 0)
                            {
                                return dataSet.Tables[0];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("SQL: " + sqliteCommand.CommandText, ex);
                }
            }
            // Reached only when the statement produced no result table, for example a plain UPDATE
            // passed in as sql.
            return null;
        }

        /// <summary>
        /// Builds the concurrency snapshot by concatenating every column in a fixed order: Id,
        /// Comment, Param1, Param2, Param3, Id_user, Id_savegame, Id_video, Karma, Is_interest,
        /// Extra_info. Each long takes 8 bytes. Each string takes a length prefix plus its UTF-8
        /// bytes, and a null string takes one byte, as "". For example, Id 5 with Comment "hi"
        /// starts with 8 bytes for the id, then 1 prefix byte and 2 text bytes. Both the stored
        /// snapshot and the fresh copy are built here, so changing the order or encoding here
        /// changes both sides together.
        /// </summary>
        private byte[] GetSerializedObject(Video_comment cls)
        {
            byte[] array = ObjectToByteArray(cls.Id);
            byte[] array2 = ObjectToByteArray(cls.Comment);
            byte[] array3 = ObjectToByteArray(cls.Param1);
            byte[] array4 = ObjectToByteArray(cls.Param2);
            byte[] array5 = ObjectToByteArray(cls.Param3);
            byte[] array6 = ObjectToByteArray(cls.Id_user);
            byte[] array7 = ObjectToByteArray(cls.Id_savegame);
            byte[] array8 = ObjectToByteArray(cls.Id_video);
            byte[] array9 = ObjectToByteArray(cls.Karma);
            byte[] array10 = ObjectToByteArray(cls.Is_interest);
            byte[] array11 = ObjectToByteArray(cls.Extra_info);
            // The total length is the sum of the parts. For a new object with every long 0 and
            // every string null: six longs of 8 bytes plus five one-byte empty strings gives 48 +
            // 5 = 53 bytes.
            byte[] array12 = new byte[array.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length + array11.Length];
            // Each part starts at the sum of the lengths before it; Comment, for instance, always
            // starts at offset 8, after the id's 8 bytes.
            Array.Copy(array, 0, array12, 0, array.Length);
            Array.Copy(array2, 0, array12, array.Length, array2.Length);
            Array.Copy(array3, 0, array12, array.Length + array2.Length, array3.Length);
            Array.Copy(array4, 0, array12, array.Length + array2.Length + array3.Length, array4.Length);
            Array.Copy(array5, 0, array12, array.Length + array2.Length + array3.Length + array4.Length, array5.Length);
            Array.Copy(array6, 0, array12, array.Length + array2.Length + array3.Length + array4.Length + array5.Length, array6.Length);
            Array.Copy(array7, 0, array12, array.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length, array7.Length);
            Array.Copy(array8, 0, array12, array.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length, array8.Length);
            Array.Copy(array9, 0, array12, array.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length, array9.Length);
            Array.Copy(array10, 0, array12, array.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length, array10.Length);
            Array.Copy(array11, 0, array12, array.Length + array2.Length + array3.Length + array4.Length + array5.Length + array6.Length + array7.Length + array8.Length + array9.Length + array10.Length, array11.Length);
            return array12;
        }

        /// <summary>
        /// Compares the stored snapshot with one built from a new DAO.Video_comment created for the
        /// current Id. Any difference in any column, such as Karma 3 against 4, returns false and
        /// makes Save throw OutOfSyncException.
        /// </summary>
        protected bool IsDataEqual()
        {
            DAO.Video_comment video_comment = new DAO.Video_comment(Id);
            byte[] concurrencyArray = _concurrencyArray;
            byte[] serializedObject = GetSerializedObject(video_comment);
            // A length difference is checked first; for example, a comment of "ab" in one snapshot
            // and "abc" in the other already differ in length, so no bytes are compared.
            if (concurrencyArray.Length != serializedObject.Length)
            {
                return false;
            }
            // Equal lengths are then compared byte by byte, stopping at the first mismatch.
            for (int i = 0; i < concurrencyArray.Length; i++)
            {
                if (concurrencyArray[i] != serializedObject[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes a long as its 8 raw bytes through BinaryWriter. Any other object is written as
        /// its ToString text, with BinaryWriter's length prefix. A null object, such as a field
        /// loaded as NULL, is written as "", so null and "" give the same snapshot.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
            {
                obj = string.Empty;
            }
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (BinaryWriter binaryWriter = new BinaryWriter(memoryStream))
                {
                    // The test is on the boxed type, so only long values take the 8-byte path; any
                    // other type, an int included, goes through ToString.
                    if (obj is long)
                    {
                        binaryWriter.Write((long)obj);
                    }
                    else
                    {
                        // BinaryWriter writes the string as UTF-8 after a length prefix that grows
                        // with the byte count. A 200-byte string, for example, gets a 2-byte
                        // prefix, because lengths of 128 and over need a second prefix byte.
                        binaryWriter.Write(obj.ToString());
                    }
                    // Flush pushes any buffered bytes into the stream before ToArray copies its
                    // contents.
                    binaryWriter.Flush();
                    return memoryStream.ToArray();
                }
            }
        }
    }
}
