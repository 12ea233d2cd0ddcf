/*
 * Maps one row of the SQLite table adecuation_instrument_genre to an object holding a key and
 * three integer columns, and reads, inserts, updates and deletes that row over a connection shared
 * through DAO.SingletonConnection. Each constructor first builds the null-tracking and column-name
 * maps, then either leaves the object new or fills it by key or from a DataRow. The setters mark
 * the object dirty and clear the field's null mark, and Save chooses INSERT or UPDATE from
 * _isUpdate, writing NULL for any field still marked null. With a concurrency option other than
 * Ignore, a byte snapshot of the four values is taken after loading and after each write, and an
 * update is refused when a new instance built for the same key no longer matches it. Static
 * helpers return query results as DataTables.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;

namespace DAOData
{
/// <summary>
/// Abstract base for DAO.Adecuation_instrument_genre, which the code passes wherever this type is
/// expected, as in GetSerializedObject, IsDataEqual and Save.
/// </summary>
[System.Serializable]
public abstract class Adecuation_instrument_genre 
{
    /// <summary>
    /// Field initializers run before any constructor body, so every constructor can copy this value
    /// into _connectionString.
    /// </summary>
    private readonly string ConnectionString = Universal.GetConnectionString();

    //	This is the constructor for inserting a new row into the database.
    protected Adecuation_instrument_genre()
    {
        // _isUpdate is false, so the first Save inserts; _id stays 0 until the insert returns the
        // new row id.
        this._concurrency 	= DAO.Adecuation_instrument_genre.ConcurrencyOptions.Ignore;
        this._isUpdate 		= false;
        this._isDirty 		= false;
        this._isReadOnly 	= false;
        this._connectionString = this.ConnectionString;

        // Every field starts as null, so a field never set or loaded is saved as NULL.
        _nullDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, bool>();
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, true);

        // Maps each field to its column name, with the key mapped to LayerGenPrimaryKey; Fill and
        // Get(long, fields) find their columns through this map.
        _internalNameDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, string>();
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, LayerGenPrimaryKey);
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, "id_family");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, "id_genre");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, "adecuation");

        // For a new row this records 0, and Save replaces it with the inserted key.
        _oldPrimaryKeyValue = this._id;
    }

    //	This is for updating existing rows with a known primary key.
    protected Adecuation_instrument_genre(long id)
    {
        this._concurrency 	= DAO.Adecuation_instrument_genre.ConcurrencyOptions.Ignore;
        this._isUpdate 		= true;
        this._isDirty 		= false;
        this._isReadOnly 	= false;
        this._connectionString = this.ConnectionString;

        _nullDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, bool>();
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, true);

        _internalNameDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, string>();
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, LayerGenPrimaryKey);
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, "id_family");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, "id_genre");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, "adecuation");

        // Get must run after both maps exist, because it reads column names from
        // _internalNameDictionary and its setters and SetNull write into _nullDictionary. When no
        // row has this id it throws, and the error surfaces wrapped in a plain Exception.
        this.Get(id);

        // Taken after loading, so a later UPDATE targets the key as it was read.
        _oldPrimaryKeyValue = this._id;
    }

    //	This is for updating existing rows with a known primary key, loading only the given fields.
    protected Adecuation_instrument_genre(long id, List<DAO.Adecuation_instrument_genre.Fields> fields)
    {
        this._concurrency 	= DAO.Adecuation_instrument_genre.ConcurrencyOptions.Ignore;
        this._isUpdate 		= true;
        this._isDirty 		= false;
        // A null or empty list loads every column and leaves the object writable; a list with even
        // one field makes Save demand forceSave.
        this._isReadOnly 	= fields != null && fields.Count != 0;
        this._connectionString = this.ConnectionString;

        _nullDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, bool>();
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, true);

        _internalNameDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, string>();
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, LayerGenPrimaryKey);
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, "id_family");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, "id_genre");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, "adecuation");

        this.Get(id, fields);

        _oldPrimaryKeyValue = this._id;
    }

    //	This is the abstract factory constructor and it is for updating existing rows with a known primary key.
    protected Adecuation_instrument_genre(DataRow dr)
    {
        this._concurrency 	= DAO.Adecuation_instrument_genre.ConcurrencyOptions.Ignore;
        this._isUpdate 		= true;
        this._isReadOnly 	= false;
        this._connectionString = this.ConnectionString;

        _nullDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, bool>();
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, true);

        _internalNameDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, string>();
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, LayerGenPrimaryKey);
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, "id_family");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, "id_genre");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, "adecuation");

        // Fill can set _isReadOnly to true when the row's table lacks any of the four columns,
        // overriding the false set above.
        this.Fill(dr);
        // Fill assigns through the property setters, which mark the object dirty, so the flag is
        // cleared here; otherwise a row just read from a table would be written back on the next
        // Save.
        this._isDirty = false;

        _oldPrimaryKeyValue = this._id;
    }

    //	This is the constructor for inserting a new row into the database.
    protected Adecuation_instrument_genre(
        DAO.Adecuation_instrument_genre.ConcurrencyOptions concurrency)
    {
        // Like the parameterless insert constructor, but with the given concurrency option; no
        // snapshot exists until Save inserts the row.
        this._concurrency 	= concurrency;
        this._isUpdate 		= false;
        this._isDirty 		= false;
        this._isReadOnly 	= false;
        this._connectionString = this.ConnectionString;

        _nullDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, bool>();
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, true);

        _internalNameDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, string>();
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, LayerGenPrimaryKey);
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, "id_family");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, "id_genre");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, "adecuation");

        _oldPrimaryKeyValue = this._id;
    }

    //	This is for updating existing rows with a known primary key.
    protected Adecuation_instrument_genre(long id,
        DAO.Adecuation_instrument_genre.ConcurrencyOptions concurrency)
    {
        this._concurrency 	= concurrency;
        this._isUpdate 		= true;
        this._isDirty 		= false;
        this._isReadOnly 	= false;
        this._connectionString = this.ConnectionString;

        _nullDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, bool>();
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, true);

        _internalNameDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, string>();
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, LayerGenPrimaryKey);
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, "id_family");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, "id_genre");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, "adecuation");

        this.Get(id);

        _oldPrimaryKeyValue = this._id;
    }

    //	This is for updating existing rows with a known primary key and optimistic concurrency.
    protected Adecuation_instrument_genre(long id, List<DAO.Adecuation_instrument_genre.Fields> fields,
        DAO.Adecuation_instrument_genre.ConcurrencyOptions concurrency)
    {
        this._concurrency 	= concurrency;
        this._isUpdate 		= true;
        this._isDirty 		= false;
        this._isReadOnly 	= fields != null && fields.Count != 0;
        this._connectionString = this.ConnectionString;

        _nullDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, bool>();
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, true);

        _internalNameDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, string>();
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, LayerGenPrimaryKey);
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, "id_family");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, "id_genre");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, "adecuation");

        this.Get(id, fields);

        _oldPrimaryKeyValue = this._id;
    }

    //	This is the abstract factory constructor for updating existing rows with a known primary key.
    protected Adecuation_instrument_genre(DataRow dr,
        DAO.Adecuation_instrument_genre.ConcurrencyOptions concurrency)
    {
        this._concurrency 	= concurrency;
        this._isUpdate 		= true;
        this._isReadOnly 	= false;
        this._connectionString = this.ConnectionString;

        _nullDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, bool>();
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, true);
        _nullDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, true);

        _internalNameDictionary = new Dictionary<DAO.Adecuation_instrument_genre.Fields, string>();
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id, LayerGenPrimaryKey);
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_family, "id_family");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Id_genre, "id_genre");
        _internalNameDictionary.Add(DAO.Adecuation_instrument_genre.Fields.Adecuation, "adecuation");

        // With a concurrency option other than Ignore, Fill takes the snapshot from the DataRow's
        // values, so a later update is compared against what the row held rather than against a
        // fresh read.
        this.Fill(dr);
        this._isDirty = false;

        _oldPrimaryKeyValue = this._id;
    }

    protected const string LayerGenTableName 				= "adecuation_instrument_genre";
    /// <summary>
    /// Bracketed table name used when Get and Delete build their SQL.
    /// </summary>
    protected const string LayerGenTableNameDelimited 		= "[adecuation_instrument_genre]";
    private const string LayerGenFieldNames 				= "[adecuation],[id_family],[id_genre]";
    private const string LayerGenValueNames 				= "@val1,@val2,@val3";
    /// <summary>
    /// Key column name, used both in the name map and to read the key from the reader in Get.
    /// </summary>
    protected const string LayerGenPrimaryKey 				= "id";

    //	This is for tracking nulls and making the methods on the
    //	partial class possible.
    private readonly Dictionary<DAO.Adecuation_instrument_genre.Fields, bool>
        _nullDictionary;

    //	This is for translating names for consistency.
    private readonly Dictionary<DAO.Adecuation_instrument_genre.Fields, string>
        _internalNameDictionary;

    //	Private scope fields.
    private	long	_id;
    private	long	_id_family;
    private	long	_id_genre;
    private	long	_adecuation;
    /// <summary>
    /// Set by every setter and by SetNull; cleared after load, save and delete. Save does nothing
    /// while it is false.
    /// </summary>
    private bool	_isDirty;
    private readonly string _connectionString;

    //	Protected scope means that the partial class will have access
    //	to this.
    protected bool _isUpdate;
    /// <summary>
    /// True after a partial load or a Fill from a row missing columns; Save then throws unless
    /// forceSave is passed.
    /// </summary>
    private bool _isReadOnly;
    /// <summary>
    /// Snapshot of 32 bytes (four 8-byte longs) from GetSerializedObject, filled only when the
    /// concurrency option is not Ignore.
    /// </summary>
    private byte[] _concurrencyArray;

    //	Option that the row is instantiated with.
    private readonly DAO.Adecuation_instrument_genre.ConcurrencyOptions _concurrency;

    //	These are the properties that all concrete classes
    //	will have. They are marked virtual so that the derived
    //	partial classes can be used to override them and allow
    //	for business rule validation.
    public virtual long Id
    {
        get
        {
            return _id;
        }
        // Unlike the other setters this one leaves the null mark alone, so Fill and Get call
        // UnsetNull for the key themselves; only this class and derived classes can change the
        // key.
        protected set
        {
            _id = value;
            _isDirty = true;
        }
    }
    public virtual long Id_family
    {
        get
        {
            return _id_family;
        }
        set
        {
            _id_family 	= value;
            _isDirty 	= true;
            // Assigning any value, including 0, clears the null mark, so the value is written as
            // given rather than as NULL.
            this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Id_family);
        }
    }
    public virtual long Id_genre
    {
        get
        {
            return _id_genre;
        }
        set
        {
            _id_genre 	= value;
            _isDirty 	= true;
            this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Id_genre);
        }
    }
    public virtual long Adecuation
    {
        get
        {
            return _adecuation;
        }
        set
        {
            _adecuation 	= value;
            _isDirty 		= true;
            this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Adecuation);
        }
    }

    //	These are internal utility methods used by the classes.
    protected void Fill(DataRow dr)
    {
        //	Primary Key
        if (this.HasField(_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Id], dr))
        {
            // Every column follows the same rule: DBNull marks the field null, a present value is
            // cast to long and stored, and an absent column marks the field null and makes the
            // object read-only.
            if (dr[_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Id]] == System.DBNull.Value)
            {
                this.SetNull(DAO.Adecuation_instrument_genre.Fields.Id);
            }
            else
            {
                // The unboxing cast needs the column to hold an Int64; a value of another type,
                // such as Int32, throws InvalidCastException here.
                this.Id 	= (long)dr[_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Id]];
                this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Id);
            }
        }
        else
        {
            // A DataRow from a query that did not select this column cannot be saved without
            // forceSave, since the column would be written from a value that was never read.
            this._isReadOnly = true;
            this.SetNull(DAO.Adecuation_instrument_genre.Fields.Id);
        }
        //	Other Fields
        if (this.HasField(_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Id_family], dr))
        {
            if (dr[_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Id_family]] == System.DBNull.Value)
            {
                this.SetNull(DAO.Adecuation_instrument_genre.Fields.Id_family);
            }
            else
            {
                this.Id_family 	= (long)dr[_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Id_family]];
                this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Id_family);
            }
        }
        else
        {
            this._isReadOnly = true;
            this.SetNull(DAO.Adecuation_instrument_genre.Fields.Id_family);
        }
        if (this.HasField(_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Id_genre], dr))
        {
            if (dr[_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Id_genre]] == System.DBNull.Value)
            {
                this.SetNull(DAO.Adecuation_instrument_genre.Fields.Id_genre);
            }
            else
            {
                this.Id_genre 	= (long)dr[_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Id_genre]];
                this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Id_genre);
            }
        }
        else
        {
            this._isReadOnly = true;
            this.SetNull(DAO.Adecuation_instrument_genre.Fields.Id_genre);
        }
        if (this.HasField(_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Adecuation], dr))
        {
            if (dr[_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Adecuation]] == System.DBNull.Value)
            {
                this.SetNull(DAO.Adecuation_instrument_genre.Fields.Adecuation);
            }
            else
            {
                this.Adecuation 	= (long)dr[_internalNameDictionary[DAO.Adecuation_instrument_genre.Fields.Adecuation]];
                this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Adecuation);
            }
        }
        else
        {
            this._isReadOnly = true;
            this.SetNull(DAO.Adecuation_instrument_genre.Fields.Adecuation);
        }

        // The snapshot comes from this object's own values just filled, so it reflects the DataRow
        // rather than the database.
        if (_concurrency != DAO.Adecuation_instrument_genre.ConcurrencyOptions.Ignore)
        {
            _concurrencyArray = this.GetSerializedObject(this);
        }
    }

    protected bool HasField(string fieldName, SqliteDataReader reader)
    {
        // Scans the result columns by exact, case-sensitive name, so Get calls GetOrdinal only for
        // a column the partial SELECT actually returned.
        for (int i = 0; i < reader.FieldCount; i++)
        {
            if (reader.GetName(i) == fieldName)
            {
                return true;
            }
        }
        return false;
    }

    protected bool HasField(string fieldName, DataRow row)
    {
        // Checks the table schema only, so a column that is present but holds DBNull still counts
        // as present.
        return row.Table.Columns.Contains(fieldName);
    }

    protected void Get(long id, List<DAO.Adecuation_instrument_genre.Fields> fields)
    {
        // The key column is always selected so the loop below can read it. For example, the list
        // [Id_genre] with id 7 gives SELECT [id],[id_genre] FROM [adecuation_instrument_genre]
        // WHERE id=7.
        string columnNames = "[id],";
        // A null or empty list selects every column with *.
        if (fields == null || (fields != null && fields.Count == 0))
        {
            columnNames = "*";
        }
        else
        {
            foreach (DAO.Adecuation_instrument_genre.Fields field in fields)
            {
                columnNames += "[" + _internalNameDictionary[field] + "],";
            }
            // Removes the comma left after the last column name.
            columnNames = columnNames.TrimEnd(',');
        }

        string sql =
            "SELECT "
            + columnNames
            + " FROM " + LayerGenTableNameDelimited
            + " WHERE id=" + id;

        // The connection comes from the shared singleton and is not disposed here; only the
        // command is.
        SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
        using (SqliteCommand cmd = new SqliteCommand())
        {
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            cmd.Connection = connection;
            try
            {
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    // A missing row is reported before any field changes, so the object keeps its
                    // earlier values; the catch below rethrows this wrapped with the SQL text.
                    if (!reader.HasRows)
                    {
                        throw new DAO.RowNotFoundException(
                            "adecuation_instrument_genre: Could not find row with id of "
                            + id);
                    }
                    while(reader.Read())
                    {
                        this.Id 			= (long)reader[LayerGenPrimaryKey];
                        this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Id);
                        // A column left out of the SELECT is marked null just as a DBNull column
                        // is.
                        if (this.HasField("id_family", reader) && !reader.IsDBNull(reader.GetOrdinal("id_family")))
                        {
                            this.Id_family 	= (long)reader["id_family"];
                            this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Id_family);
                        }
                        else
                        {
                            this.SetNull(DAO.Adecuation_instrument_genre.Fields.Id_family);
                        }
                        if (this.HasField("id_genre", reader) && !reader.IsDBNull(reader.GetOrdinal("id_genre")))
                        {
                            this.Id_genre 	= (long)reader["id_genre"];
                            this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Id_genre);
                        }
                        else
                        {
                            this.SetNull(DAO.Adecuation_instrument_genre.Fields.Id_genre);
                        }
                        if (this.HasField("adecuation", reader) && !reader.IsDBNull(reader.GetOrdinal("adecuation")))
                        {
                            this.Adecuation 	= (long)reader["adecuation"];
                            this.UnsetNull(DAO.Adecuation_instrument_genre.Fields.Adecuation);
                        }
                        else
                        {
                            this.SetNull(DAO.Adecuation_instrument_genre.Fields.Adecuation);
                        }
                    }

                    // The setters and SetNull above mark the object dirty, so the flag is cleared
                    // once loading ends; a freshly loaded object therefore writes nothing on Save.
                    this._isDirty = false;

                    if (_concurrency != DAO.Adecuation_instrument_genre.ConcurrencyOptions.Ignore)
                    {
                        _concurrencyArray = this.GetSerializedObject(this);
                    }
                }
            }
            catch(Exception ex)
            {
                // Every failure, RowNotFoundException included, leaves as a plain Exception whose
                // message is the SQL and whose InnerException is the original, so callers must
                // inspect InnerException to tell the cases apart.
                throw new Exception("SQL: " + cmd.CommandText, ex);
            }
        }
    }

    private void Get(long id)
    {
        // Passing null selects every column.
        Get(id, null);
    }

    private void UnsetNull(DAO.Adecuation_instrument_genre.Fields field)
    {
        _nullDictionary[field] = false;
    }

    public void SetNull(DAO.Adecuation_instrument_genre.Fields field)
    {
        // Marking a field null counts as a change, so the next Save writes NULL for it.
        _isDirty = true;
        _nullDictionary[field] = true;
    }

    public bool IsNull(DAO.Adecuation_instrument_genre.Fields field)
    {
        // Reports the tracked mark, not the stored long; a field marked null still returns its
        // last long from the getter.
        return (_nullDictionary[field]);
    }

    private void ResetToDefault()
    {
        // Only the three data fields are marked null; the key and the stored longs are left as
        // they were, and _oldPrimaryKeyValue is resynchronised with _id.
        this._nullDictionary[DAO.Adecuation_instrument_genre.Fields.Id_family]	=true;
        this._nullDictionary[DAO.Adecuation_instrument_genre.Fields.Id_genre]	=true;
        this._nullDictionary[DAO.Adecuation_instrument_genre.Fields.Adecuation]	=true;
        _oldPrimaryKeyValue = this._id;
    }

    public void Delete()
    {
        //	We really don't care right now if the row is already
        //	out of sync since we're deleting it!

        string sql =
            "DELETE FROM " + LayerGenTableNameDelimited
            + " WHERE [id]=" + this._id;

        SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
        using (SqliteCommand cmd = new SqliteCommand())
        {
            cmd.Connection = connection;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception("SQL: " + cmd.CommandText, ex);
            }
        }

        // After a delete the object counts as new: _isUpdate false means the next Save inserts,
        // but with _isDirty false nothing happens until a setter or SetNull is called. For
        // example, setting only Adecuation to 4 then inserts a row with NULL id_family and
        // id_genre under a new key. If the DELETE throws, none of these resets run.
        this.ResetToDefault();
        _isDirty = false;
        _isUpdate = false;
    }

    public void Save()
    {
        // Same as Save(false), so a partially loaded object throws instead of saving.
        Save(false);
    }

    public void Save(bool forceSave)
    {
        // An unchanged object returns at once, even when forceSave is true.
        if (!_isDirty)
            return;
        // A row loaded with only some columns would overwrite the unloaded columns with NULL or
        // stale values, so it refuses to save unless forceSave is true.
        if (_isReadOnly && !forceSave)
        {
            throw new DAO.ReadOnlyException(
                "adecuation_instrument_genre is in a read-only state "
                + "because only partial fields have been loaded!");
        }

        // _isUpdate alone decides between INSERT and UPDATE; it is true after any load and after a
        // successful insert.
        if (!this._isUpdate)
        {
            SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                try
                {
                        cmd.Connection = connection;
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText =
                            "INSERT INTO [adecuation_instrument_genre] ([adecuation],[id_family],[id_genre])"
                            + " VALUES (@val1,@val2,@val3); SELECT last_insert_rowid();";
                        // A field still marked null is written as a database NULL. So an insert
                        // made without setting Adecuation stores NULL in that column.
                        cmd.Parameters.Add(IsNull(DAO.Adecuation_instrument_genre.Fields.Adecuation) ?
                            new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = System.DBNull.Value} :
                            new SqliteParameter("@val1", System.Data.DbType.Int64) {Value =this._adecuation});
                        cmd.Parameters.Add(IsNull(DAO.Adecuation_instrument_genre.Fields.Id_family) ?
                            new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = System.DBNull.Value} :
                            new SqliteParameter("@val2", System.Data.DbType.Int64) {Value =this._id_family});
                        cmd.Parameters.Add(IsNull(DAO.Adecuation_instrument_genre.Fields.Id_genre) ?
                            new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = System.DBNull.Value} :
                            new SqliteParameter("@val3", System.Data.DbType.Int64) {Value =this._id_genre});

                        // The INSERT yields no rows, so the value comes from the trailing
                        // last_insert_rowid() SELECT, which SQLite returns as Int64. If SQLite
                        // assigns rowid 12, _id and _oldPrimaryKeyValue both become 12 and the
                        // next Save updates WHERE id=12.
                        object value = cmd.ExecuteScalar();
                        _id = (Int64)value;
                        _oldPrimaryKeyValue = this._id;
                        // From here the object counts as stored, so a second Save updates the row
                        // instead of inserting another.
                        this._isUpdate = true;
                        this._isDirty = false;

                        // The snapshot is refreshed after a successful write, so a later save
                        // compares against the row as stored.
                        if (_concurrency != DAO.Adecuation_instrument_genre.ConcurrencyOptions.Ignore)
                        {
                            _concurrencyArray = this.GetSerializedObject(new DAO.Adecuation_instrument_genre(_id));
                        }
                }
                catch (Exception ex)
                {
                    // A disk-full error, recognised by its message text, goes to
                    // SqliteDatabase.HandleDiskFullException and is not rethrown here; since the
                    // flag updates above were skipped, the object stays dirty and unsaved.
                    if (ex.Message.Contains("is full"))
                    {
                        SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                    }
                    else
                    {
                        throw new Exception("SQL: " + cmd.CommandText, ex);
                    }
                }
            }
        }
        else
        {
            SqliteConnection connection = DAO.SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand cmd = new SqliteCommand())
            {
                cmd.Connection = connection;
                cmd.CommandType = CommandType.Text;
                // Every data column is rewritten on each update, not only those that changed; the
                // WHERE matches _oldPrimaryKeyValue, the key as loaded or last saved.
                cmd.CommandText =
                    "UPDATE [adecuation_instrument_genre]"
                    + " SET [adecuation]=@val1,[id_family]=@val2,[id_genre]=@val3 WHERE id=@val4";
                cmd.Parameters.Add(IsNull(DAO.Adecuation_instrument_genre.Fields.Adecuation) ?
                    new SqliteParameter("@val1", System.Data.DbType.Int64) {Value = System.DBNull.Value} :
                    new SqliteParameter("@val1", System.Data.DbType.Int64) {Value =this._adecuation});
                cmd.Parameters.Add(IsNull(DAO.Adecuation_instrument_genre.Fields.Id_family) ?
                    new SqliteParameter("@val2", System.Data.DbType.Int64) {Value = System.DBNull.Value} :
                    new SqliteParameter("@val2", System.Data.DbType.Int64) {Value =this._id_family});
                cmd.Parameters.Add(IsNull(DAO.Adecuation_instrument_genre.Fields.Id_genre) ?
                    new SqliteParameter("@val3", System.Data.DbType.Int64) {Value = System.DBNull.Value} :
                    new SqliteParameter("@val3", System.Data.DbType.Int64) {Value =this._id_genre});
                // AddWithValue takes the parameter type from the boxed long.
                cmd.Parameters.AddWithValue("@val4", _oldPrimaryKeyValue);

                // The check runs before anything executes, so an out-of-sync row throws
                // OutOfSyncException with nothing written and the object still dirty.
                if (_concurrency != DAO.Adecuation_instrument_genre.ConcurrencyOptions.Ignore && !IsDataEqual())
                {
                    throw new OutOfSyncException(
                        "adecuation_instrument_genre: Row is out of sync with database! Changes not written to database!");
                }

                try
                {
                    cmd.ExecuteNonQuery();
                    _oldPrimaryKeyValue = this._id;
                    this._isUpdate = true;
                    this._isDirty = false;

                    if (_concurrency != DAO.Adecuation_instrument_genre.ConcurrencyOptions.Ignore)
                    {
                        // The new snapshot comes from a new instance built for _id, not from this
                        // object's values.
                        _concurrencyArray = this.GetSerializedObject(new DAO.Adecuation_instrument_genre(_id));
                    }
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("is full"))
                    {
                        SqliteDatabase.HandleDiskFullException((SqliteException)ex);
                    }
                    else
                    {
                        throw new Exception("SQL: " + cmd.CommandText, ex);
                    }
                }
            }
        }
    }

    internal static DataTable GetAll()
    {
        // Returns every row of the table as a DataTable, passing no parameters.
        return GetBySqlStatement(
            "SELECT * FROM [adecuation_instrument_genre]");
    }

    internal static DataTable GetBySqlStatement(
        string sql,
        params object[] sqlParams)
    {
        // Placeholders {0}, {1} and so on are numbered by argument position. A string argument
        // becomes a bound parameter, with both '{n}' and bare {n} replaced by @valK, where K
        // counts string arguments only. Any other argument is written straight into the SQL text,
        // formatted with the invariant culture when it is IFormattable.
        int oldTokenId = 0;
        int newTokenId = 1;

        Dictionary<string,string> _params = new Dictionary<string,string>();
        // For example, ("... WHERE name='{0}' AND n={1} AND s='{2}'", "a", 2.5, "b") becomes
        // name=@val1 AND n=2.5 AND s=@val2, with @val1 bound to "a" and @val2 to "b"; 2.5 is
        // written as "2.5" whatever the current culture.
        foreach(object param in sqlParams) {
            if (param is string) {
                sql = sql.Replace("'{" + oldTokenId + "}'", "@val" + newTokenId);
                sql = sql.Replace("{" + oldTokenId + "}", "@val" + newTokenId);
                // Keys cannot repeat, because newTokenId grows with every string argument.
                _params.Add("@val" + newTokenId, (string)param);
                newTokenId++;
            }
            else {
                sql = sql.Replace("{" + oldTokenId + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
            }

            // Advances for every argument, string or not, so placeholder numbers follow argument
            // order.
            oldTokenId++;
        }

        // Being static, this method reads the connection string directly instead of from an
        // instance field.
        SqliteConnection connection = DAO.SingletonConnection.getConnection(Universal.GetConnectionString());
        using (SqliteCommand cmd = new SqliteCommand())
        {
            cmd.Connection = connection;
            cmd.CommandType = CommandType.Text;
            cmd.CommandText = sql;

            foreach(KeyValuePair<string,string> dictEntry in _params) {
                cmd.Parameters.AddWithValue(dictEntry.Key, dictEntry.Value);
            }

            try
            {
                using (SqliteDataAdapter da = new SqliteDataAdapter())
                {
                    using (DataSet ds = new DataSet())
                    {
                        da.SelectCommand = cmd;
                        da.Fill(ds);
                        if (ds.Tables.Count > 0)
                        {
                            // Only the first result table is returned.
                            return ds.Tables[0];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("SQL: " + cmd.CommandText, ex);
            }
        }
        // Reached when Fill added no table, as for a statement with no result set; callers then
        // get null rather than an empty table.
        return null;
    }

    //	Concurrency logic
    private byte[] GetSerializedObject(Adecuation_instrument_genre cls)
    {
        // Each value becomes 8 bytes through ObjectToByteArray, so the result is 32 bytes laid out
        // as id, id_family, id_genre, adecuation. For Id 5, the first eight bytes are
        // BitConverter's encoding of 5 in machine byte order.
        byte[] idBytes 	= ObjectToByteArray(cls.Id);
        byte[] id_familyBytes 	= ObjectToByteArray(cls.Id_family);
        byte[] id_genreBytes 	= ObjectToByteArray(cls.Id_genre);
        byte[] adecuationBytes 	= ObjectToByteArray(cls.Adecuation);

        byte[] combinedBytes = new byte[idBytes.Length + id_familyBytes.Length + id_genreBytes.Length + adecuationBytes.Length];
        Array.Copy(idBytes,0,combinedBytes,0,idBytes.Length);
        Array.Copy(id_familyBytes,0,combinedBytes,idBytes.Length,id_familyBytes.Length);
        Array.Copy(id_genreBytes,0,combinedBytes,idBytes.Length + id_familyBytes.Length,id_genreBytes.Length);
        // The four blocks start at offsets 0, 8, 16 and 24.
        Array.Copy(adecuationBytes,0,combinedBytes,idBytes.Length + id_familyBytes.Length + id_genreBytes.Length,adecuationBytes.Length);

        return combinedBytes;
    }

    /// <summary>
    /// The key the row had when last loaded or saved; the UPDATE's WHERE uses it, so a key changed
    /// through the protected Id setter still finds the stored row.
    /// </summary>
    private long _oldPrimaryKeyValue;

    protected bool IsDataEqual()
    {
        // Builds a new instance for the same Id and serialises it, then compares it byte by byte
        // with the snapshot from the last load or save; any difference in length or in a byte
        // means the values no longer match what this object started from.
        DAO.Adecuation_instrument_genre chNew = new DAO.Adecuation_instrument_genre(this.Id);

        byte[] oldBytes = this._concurrencyArray;
        byte[] newBytes = this.GetSerializedObject(chNew);

        if (oldBytes.Length != newBytes.Length)
            return false;

        for (int i = 0; i < oldBytes.Length; i++)
        {
            if (oldBytes[i] != newBytes[i])
                return false;
        }

        return true;
    }

    private byte[] ObjectToByteArray(Object obj)
    {
        if(obj == null)
            return new byte[0];

        // Convert.ToInt64 accepts any numeric type, so each long field yields BitConverter's
        // 8-byte form.
        return BitConverter.GetBytes(Convert.ToInt64(obj));
    }
}
} // End namespace
