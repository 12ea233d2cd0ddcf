/*
 * Maps one row of the SQLite table video_type onto an object with one typed property per column,
 * plus per-field null flags, a dirty flag and an insert-or-update mode. Constructors load a row by
 * id through Get, or copy one from a DataRow through Fill; both go through the property setters
 * and then clear the dirty flag. Save turns the flags into an INSERT or UPDATE, writing NULL for
 * each flagged field, and Delete removes the row by id. With a concurrency option other than
 * Ignore, a byte snapshot of the loaded values is compared with a fresh read before each UPDATE.
 */
using System;
using Mono.Data.Sqlite;
using System.Data;
using System.Collections.Generic;
using DAO;
using Fields = DAO.Video_type.Fields;
using ConcurrencyOptions = DAO.Video_type.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Abstract base holding the column values and the bookkeeping that Save reads: _nullDictionary
    /// decides NULL versus value per column, _isDirty decides whether Save does anything, _isUpdate
    /// picks INSERT or UPDATE, _isReadOnly blocks a plain Save after a partial load, and
    /// _concurrencyArray holds the snapshot used by IsDataEqual. Field initializers, including
    /// ConnectionString, run before any constructor body, so every constructor can copy
    /// ConnectionString into _connectionString first.
    /// </summary>
    [Serializable]
    public abstract class Video_type
    {
        /// <summary>
        /// New unsaved record. Every field starts flagged null, so a Save before any setter is used
        /// inserts NULL for each field.
        /// </summary>
        protected Video_type()
        {
            _connectionString = ConnectionString;
            // _id is still 0 here, so the stored old key is 0; the INSERT path of Save never reads
            // it and replaces it with the new row id.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads every column of the row with this id; _isUpdate is true, so a later Save issues an
        /// UPDATE rather than an INSERT.
        /// </summary>
        protected Video_type(Int64 id)
        {
            _isUpdate = true;
            _connectionString = ConnectionString;
            // A missing row surfaces as an Exception whose message starts with "SQL: " and whose
            // inner exception is the RowNotFoundException, because Get throws that inside its own
            // try block.
            Get(id);
            // Taken after Get, so the UPDATE's WHERE clause targets the id that was actually
            // loaded.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed fields. With a non-empty list the record becomes read-only,
        /// because a full UPDATE would write NULL over every column that was not loaded.
        /// </summary>
        protected Video_type(Int64 id, List<Fields> fields)
        {
            _isUpdate = true;
            // Only a list with at least one entry locks the record: a null or empty list gives
            // false here, and Get then selects "*", so all columns are loaded.
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// The row may come from any query; each column it lacks makes Fill flag that field null
        /// and set _isReadOnly, so Save then needs forceSave.
        /// </summary>
        protected Video_type(DataRow dr)
        {
            _isUpdate = true;
            _connectionString = ConnectionString;
            Fill(dr);
            // Fill assigns through the setters, which set _isDirty; clearing it afterwards means
            // an unchanged copied row is not written back by Save.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// New, unsaved record that checks concurrency. It has no snapshot until the first
        /// successful INSERT, which reloads the row and stores one.
        /// </summary>
        protected Video_type(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _connectionString = ConnectionString;
            _oldPrimaryKeyValue = _id;
        }

        protected Video_type(Int64 id, ConcurrencyOptions concurrency)
        {
            // _concurrency must be assigned before Get, because Get takes the snapshot only when
            // the option is not Ignore; the field is readonly, so constructors are the only place
            // it can change.
            _concurrency = concurrency;
            _isUpdate = true;
            _connectionString = ConnectionString;
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        protected Video_type(Int64 id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            // Same ordering as the id-only concurrency constructor: the option is set first so
            // that Get, loading only the listed fields, stores a snapshot of them.
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        protected Video_type(DataRow dr, ConcurrencyOptions concurrency)
        {
            // Set before Fill, whose last step stores the snapshot when the option is not Ignore.
            _concurrency = concurrency;
            _isUpdate = true;
            _connectionString = ConnectionString;
            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// The setter is protected, so outside code cannot move a record to another key; reading
        /// ignores the null flag and returns 0 for a record that was never loaded or saved.
        /// </summary>
        public virtual Int64 Id
        {
            get { return _id; }
            protected set
            {
                _id = value;
                _isDirty = true;
            }
        }
        /// <summary>
        /// Unlike the Int64 columns, this is the only property whose setter can itself flag the
        /// field null.
        /// </summary>
        public virtual String Name
        {
            get { return _name; }
            set
            {
                _name = value;
                _isDirty = true;
                // A null name is stored as a null flag, and Save writes NULL for it.
                if (value != null)
                {
                    UnsetNull(Fields.Name);
                }
                else
                {
                    SetNull(Fields.Name);
                }
            }
        }
        /// <summary>
        /// Assigning any value, including 0, clears the null flag, so the value is written on the
        /// next Save. An Int64 cannot hold null, so only SetNull can make this column NULL again;
        /// the same holds for every Int64 column property below.
        /// </summary>
        public virtual Int64 Channel_type
        {
            get { return _channel_type; }
            set
            {
                _channel_type = value;
                _isDirty = true;
                UnsetNull(Fields.Channel_type);
            }
        }
        public virtual Int64 Max_videos_per_item
        {
            get { return _max_videos_per_item; }
            set
            {
                _max_videos_per_item = value;
                _isDirty = true;
                UnsetNull(Fields.Max_videos_per_item);
            }
        }
        public virtual Int64 Best_sound_set
        {
            get { return _best_sound_set; }
            set
            {
                _best_sound_set = value;
                _isDirty = true;
                UnsetNull(Fields.Best_sound_set);
            }
        }
        public virtual Int64 Best_background_music
        {
            get { return _best_background_music; }
            set
            {
                _best_background_music = value;
                _isDirty = true;
                UnsetNull(Fields.Best_background_music);
            }
        }
        public virtual Int64 Chroma_required
        {
            get { return _chroma_required; }
            set
            {
                _chroma_required = value;
                _isDirty = true;
                UnsetNull(Fields.Chroma_required);
            }
        }
        public virtual Int64 Requires_channel_item
        {
            get { return _requires_channel_item; }
            set
            {
                _requires_channel_item = value;
                _isDirty = true;
                UnsetNull(Fields.Requires_channel_item);
            }
        }
        public virtual Int64 Script
        {
            get { return _script; }
            set
            {
                _script = value;
                _isDirty = true;
                UnsetNull(Fields.Script);
            }
        }
        public virtual Int64 Acting
        {
            get { return _acting; }
            set
            {
                _acting = value;
                _isDirty = true;
                UnsetNull(Fields.Acting);
            }
        }
        public virtual Int64 Audio
        {
            get { return _audio; }
            set
            {
                _audio = value;
                _isDirty = true;
                UnsetNull(Fields.Audio);
            }
        }

        /// <summary>
        /// Last field in the snapshot built by GetSerializedObject, which walks the properties in
        /// declaration order, so its eight bytes end the array.
        /// </summary>
        public virtual Int64 Video
        {
            get { return _video; }
            set
            {
                _video = value;
                _isDirty = true;
                UnsetNull(Fields.Video);
            }
        }

        #region Methods and Functions
        /// <summary>
        /// Copies one DataRow into the fields, checking each column name from
        /// _internalNameDictionary in three cases. If the column is present with a value, it is
        /// cast and assigned; if present but DBNull, the field is flagged null and keeps its prior
        /// value; if absent, the field is flagged null and the record becomes read-only. Example: a
        /// row from "SELECT id, name FROM video_type" fills Id and Name, and flags the ten Int64
        /// columns null while setting _isReadOnly. The casts need the column types to be exactly
        /// Int64 and String, or an InvalidCastException is thrown.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                {
                    SetNull(Fields.Id);
                }
                else
                {
                    // Uses the protected Id setter, which flags the record dirty; both DataRow
                    // constructors clear that flag once Fill returns.
                    Id = (Int64)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // A row without the id column cannot identify the record for UPDATE or Delete, and
                // in this branch the record is also marked read-only.
                _isReadOnly = true;
                SetNull(Fields.Id); //because might get default compiler values which we don't want
            }
            if (HasField(_internalNameDictionary[Fields.Name], dr))
            {
                if (dr[_internalNameDictionary[Fields.Name]] == DBNull.Value)
                {
                    SetNull(Fields.Name);
                }
                else
                {
                    Name = (String)dr[_internalNameDictionary[Fields.Name]];
                    UnsetNull(Fields.Name);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Name); //because might get default compiler values which we don't want
            }
            if (HasField(_internalNameDictionary[Fields.Channel_type], dr))
            {
                if (dr[_internalNameDictionary[Fields.Channel_type]] == DBNull.Value)
                {
                    SetNull(Fields.Channel_type);
                }
                else
                {
                    Channel_type = (Int64)dr[_internalNameDictionary[Fields.Channel_type]];
                    UnsetNull(Fields.Channel_type);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Channel_type); //because might get default compiler values which we don't want
            }
            if (HasField(_internalNameDictionary[Fields.Max_videos_per_item], dr))
            {
                if (dr[_internalNameDictionary[Fields.Max_videos_per_item]] == DBNull.Value)
                {
                    SetNull(Fields.Max_videos_per_item);
                }
                else
                {
                    Max_videos_per_item = (Int64)dr[_internalNameDictionary[Fields.Max_videos_per_item]];
                    UnsetNull(Fields.Max_videos_per_item);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Max_videos_per_item); //because might get default compiler values which we don't want
            }
            if (HasField(_internalNameDictionary[Fields.Best_sound_set], dr))
            {
                if (dr[_internalNameDictionary[Fields.Best_sound_set]] == DBNull.Value)
                {
                    SetNull(Fields.Best_sound_set);
                }
                else
                {
                    Best_sound_set = (Int64)dr[_internalNameDictionary[Fields.Best_sound_set]];
                    UnsetNull(Fields.Best_sound_set);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Best_sound_set); //because might get default compiler values which we don't want
            }
            if (HasField(_internalNameDictionary[Fields.Best_background_music], dr))
            {
                if (dr[_internalNameDictionary[Fields.Best_background_music]] == DBNull.Value)
                {
                    SetNull(Fields.Best_background_music);
                }
                else
                {
                    Best_background_music = (Int64)dr[_internalNameDictionary[Fields.Best_background_music]];
                    UnsetNull(Fields.Best_background_music);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Best_background_music); //because might get default compiler values which we don't want
            }
            if (HasField(_internalNameDictionary[Fields.Chroma_required], dr))
            {
                if (dr[_internalNameDictionary[Fields.Chroma_required]] == DBNull.Value)
                {
                    SetNull(Fields.Chroma_required);
                }
                else
                {
                    Chroma_required = (Int64)dr[_internalNameDictionary[Fields.Chroma_required]];
                    UnsetNull(Fields.Chroma_required);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Chroma_required); //because might get default compiler values which we don't want
            }
            if (HasField(_internalNameDictionary[Fields.Requires_channel_item], dr))
            {
                if (dr[_internalNameDictionary[Fields.Requires_channel_item]] == DBNull.Value)
                {
                    SetNull(Fields.Requires_channel_item);
                }
                else
                {
                    Requires_channel_item = (Int64)dr[_internalNameDictionary[Fields.Requires_channel_item]];
                    UnsetNull(Fields.Requires_channel_item);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Requires_channel_item); //because might get default compiler values which we don't want
            }
            if (HasField(_internalNameDictionary[Fields.Script], dr))
            {
                if (dr[_internalNameDictionary[Fields.Script]] == DBNull.Value)
                {
                    SetNull(Fields.Script);
                }
                else
                {
                    Script = (Int64)dr[_internalNameDictionary[Fields.Script]];
                    UnsetNull(Fields.Script);
                }
            }
            else
            {
                _isReadOnly = true;
                // Flagging the missing field null keeps Save from writing the stale Int64 default
                // of 0 as if it had been loaded.
                SetNull(Fields.Script);
            }
            if (HasField(_internalNameDictionary[Fields.Acting], dr))
            {
                if (dr[_internalNameDictionary[Fields.Acting]] == DBNull.Value)
                {
                    SetNull(Fields.Acting);
                }
                else
                {
                    Acting = (Int64)dr[_internalNameDictionary[Fields.Acting]];
                    UnsetNull(Fields.Acting);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Acting);
            }
            if (HasField(_internalNameDictionary[Fields.Audio], dr))
            {
                if (dr[_internalNameDictionary[Fields.Audio]] == DBNull.Value)
                {
                    SetNull(Fields.Audio);
                }
                else
                {
                    Audio = (Int64)dr[_internalNameDictionary[Fields.Audio]];
                    UnsetNull(Fields.Audio);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Audio); //because might get default compiler values which we don't want
            }
            if (HasField(_internalNameDictionary[Fields.Video], dr))
            {
                if (dr[_internalNameDictionary[Fields.Video]] == DBNull.Value)
                {
                    SetNull(Fields.Video);
                }
                else
                {
                    Video = (Int64)dr[_internalNameDictionary[Fields.Video]];
                    UnsetNull(Fields.Video);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Video); //because might get default compiler values which we don't want
            }
            //needs to go last after all the values have been filled
            if (_concurrency != ConcurrencyOptions.Ignore)
            {
                // Snapshot of the freshly filled values; every later UPDATE compares it with the
                // database row, so taking it before any field is filled would record defaults
                // instead.
                _concurrencyArray = GetSerializedObject(this);
            }
        }

        //You pass it the name of the field from the SqliteDataReader and it returns true if it can find it, otherwise it's false.
        protected Boolean HasField(String fieldName, SqliteDataReader reader)
        {
            // Linear scan over the reader's columns with == on strings, which is an ordinal,
            // case-sensitive comparison; "Name" would not match a column reported as "name".
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i) == fieldName)
                {
                    return true;
                }
            }
            return false;
        }

        protected Boolean HasField(String fieldName, DataRow row)
        {
            // Looks the name up in the row's table schema; a column with a DBNull value still
            // counts as present, which Fill handles separately.
            return row.Table.Columns.Contains(fieldName);
        }


        /// <summary>
        /// Builds and runs a SELECT for one id, then assigns each column through its setter.
        /// Example: fields [Name, Script] give "SELECT [id],[name],[script] FROM [video_type] WHERE
        /// id=7"; the other nine columns are not in the reader, so HasField fails and they are
        /// flagged null. A null or empty list selects "*". Any failure, including the not-found
        /// case, is rethrown wrapped with the SQL text.
        /// </summary>
        protected void Get(Int64 id, List<Fields> fields)
        {


            String selectClause = "[id],"; //always include id, our primary key!
            if (fields == null || fields.Count == 0)
            {
                selectClause = "*";
            }
            else
            {
                foreach (Fields f in fields)
                {
                    selectClause += "[" + _internalNameDictionary[f] + "],";
                }
                // Removes only the trailing comma left by the loop, for example "[id],[name],"
                // becomes "[id],[name]".
                selectClause = selectClause.TrimEnd(',');

            }

            // The id is an Int64, so it is concatenated as plain decimal digits with no quoting.
            string sql = "SELECT " + selectClause + @" FROM " + LayerGenTableNameDelimited + @" WHERE id=" + id;
            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Connection = conn;
                try
                {
                    using (SqliteDataReader rdr = cmd.ExecuteReader())
                    {
                        // Checked before reading, so an unknown id throws instead of leaving every
                        // field at its default.
                        if (!rdr.HasRows)
                        {
                            throw new RowNotFoundException(@"video_type: Could not find row with id of " + id);
                        }

                        // Each Read overwrites the fields, so if more than one row came back, the
                        // last row read would win.
                        while (rdr.Read())
                        {
                            // The id column is in every select clause built above, so it is read
                            // without a HasField check.
                            Id = (Int64)rdr[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // The HasField test comes first so GetOrdinal is never called on a
                            // column that was not selected; for both absent and NULL columns the
                            // field keeps its prior value and is only flagged null.
                            if (HasField(@"name", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"name")))
                            {
                                Name = (String)rdr[@"name"];
                                UnsetNull(Fields.Name);
                            }
                            else
                            {
                                SetNull(Fields.Name);
                            }
                            if (HasField(@"channel_type", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"channel_type")))
                            {
                                Channel_type = (Int64)rdr[@"channel_type"];
                                UnsetNull(Fields.Channel_type);
                            }
                            else
                            {
                                SetNull(Fields.Channel_type);
                            }
                            if (HasField(@"max_videos_per_item", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"max_videos_per_item")))
                            {
                                Max_videos_per_item = (Int64)rdr[@"max_videos_per_item"];
                                UnsetNull(Fields.Max_videos_per_item);
                            }
                            else
                            {
                                SetNull(Fields.Max_videos_per_item);
                            }
                            if (HasField(@"best_sound_set", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"best_sound_set")))
                            {
                                Best_sound_set = (Int64)rdr[@"best_sound_set"];
                                UnsetNull(Fields.Best_sound_set);
                            }
                            else
                            {
                                SetNull(Fields.Best_sound_set);
                            }
                            if (HasField(@"best_background_music", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"best_background_music")))
                            {
                                Best_background_music = (Int64)rdr[@"best_background_music"];
                                UnsetNull(Fields.Best_background_music);
                            }
                            else
                            {
                                SetNull(Fields.Best_background_music);
                            }
                            if (HasField(@"chroma_required", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"chroma_required")))
                            {
                                Chroma_required = (Int64)rdr[@"chroma_required"];
                                UnsetNull(Fields.Chroma_required);
                            }
                            else
                            {
                                SetNull(Fields.Chroma_required);
                            }
                            if (HasField(@"requires_channel_item", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"requires_channel_item")))
                            {
                                Requires_channel_item = (Int64)rdr[@"requires_channel_item"];
                                UnsetNull(Fields.Requires_channel_item);
                            }
                            else
                            {
                                SetNull(Fields.Requires_channel_item);
                            }
                            if (HasField(@"script", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"script")))
                            {
                                Script = (Int64)rdr[@"script"];
                                UnsetNull(Fields.Script);
                            }
                            else
                            {
                                SetNull(Fields.Script);
                            }
                            if (HasField(@"acting", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"acting")))
                            {
                                Acting = (Int64)rdr[@"acting"];
                                UnsetNull(Fields.Acting);
                            }
                            else
                            {
                                SetNull(Fields.Acting);
                            }
                            if (HasField(@"audio", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"audio")))
                            {
                                Audio = (Int64)rdr[@"audio"];
                                UnsetNull(Fields.Audio);
                            }
                            else
                            {
                                SetNull(Fields.Audio);
                            }
                            if (HasField(@"video", rdr) && !rdr.IsDBNull(rdr.GetOrdinal(@"video")))
                            {
                                Video = (Int64)rdr[@"video"];
                                UnsetNull(Fields.Video);
                            }
                            else
                            {
                                SetNull(Fields.Video);
                            }
                        }
                        // The setters used while reading mark the record dirty; a fresh load is not a change.
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // Snapshot of this object's values as just loaded; IsDataEqual later
                            // compares it with a fresh read of the same row.
                            _concurrencyArray = GetSerializedObject(this);
                        }
                    }
                }
                catch (Exception exc)
                {
                    // The original exception becomes the inner exception, and the message carries
                    // the exact SQL that was run.
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }
        }

        /// <summary>
        /// Passing null makes the select clause "*", so every column is loaded and the record stays
        /// writable.
        /// </summary>
        private void Get(Int64 id)
        {
            Get(id, null);
        }

        /// <summary>
        /// Only clears the flag and leaves _isDirty alone; the setters that call it set _isDirty
        /// themselves.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }

        /// <summary>
        /// Marks the record dirty even when the field was already null, so a Save follows. The
        /// stored field value is left as it was, but Save writes NULL for it.
        /// </summary>
        public void SetNull(Fields field)
        {
            // Setting _isDirty is what lets Save proceed; without it, a field nulled on a freshly
            // loaded record would hit the early return in Save and never be written.
            _isDirty = true;
            _nullDictionary[field] = true;
        }

        public Boolean IsNull(Fields field)
        {
            // Every Fields value listed in _nullDictionary has an entry, including Id, so the
            // lookup succeeds for each of them.
            return _nullDictionary[field];
        }

        /// <summary>
        /// Flags every column except Id as null, so the next INSERT writes NULL for each field not
        /// assigned since; the stored values stay in memory but are ignored by Save while flagged.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Name] = true;
            _nullDictionary[Fields.Channel_type] = true;
            _nullDictionary[Fields.Max_videos_per_item] = true;
            _nullDictionary[Fields.Best_sound_set] = true;
            _nullDictionary[Fields.Best_background_music] = true;
            _nullDictionary[Fields.Chroma_required] = true;
            _nullDictionary[Fields.Requires_channel_item] = true;
            _nullDictionary[Fields.Script] = true;
            _nullDictionary[Fields.Acting] = true;
            _nullDictionary[Fields.Audio] = true;
            _nullDictionary[Fields.Video] = true;
            // _id is unchanged, so the old key stays equal to the id of the row just deleted.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Removes the row and turns the object back into an unsaved record. Because _isDirty ends
        /// false, a Save right after Delete does nothing; once a setter runs, Save issues an INSERT
        /// that writes NULL for every column not set since the delete.
        /// </summary>
        public void Delete()
        {
            // The key comes from _id and is concatenated as decimal digits.
            String sql = "DELETE FROM " + LayerGenTableNameDelimited + " WHERE [id]=" + _id;

            SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }
            // Runs only after the DELETE succeeded; a failure throws first and leaves the flags as
            // they were.
            ResetToDefault();
            _isDirty = false;
            // With _isUpdate false, the next Save takes the INSERT path instead of updating a row
            // that no longer exists.
            _isUpdate = false;
        }

        public void Save()
        {
            // A plain Save throws ReadOnlyException on a partially loaded record instead of
            // writing over its unloaded columns.
            Save(false);
        }

        public void Save(bool forceSave)
        {
            // An unchanged record returns without touching the database, so nothing is checked for
            // concurrency or read-only state either.
            if (!_isDirty)
            {
                return;
            }

            // A partially loaded record would overwrite its unloaded columns with NULL, so saving
            // it requires forceSave.
            if (_isReadOnly && !forceSave)
            {
                throw new DAO.ReadOnlyException(@"video_type is in a read-only state because only partial fields have been loaded!");
            }

            // _isUpdate is false only for records made by the constructors that do not load data,
            // or after Delete.
            if (!_isUpdate)
            {
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    try
                    {
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // Two statements in one command: ExecuteScalar returns the first column of
                        // the first result row, which comes from last_insert_rowid, the id SQLite
                        // assigned to the new row.
                        cmd.CommandText = @"INSERT INTO [video_type] ([acting],[audio],[best_background_music],[best_sound_set],[channel_type],[chroma_required],[max_videos_per_item],[name],[requires_channel_item],[script],[video]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11); SELECT last_insert_rowid();";
                        // A null flag is written as SQL NULL. A later load therefore reads the
                        // field back as null.
                        cmd.Parameters.Add(IsNull(Fields.Acting) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _acting });
                        cmd.Parameters.Add(IsNull(Fields.Audio) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _audio });
                        cmd.Parameters.Add(IsNull(Fields.Best_background_music) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _best_background_music });
                        cmd.Parameters.Add(IsNull(Fields.Best_sound_set) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _best_sound_set });
                        cmd.Parameters.Add(IsNull(Fields.Channel_type) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _channel_type });
                        cmd.Parameters.Add(IsNull(Fields.Chroma_required) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _chroma_required });
                        cmd.Parameters.Add(IsNull(Fields.Max_videos_per_item) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _max_videos_per_item });
                        // Name is the only parameter typed DbType.String; every other column is
                        // bound as DbType.Int64.
                        cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _name });
                        cmd.Parameters.Add(IsNull(Fields.Requires_channel_item) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _requires_channel_item });
                        cmd.Parameters.Add(IsNull(Fields.Script) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _script });
                        cmd.Parameters.Add(IsNull(Fields.Video) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _video });
                        object o = cmd.ExecuteScalar();
                        // The cast needs the scalar to be a boxed Int64; it is written straight to
                        // _id, bypassing the Id setter, so _isDirty is not raised again before
                        // being cleared below.
                        _id = (Int64)o;


                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            // The snapshot is taken from a fresh load of the inserted row, so
                            // values the database changed on insert are what a later concurrency
                            // check compares against.
                            _concurrencyArray = GetSerializedObject(new DAO.Video_type(_id));
                        }

                    }
                    catch (Exception exc)
                    {
                        // Only messages containing "is full" go to HandleDiskFullException, and
                        // that branch does not rethrow here; if it fails before the flag updates,
                        // the record stays dirty and in insert mode.
                        if (exc.Message.Contains("is full"))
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
            else
            {
                // UPDATE path: every column is written, each from its value or as NULL according
                // to its flag, and the id column itself is never in the SET list.
                SqliteConnection conn = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand cmd = new SqliteCommand())
                {
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.Text;
                    // The @val1 to @val11 positions match the INSERT exactly, so the same
                    // parameter block serves both; @val8 is always name.
                    cmd.CommandText = @"UPDATE [video_type] SET [acting]=@val1,[audio]=@val2,[best_background_music]=@val3,[best_sound_set]=@val4,[channel_type]=@val5,[chroma_required]=@val6,[max_videos_per_item]=@val7,[name]=@val8,[requires_channel_item]=@val9,[script]=@val10,[video]=@val11 WHERE id=@val12";
                    cmd.Parameters.Add(IsNull(Fields.Acting) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _acting });
                    cmd.Parameters.Add(IsNull(Fields.Audio) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _audio });
                    cmd.Parameters.Add(IsNull(Fields.Best_background_music) ? new SqliteParameter("@val3", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Int64) { Value = _best_background_music });
                    cmd.Parameters.Add(IsNull(Fields.Best_sound_set) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _best_sound_set });
                    cmd.Parameters.Add(IsNull(Fields.Channel_type) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _channel_type });
                    cmd.Parameters.Add(IsNull(Fields.Chroma_required) ? new SqliteParameter("@val6", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.Int64) { Value = _chroma_required });
                    cmd.Parameters.Add(IsNull(Fields.Max_videos_per_item) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _max_videos_per_item });
                    cmd.Parameters.Add(IsNull(Fields.Name) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _name });
                    cmd.Parameters.Add(IsNull(Fields.Requires_channel_item) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _requires_channel_item });
                    cmd.Parameters.Add(IsNull(Fields.Script) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _script });
                    cmd.Parameters.Add(IsNull(Fields.Video) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _video });
                    // Targets the row by the key recorded at load, not by the current _id.
                    cmd.Parameters.AddWithValue("@val12", _oldPrimaryKeyValue);

                    //concurrency check
                    if (_concurrency != ConcurrencyOptions.Ignore)
                    {
                        // Runs before the UPDATE and outside the try, so OutOfSyncException
                        // reaches the caller unwrapped and the row is left unwritten. IsDataEqual
                        // loads the row again, so if it was deleted meanwhile that load throws
                        // instead.
                        if (!IsDataEqual())
                        {
                            throw new OutOfSyncException(@"video_type: Row is out of sync with database! Changes not written to database!");
                        }
                    }
                    try
                    {
                        // ExecuteNonQuery returns the affected-row count, which is not checked, so
                        // an UPDATE that matches no row still reaches the flag updates below.
                        cmd.ExecuteNonQuery();
                        // The new snapshot is taken from the row as stored, so the next Save
                        // compares against it.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        if (_concurrency != ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = GetSerializedObject(new DAO.Video_type(_id));
                        }

                    }
                    catch (Exception exc)
                    {
                        if (exc.Message.Contains("is full"))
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

        /// <summary>
        /// Returns every row as a DataTable, or null if the adapter produced no table.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement(@"SELECT * FROM [video_type]");
        }

        internal static DataTable GetBySqlStatement(String sql, params object[] sqlParams)
        {
            //Step 1 - Go through the parameters and replace with a tokenized variable (i.e. not a '{0}' but a '@val1'
            int index = 0;
            int suffix = 1;
            Dictionary<String, String> sqlParamList = new Dictionary<string, string>();   //Will be used in Step 2
            foreach (Object o in sqlParams)
            {
                // replace the '{0}' in SQL statement with '@val1'
                if (o is String)
                {
                    // The quoted form is replaced first so the quotes around the placeholder
                    // disappear; the parameter then supplies the string without them.
                    sql = sql.Replace(@"'{" + index + "}'", "@val" + suffix);
                    sql = sql.Replace(@"{" + index + "}", "@val" + suffix);

                    sqlParamList.Add(@"@val" + suffix, (String)o);
                    ++suffix;
                }
                else
                {
                    // Here the value is written into the SQL text itself, so its ToString output
                    // becomes part of the statement.
                    sql = sql.Replace(@"{" + index + "}", o.ToString());
                }
                ++index;
            }


            //Step 2 - Do the actual query
            SqliteConnection conn = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                foreach (KeyValuePair<String, String> kvp in sqlParamList)
                {
                    cmd.Parameters.AddWithValue(kvp.Key, kvp.Value);
                }
                try
                {
                    using (SqliteDataAdapter adapter = new SqliteDataAdapter())
                    {
                        using (DataSet ds = new DataSet())
                        {
                            adapter.SelectCommand = cmd;
                            adapter.Fill(ds);
                            // Fill adds a table for each result set; only the first is returned,
                            // and a statement with no result set leads to the null return at the
                            // end.
                            if (ds.Tables.Count > 0)
                            {
                                return ds.Tables[0];
                            }
                        }
                    }

                }
                catch (Exception exc)
                {
                    throw new Exception("SQL: " + cmd.CommandText, exc);
                }
            }

            return null;
        }

        //this works along with Concurrency checking!  Be sure to update this if the schema changes for this table!
        private byte[] GetSerializedObject(Video_type cls)
        {
            // Order is fixed: Id, Name, then the ten Int64 columns in declaration order. Each
            // Int64 gives 8 bytes and Name gives a 4-byte length plus its UTF-8 bytes. Null flags
            // are not included, so a field flagged null serializes as whatever value it still
            // holds.
            byte[] a = ObjectToByteArray(cls.Id);
            byte[] b = ObjectToByteArray(cls.Name);
            byte[] c = ObjectToByteArray(cls.Channel_type);
            byte[] d = ObjectToByteArray(cls.Max_videos_per_item);
            byte[] e = ObjectToByteArray(cls.Best_sound_set);
            byte[] f = ObjectToByteArray(cls.Best_background_music);
            byte[] g = ObjectToByteArray(cls.Chroma_required);
            byte[] h = ObjectToByteArray(cls.Requires_channel_item);
            byte[] i = ObjectToByteArray(cls.Script);
            byte[] j = ObjectToByteArray(cls.Acting);
            byte[] k = ObjectToByteArray(cls.Audio);
            byte[] l = ObjectToByteArray(cls.Video);

            // Example: with Name "abc" the size is 11 × 8 + 4 + 3 = 95 bytes; each Array.Copy
            // below starts where the previous parts end.
            byte[] retVal = new byte[a.Length + b.Length + c.Length + d.Length + e.Length + f.Length + g.Length + h.Length + i.Length + j.Length + k.Length + l.Length];
            Array.Copy(a, 0, retVal, 0, a.Length);
            Array.Copy(b, 0, retVal, a.Length, b.Length);
            Array.Copy(c, 0, retVal, a.Length + b.Length, c.Length);
            Array.Copy(d, 0, retVal, a.Length + b.Length + c.Length, d.Length);
            Array.Copy(e, 0, retVal, a.Length + b.Length + c.Length + d.Length, e.Length);
            Array.Copy(f, 0, retVal, a.Length + b.Length + c.Length + d.Length + e.Length, f.Length);
            Array.Copy(g, 0, retVal, a.Length + b.Length + c.Length + d.Length + e.Length + f.Length, g.Length);
            Array.Copy(h, 0, retVal, a.Length + b.Length + c.Length + d.Length + e.Length + f.Length + g.Length, h.Length);
            Array.Copy(i, 0, retVal, a.Length + b.Length + c.Length + d.Length + e.Length + f.Length + g.Length + h.Length, i.Length);
            Array.Copy(j, 0, retVal, a.Length + b.Length + c.Length + d.Length + e.Length + f.Length + g.Length + h.Length + i.Length, j.Length);
            Array.Copy(k, 0, retVal, a.Length + b.Length + c.Length + d.Length + e.Length + f.Length + g.Length + h.Length + i.Length + j.Length, k.Length);
            Array.Copy(l, 0, retVal, a.Length + b.Length + c.Length + d.Length + e.Length + f.Length + g.Length + h.Length + i.Length + j.Length + k.Length, l.Length);

            return retVal;
        }

        //returns true if the data is equal to the original
        protected Boolean IsDataEqual()
        {
            // Loads the current database row for this id into a new DAO.Video_type object, built
            // without a concurrency argument, and serializes it with the same layout as the stored
            // snapshot.
            DAO.Video_type clsCurrent = new DAO.Video_type(this.Id);

            byte[] currSerialized = _concurrencyArray;
            byte[] origData = GetSerializedObject(clsCurrent);

            //compare sizes
            if (currSerialized.Length != origData.Length)
            {
                // A different total size means some field differs; for example, a name changed
                // from "ab" to "abc" gives 94 versus 95 bytes.
                return false;
            }

            //do byte compare
            for (int i = 0; i < currSerialized.Length; i++)
            {
                // Any single differing byte means the row changed in the database since the
                // snapshot was taken.
                if (currSerialized[i] != origData[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A null name, such as one loaded as NULL, gives the same 4 zero bytes as an empty name.
        /// The 4-byte length prefix keeps the boundaries between fields unambiguous.
        /// </summary>
        private byte[] ObjectToByteArray(Object obj)
        {
            // A null string writes a zero length prefix, the same bytes an empty string produces
            // below.
            if (obj == null)
            {
                return new byte[4];
            }
            if (obj is Int64)
            {
                // BitConverter uses the machine's byte order; both arrays compared in IsDataEqual
                // are built on the same machine, so the order is consistent.
                return BitConverter.GetBytes((Int64)obj);
            }
            // Covers strings and any other non-Int64 value through its ToString text. The prefix
            // counts bytes, not characters: "é" gives a prefix of 2.
            byte[] text = System.Text.Encoding.UTF8.GetBytes(obj.ToString());
            byte[] retVal = new byte[4 + text.Length];
            Array.Copy(BitConverter.GetBytes(text.Length), 0, retVal, 0, 4);
            Array.Copy(text, 0, retVal, 4, text.Length);
            return retVal;
        }
        #endregion

        #region Variables and Properties
        /// <summary>
        /// Backing values for the column properties; a field flagged null keeps its last value here
        /// but Save writes NULL for it.
        /// </summary>
        private Int64 _id;
        private String _name;
        private Int64 _channel_type;
        private Int64 _max_videos_per_item;
        private Int64 _best_sound_set;
        private Int64 _best_background_music;
        private Int64 _chroma_required;
        private Int64 _requires_channel_item;
        private Int64 _script;
        private Int64 _acting;
        private Int64 _audio;
        private Int64 _video;

        //...then the db/internal stuff
        private bool _isDirty = false;
        private readonly String _connectionString;
        /// <summary>
        /// True after any load or INSERT and false for new or deleted records; Save uses it to
        /// choose between UPDATE and INSERT.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set by the partial-field constructors and by Fill when a column is missing; nothing in
        /// this class clears it afterwards.
        /// </summary>
        private Boolean _isReadOnly = false;
        /// <summary>
        /// Null until a snapshot is taken; only read by IsDataEqual, which Save calls only when the
        /// option is not Ignore.
        /// </summary>
        private byte[] _concurrencyArray;
        private readonly ConcurrencyOptions _concurrency = ConcurrencyOptions.Ignore;
        /// <summary>
        /// Evaluated as a field initializer, before any constructor body runs.
        /// </summary>
        private readonly String ConnectionString = Universal.GetConnectionString();
        #endregion

        #region Field Names
        protected const string LayerGenTableName = "video_type";
        protected const string LayerGenTableNameDelimited = "[video_type]";
        /// <summary>
        /// Same columns, in the same order, as the column list in Save's INSERT text.
        /// </summary>
        private const string LayerGenFieldNames = "[acting],[audio],[best_background_music],[best_sound_set],[channel_type],[chroma_required],[max_videos_per_item],[name],[requires_channel_item],[script],[video]";
        /// <summary>
        /// One placeholder per column, in the order of the field names above.
        /// </summary>
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11";

        protected const string LayerGenPrimaryKey = "id";

        /// <summary>
        /// Every field starts flagged null, Id included; a load or a setter clears the flag for
        /// each column it assigns.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary = new Dictionary<Fields, bool>
                                                                       {
                                                                            {Fields.Id, true}
                                                                            ,
{Fields.Name, true}
                                                                            ,
{Fields.Channel_type, true}
                                                                            ,
{Fields.Max_videos_per_item, true}
                                                                            ,
{Fields.Best_sound_set, true}
                                                                            ,
{Fields.Best_background_music, true}
                                                                            ,
{Fields.Chroma_required, true}
                                                                            ,
{Fields.Requires_channel_item, true}
                                                                            ,
{Fields.Script, true}
                                                                            ,
{Fields.Acting, true}
                                                                            ,
{Fields.Audio, true}
                                                                            ,
{Fields.Video, true}
                                                                            
                                                                       };

        /// <summary>
        /// Maps each Fields value to its column name as used in SELECT lists and DataRow lookups;
        /// Id maps to LayerGenPrimaryKey, which is "id".
        /// </summary>
        private readonly Dictionary<Fields, String> _internalNameDictionary = new Dictionary<Fields, string>
                                                                                {
                                                                                    {Fields.Id, LayerGenPrimaryKey}
                                                                                    ,
{Fields.Name, "name"}
                                                                                    ,
{Fields.Channel_type, "channel_type"}
                                                                                    ,
{Fields.Max_videos_per_item, "max_videos_per_item"}
                                                                                    ,
{Fields.Best_sound_set, "best_sound_set"}
                                                                                    ,
{Fields.Best_background_music, "best_background_music"}
                                                                                    ,
{Fields.Chroma_required, "chroma_required"}
                                                                                    ,
{Fields.Requires_channel_item, "requires_channel_item"}
                                                                                    ,
{Fields.Script, "script"}
                                                                                    ,
{Fields.Acting, "acting"}
                                                                                    ,
{Fields.Audio, "audio"}
                                                                                    ,
{Fields.Video, "video"}
                                                                                    
                                                                                };
        /// <summary>
        /// The key used in the UPDATE's WHERE clause; it is set after each load or save, and by
        /// ResetToDefault.
        /// </summary>
        private Int64 _oldPrimaryKeyValue;
        #endregion
    }
}
