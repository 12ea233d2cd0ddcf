/*
 * Maps one row of the SQLite table cocina_desafio_data onto typed fields and writes it back in
 * active-record style. An instance is either new, in which case Save inserts it, or filled from
 * the database by id, by id with a subset of columns, or from a DataRow, in which case Save
 * updates it. Every setter marks the record dirty and updates a per-field null flag, and Save
 * turns those flags into NULL or value parameters. When a concurrency option other than Ignore is
 * chosen, a byte snapshot of all field values is taken after each load and save. Before an update
 * that snapshot is compared with a fresh read of the row, and the write is refused if they differ.
 * Static helpers run ad-hoc queries and return the result as a DataTable.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using DAO;
using Fields = DAO.Cocina_desafio_data.Fields;
using ConcurrencyOptions = DAO.Cocina_desafio_data.ConcurrencyOptions;

namespace DAOData
{
    /// <summary>
    /// Abstract base that holds the state and SQL for the table. Save and IsDataEqual construct
    /// DAO.Cocina_desafio_data by id to read the stored row back, so that type must accept a long
    /// id.
    /// </summary>
    [Serializable]
    public abstract class Cocina_desafio_data
    {
        /// <summary>
        /// Backing value for Id. It is 0 on a new record until Save stores the rowid that SQLite
        /// returns after the INSERT.
        /// </summary>
        private long _id;
        private string _jugadores;
        private string _platos;
        private long _tema_del_dia;
        private long _dificultad;
        private long _paciencia_tipo;
        private long _puntuacion;
        private long _grabar_video;
        private long _id_organizador;

        /// <summary>
        /// Unlike the other numeric columns, this one is read through Convert.ToSingle. That call
        /// accepts whatever numeric type the provider returns, whereas a direct unboxing cast to
        /// float would throw unless the boxed value were exactly a float.
        /// </summary>
        private float _fecha_creacion;

        private long _combo;
        private long _refresco;
        private long _puntuacion_a_superar;

        /// <summary>
        /// Set by every setter and by SetNull, and cleared after a load, a save or a delete. While
        /// it is false, Save returns without touching the database.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Copied from ConnectionString in every constructor and used by Get, Delete and Save. The
        /// static GetBySqlStatement has no instance, so it asks Universal for the string itself.
        /// </summary>
        private readonly string _connectionString;

        /// <summary>
        /// False means Save runs an INSERT, and true means it runs an UPDATE keyed on
        /// _oldPrimaryKeyValue. The loading constructors and a successful insert set it to true,
        /// and Delete sets it back to false.
        /// </summary>
        protected bool _isUpdate;
        /// <summary>
        /// Set when only some columns were loaded, either through a non-empty field list or by Fill
        /// finding a column missing from the DataRow. Save(false) refuses to write while it is
        /// true.
        /// </summary>
        private bool _isReadOnly;
        /// <summary>
        /// Byte snapshot built by GetSerializedObject. It is only assigned when _concurrency is not
        /// Ignore, and IsDataEqual compares it with a fresh read before an update.
        /// </summary>
        private byte[] _concurrencyArray;

        /// <summary>
        /// Fixed for the life of the instance by the constructor that ran. Ignore skips every
        /// snapshot and the out-of-sync check.
        /// </summary>
        private readonly ConcurrencyOptions _concurrency;
        protected const string LayerGenTableName = "cocina_desafio_data";
        /// <summary>
        /// The square brackets quote the identifier. The SQL in Get, Delete and Save repeats this
        /// exact bracketed name as literal text.
        /// </summary>
        protected const string LayerGenTableNameDelimited = "[cocina_desafio_data]";
        private const string LayerGenFieldNames = "[combo],[dificultad],[fecha_creacion],[grabar_video],[id_organizador],[jugadores],[paciencia_tipo],[platos],[puntuacion],[puntuacion_a_superar],[refresco],[tema_del_dia]";
        private const string LayerGenValueNames = "@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12";
        /// <summary>
        /// Name of the key column. It is also the value stored for Fields.Id in the name map and
        /// the column name Get reads the key from.
        /// </summary>
        protected const string LayerGenPrimaryKey = "id";
        /// <summary>
        /// True means the field is treated as NULL. All thirteen entries start true, the setters
        /// and loaders clear them, and Save sends DBNull for every entry that is still true.
        /// </summary>
        private readonly Dictionary<Fields, bool> _nullDictionary;
        /// <summary>
        /// Maps each Fields value to its column name. Fill and the column list in Get use it, so a
        /// renamed column has to change here and also in the literal SQL and reader lookups
        /// elsewhere in the class.
        /// </summary>
        private readonly Dictionary<Fields, string> _internalNameDictionary;
        private long _oldPrimaryKeyValue;
        /// <summary>
        /// Field initializers run before any constructor body, so this value is already set when
        /// each constructor copies it into _connectionString.
        /// </summary>
        private readonly string ConnectionString = Universal.GetConnectionString();

        /// <summary>
        /// Creates an empty record to be inserted. All fields start flagged null, so a Save after
        /// setting only some of them writes NULL for the rest.
        /// </summary>
        protected Cocina_desafio_data()
        {
            // A plain new record gets no concurrency snapshot, and Save's insert path skips the
            // out-of-sync check.
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            var dic = new Dictionary<Fields, bool>();
            dic.Add(Fields.Id, true);
            dic.Add(Fields.Jugadores, true);
            dic.Add(Fields.Platos, true);
            dic.Add(Fields.Tema_del_dia, true);
            dic.Add(Fields.Dificultad, true);
            dic.Add(Fields.Paciencia_tipo, true);
            dic.Add(Fields.Puntuacion, true);
            dic.Add(Fields.Grabar_video, true);
            dic.Add(Fields.Id_organizador, true);
            dic.Add(Fields.Fecha_creacion, true);
            dic.Add(Fields.Combo, true);
            dic.Add(Fields.Refresco, true);
            dic.Add(Fields.Puntuacion_a_superar, true);
            _nullDictionary = dic;
            // Every constructor repeats this same map. An entry missing from it would make Fill
            // and the partial-column Get throw KeyNotFoundException for that field.
            var internalDic = new Dictionary<Fields, string>();
            internalDic.Add(Fields.Id, LayerGenPrimaryKey);
            internalDic.Add(Fields.Jugadores, "jugadores");
            internalDic.Add(Fields.Platos, "platos");
            internalDic.Add(Fields.Tema_del_dia, "tema_del_dia");
            internalDic.Add(Fields.Dificultad, "dificultad");
            internalDic.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            internalDic.Add(Fields.Puntuacion, "puntuacion");
            internalDic.Add(Fields.Grabar_video, "grabar_video");
            internalDic.Add(Fields.Id_organizador, "id_organizador");
            internalDic.Add(Fields.Fecha_creacion, "fecha_creacion");
            internalDic.Add(Fields.Combo, "combo");
            internalDic.Add(Fields.Refresco, "refresco");
            internalDic.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            _internalNameDictionary = internalDic;
            // _id is still 0 here. The captured key only matters once an insert replaces it with
            // the rowid.
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads every column of the row with the given id and leaves the record writable. A
        /// missing row surfaces from Get as an Exception whose message carries the SQL text.
        /// </summary>
        protected Cocina_desafio_data(long id)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            var dic = new Dictionary<Fields, bool>();
            dic.Add(Fields.Id, true);
            dic.Add(Fields.Jugadores, true);
            dic.Add(Fields.Platos, true);
            dic.Add(Fields.Tema_del_dia, true);
            dic.Add(Fields.Dificultad, true);
            dic.Add(Fields.Paciencia_tipo, true);
            dic.Add(Fields.Puntuacion, true);
            dic.Add(Fields.Grabar_video, true);
            dic.Add(Fields.Id_organizador, true);
            dic.Add(Fields.Fecha_creacion, true);
            dic.Add(Fields.Combo, true);
            dic.Add(Fields.Refresco, true);
            dic.Add(Fields.Puntuacion_a_superar, true);
            _nullDictionary = dic;
            var internalDic = new Dictionary<Fields, string>();
            internalDic.Add(Fields.Id, LayerGenPrimaryKey);
            internalDic.Add(Fields.Jugadores, "jugadores");
            internalDic.Add(Fields.Platos, "platos");
            internalDic.Add(Fields.Tema_del_dia, "tema_del_dia");
            internalDic.Add(Fields.Dificultad, "dificultad");
            internalDic.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            internalDic.Add(Fields.Puntuacion, "puntuacion");
            internalDic.Add(Fields.Grabar_video, "grabar_video");
            internalDic.Add(Fields.Id_organizador, "id_organizador");
            internalDic.Add(Fields.Fecha_creacion, "fecha_creacion");
            internalDic.Add(Fields.Combo, "combo");
            internalDic.Add(Fields.Refresco, "refresco");
            internalDic.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            _internalNameDictionary = internalDic;
            // The load has to finish before the old key is captured, otherwise _oldPrimaryKeyValue
            // would keep the default 0 instead of the loaded id.
            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Loads only the listed fields. A non-empty list makes the record read-only so that Save
        /// cannot overwrite unloaded columns with NULL.
        /// </summary>
        protected Cocina_desafio_data(long id, List<Fields> fields)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isDirty = false;
            // A null or empty list means a full load, because Get then selects *, so the record
            // stays writable. For example, a list holding Platos selects only [id] and [platos],
            // and the record becomes read-only.
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            var dic = new Dictionary<Fields, bool>();
            dic.Add(Fields.Id, true);
            dic.Add(Fields.Jugadores, true);
            dic.Add(Fields.Platos, true);
            dic.Add(Fields.Tema_del_dia, true);
            dic.Add(Fields.Dificultad, true);
            dic.Add(Fields.Paciencia_tipo, true);
            dic.Add(Fields.Puntuacion, true);
            dic.Add(Fields.Grabar_video, true);
            dic.Add(Fields.Id_organizador, true);
            dic.Add(Fields.Fecha_creacion, true);
            dic.Add(Fields.Combo, true);
            dic.Add(Fields.Refresco, true);
            dic.Add(Fields.Puntuacion_a_superar, true);
            _nullDictionary = dic;
            var internalDic = new Dictionary<Fields, string>();
            internalDic.Add(Fields.Id, LayerGenPrimaryKey);
            internalDic.Add(Fields.Jugadores, "jugadores");
            internalDic.Add(Fields.Platos, "platos");
            internalDic.Add(Fields.Tema_del_dia, "tema_del_dia");
            internalDic.Add(Fields.Dificultad, "dificultad");
            internalDic.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            internalDic.Add(Fields.Puntuacion, "puntuacion");
            internalDic.Add(Fields.Grabar_video, "grabar_video");
            internalDic.Add(Fields.Id_organizador, "id_organizador");
            internalDic.Add(Fields.Fecha_creacion, "fecha_creacion");
            internalDic.Add(Fields.Combo, "combo");
            internalDic.Add(Fields.Refresco, "refresco");
            internalDic.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            _internalNameDictionary = internalDic;

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Builds a record from a row that has already been fetched, with no database call. Fill's
        /// setters raise _isDirty, which is why it is cleared afterwards instead of being set
        /// before Fill.
        /// </summary>
        protected Cocina_desafio_data(DataRow dr)
        {
            _concurrency = ConcurrencyOptions.Ignore;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            var dic = new Dictionary<Fields, bool>();
            dic.Add(Fields.Id, true);
            dic.Add(Fields.Jugadores, true);
            dic.Add(Fields.Platos, true);
            dic.Add(Fields.Tema_del_dia, true);
            dic.Add(Fields.Dificultad, true);
            dic.Add(Fields.Paciencia_tipo, true);
            dic.Add(Fields.Puntuacion, true);
            dic.Add(Fields.Grabar_video, true);
            dic.Add(Fields.Id_organizador, true);
            dic.Add(Fields.Fecha_creacion, true);
            dic.Add(Fields.Combo, true);
            dic.Add(Fields.Refresco, true);
            dic.Add(Fields.Puntuacion_a_superar, true);
            _nullDictionary = dic;
            var internalDic = new Dictionary<Fields, string>();
            internalDic.Add(Fields.Id, LayerGenPrimaryKey);
            internalDic.Add(Fields.Jugadores, "jugadores");
            internalDic.Add(Fields.Platos, "platos");
            internalDic.Add(Fields.Tema_del_dia, "tema_del_dia");
            internalDic.Add(Fields.Dificultad, "dificultad");
            internalDic.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            internalDic.Add(Fields.Puntuacion, "puntuacion");
            internalDic.Add(Fields.Grabar_video, "grabar_video");
            internalDic.Add(Fields.Id_organizador, "id_organizador");
            internalDic.Add(Fields.Fecha_creacion, "fecha_creacion");
            internalDic.Add(Fields.Combo, "combo");
            internalDic.Add(Fields.Refresco, "refresco");
            internalDic.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            _internalNameDictionary = internalDic;

            Fill(dr);
            // Clearing the flag after Fill makes a freshly filled record count as unchanged, so an
            // immediate Save writes nothing.
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// New record with a chosen concurrency option. No snapshot exists until the first Save
        /// inserts the row and reads it back.
        /// </summary>
        protected Cocina_desafio_data(ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = false;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            var dic = new Dictionary<Fields, bool>();
            dic.Add(Fields.Id, true);
            dic.Add(Fields.Jugadores, true);
            dic.Add(Fields.Platos, true);
            dic.Add(Fields.Tema_del_dia, true);
            dic.Add(Fields.Dificultad, true);
            dic.Add(Fields.Paciencia_tipo, true);
            dic.Add(Fields.Puntuacion, true);
            dic.Add(Fields.Grabar_video, true);
            dic.Add(Fields.Id_organizador, true);
            dic.Add(Fields.Fecha_creacion, true);
            dic.Add(Fields.Combo, true);
            dic.Add(Fields.Refresco, true);
            dic.Add(Fields.Puntuacion_a_superar, true);
            _nullDictionary = dic;
            var internalDic = new Dictionary<Fields, string>();
            internalDic.Add(Fields.Id, LayerGenPrimaryKey);
            internalDic.Add(Fields.Jugadores, "jugadores");
            internalDic.Add(Fields.Platos, "platos");
            internalDic.Add(Fields.Tema_del_dia, "tema_del_dia");
            internalDic.Add(Fields.Dificultad, "dificultad");
            internalDic.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            internalDic.Add(Fields.Puntuacion, "puntuacion");
            internalDic.Add(Fields.Grabar_video, "grabar_video");
            internalDic.Add(Fields.Id_organizador, "id_organizador");
            internalDic.Add(Fields.Fecha_creacion, "fecha_creacion");
            internalDic.Add(Fields.Combo, "combo");
            internalDic.Add(Fields.Refresco, "refresco");
            internalDic.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            _internalNameDictionary = internalDic;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Same as the id constructor, but when concurrency is not Ignore, Get also stores the
        /// snapshot that a later update is checked against.
        /// </summary>
        protected Cocina_desafio_data(long id, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            var dic = new Dictionary<Fields, bool>();
            dic.Add(Fields.Id, true);
            dic.Add(Fields.Jugadores, true);
            dic.Add(Fields.Platos, true);
            dic.Add(Fields.Tema_del_dia, true);
            dic.Add(Fields.Dificultad, true);
            dic.Add(Fields.Paciencia_tipo, true);
            dic.Add(Fields.Puntuacion, true);
            dic.Add(Fields.Grabar_video, true);
            dic.Add(Fields.Id_organizador, true);
            dic.Add(Fields.Fecha_creacion, true);
            dic.Add(Fields.Combo, true);
            dic.Add(Fields.Refresco, true);
            dic.Add(Fields.Puntuacion_a_superar, true);
            _nullDictionary = dic;
            var internalDic = new Dictionary<Fields, string>();
            internalDic.Add(Fields.Id, LayerGenPrimaryKey);
            internalDic.Add(Fields.Jugadores, "jugadores");
            internalDic.Add(Fields.Platos, "platos");
            internalDic.Add(Fields.Tema_del_dia, "tema_del_dia");
            internalDic.Add(Fields.Dificultad, "dificultad");
            internalDic.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            internalDic.Add(Fields.Puntuacion, "puntuacion");
            internalDic.Add(Fields.Grabar_video, "grabar_video");
            internalDic.Add(Fields.Id_organizador, "id_organizador");
            internalDic.Add(Fields.Fecha_creacion, "fecha_creacion");
            internalDic.Add(Fields.Combo, "combo");
            internalDic.Add(Fields.Refresco, "refresco");
            internalDic.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            _internalNameDictionary = internalDic;

            Get(id);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Partial load combined with a concurrency option. The read-only rule follows the field
        /// list in the same way as the constructor without concurrency.
        /// </summary>
        protected Cocina_desafio_data(long id, List<Fields> fields, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isDirty = false;
            _isReadOnly = fields != null && fields.Count > 0;
            _connectionString = ConnectionString;
            var dic = new Dictionary<Fields, bool>();
            dic.Add(Fields.Id, true);
            dic.Add(Fields.Jugadores, true);
            dic.Add(Fields.Platos, true);
            dic.Add(Fields.Tema_del_dia, true);
            dic.Add(Fields.Dificultad, true);
            dic.Add(Fields.Paciencia_tipo, true);
            dic.Add(Fields.Puntuacion, true);
            dic.Add(Fields.Grabar_video, true);
            dic.Add(Fields.Id_organizador, true);
            dic.Add(Fields.Fecha_creacion, true);
            dic.Add(Fields.Combo, true);
            dic.Add(Fields.Refresco, true);
            dic.Add(Fields.Puntuacion_a_superar, true);
            _nullDictionary = dic;
            var internalDic = new Dictionary<Fields, string>();
            internalDic.Add(Fields.Id, LayerGenPrimaryKey);
            internalDic.Add(Fields.Jugadores, "jugadores");
            internalDic.Add(Fields.Platos, "platos");
            internalDic.Add(Fields.Tema_del_dia, "tema_del_dia");
            internalDic.Add(Fields.Dificultad, "dificultad");
            internalDic.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            internalDic.Add(Fields.Puntuacion, "puntuacion");
            internalDic.Add(Fields.Grabar_video, "grabar_video");
            internalDic.Add(Fields.Id_organizador, "id_organizador");
            internalDic.Add(Fields.Fecha_creacion, "fecha_creacion");
            internalDic.Add(Fields.Combo, "combo");
            internalDic.Add(Fields.Refresco, "refresco");
            internalDic.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            _internalNameDictionary = internalDic;

            Get(id, fields);
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// DataRow variant with a concurrency option. Fill takes the snapshot at its end when the
        /// option is not Ignore.
        /// </summary>
        protected Cocina_desafio_data(DataRow dr, ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
            _isUpdate = true;
            _isReadOnly = false;
            _connectionString = ConnectionString;
            var dic = new Dictionary<Fields, bool>();
            dic.Add(Fields.Id, true);
            dic.Add(Fields.Jugadores, true);
            dic.Add(Fields.Platos, true);
            dic.Add(Fields.Tema_del_dia, true);
            dic.Add(Fields.Dificultad, true);
            dic.Add(Fields.Paciencia_tipo, true);
            dic.Add(Fields.Puntuacion, true);
            dic.Add(Fields.Grabar_video, true);
            dic.Add(Fields.Id_organizador, true);
            dic.Add(Fields.Fecha_creacion, true);
            dic.Add(Fields.Combo, true);
            dic.Add(Fields.Refresco, true);
            dic.Add(Fields.Puntuacion_a_superar, true);
            _nullDictionary = dic;
            var internalDic = new Dictionary<Fields, string>();
            internalDic.Add(Fields.Id, LayerGenPrimaryKey);
            internalDic.Add(Fields.Jugadores, "jugadores");
            internalDic.Add(Fields.Platos, "platos");
            internalDic.Add(Fields.Tema_del_dia, "tema_del_dia");
            internalDic.Add(Fields.Dificultad, "dificultad");
            internalDic.Add(Fields.Paciencia_tipo, "paciencia_tipo");
            internalDic.Add(Fields.Puntuacion, "puntuacion");
            internalDic.Add(Fields.Grabar_video, "grabar_video");
            internalDic.Add(Fields.Id_organizador, "id_organizador");
            internalDic.Add(Fields.Fecha_creacion, "fecha_creacion");
            internalDic.Add(Fields.Combo, "combo");
            internalDic.Add(Fields.Refresco, "refresco");
            internalDic.Add(Fields.Puntuacion_a_superar, "puntuacion_a_superar");
            _internalNameDictionary = internalDic;

            Fill(dr);
            _isDirty = false;
            _oldPrimaryKeyValue = _id;
        }


        /// <summary>
        /// The setter is protected and marks the record dirty, but it never touches the null flag
        /// for Id. Fill and Get therefore clear that flag explicitly after assigning the key.
        /// </summary>
        public virtual long Id
        {
            get { return _id; }
            protected set { _id = value; _isDirty = true; }
        }
        public virtual string Jugadores
        {
            get { return _jugadores; }
            // Assigning null flags the field as null; Save then stores NULL.
            set { _jugadores = value; _isDirty = true; if (value == null) { SetNull(Fields.Jugadores); } else { UnsetNull(Fields.Jugadores); } }
        }
        public virtual string Platos
        {
            get { return _platos; }
            set { _platos = value; _isDirty = true; if (value == null) { SetNull(Fields.Platos); } else { UnsetNull(Fields.Platos); } }
        }
        /// <summary>
        /// Value-type setters always clear the null flag. To store NULL in one of these columns,
        /// call SetNull after the last assignment.
        /// </summary>
        public virtual long Tema_del_dia
        {
            get { return _tema_del_dia; }
            set { _tema_del_dia = value; _isDirty = true; UnsetNull(Fields.Tema_del_dia); }
        }
        public virtual long Dificultad
        {
            get { return _dificultad; }
            set { _dificultad = value; _isDirty = true; UnsetNull(Fields.Dificultad); }
        }
        public virtual long Paciencia_tipo
        {
            get { return _paciencia_tipo; }
            set { _paciencia_tipo = value; _isDirty = true; UnsetNull(Fields.Paciencia_tipo); }
        }
        public virtual long Puntuacion
        {
            get { return _puntuacion; }
            set { _puntuacion = value; _isDirty = true; UnsetNull(Fields.Puntuacion); }
        }
        public virtual long Grabar_video
        {
            get { return _grabar_video; }
            set { _grabar_video = value; _isDirty = true; UnsetNull(Fields.Grabar_video); }
        }
        public virtual long Id_organizador
        {
            get { return _id_organizador; }
            set { _id_organizador = value; _isDirty = true; UnsetNull(Fields.Id_organizador); }
        }
        /// <summary>
        /// The value is kept as a float and sent to SQLite with DbType.Single.
        /// </summary>
        public virtual float Fecha_creacion
        {
            get { return _fecha_creacion; }
            set { _fecha_creacion = value; _isDirty = true; UnsetNull(Fields.Fecha_creacion); }
        }
        public virtual long Combo
        {
            get { return _combo; }
            set { _combo = value; _isDirty = true; UnsetNull(Fields.Combo); }
        }
        public virtual long Refresco
        {
            get { return _refresco; }
            set { _refresco = value; _isDirty = true; UnsetNull(Fields.Refresco); }
        }
        public virtual long Puntuacion_a_superar
        {
            get { return _puntuacion_a_superar; }
            set { _puntuacion_a_superar = value; _isDirty = true; UnsetNull(Fields.Puntuacion_a_superar); }
        }
        /// <summary>
        /// Copies each column from the DataRow in three cases: a DBNull value sets the null flag, a
        /// real value goes through the setter, and a missing column sets the null flag and makes
        /// the record read-only. For example, a row from SELECT [id],[platos] leaves the other
        /// eleven columns missing and the record read-only.
        /// </summary>
        protected void Fill(DataRow dr)
        {
            if (HasField(_internalNameDictionary[Fields.Id], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id]] == DBNull.Value)
                    SetNull(Fields.Id);
                else
                {
                    // An unboxing cast to long only succeeds when the DataRow holds an Int64. Any
                    // other boxed numeric type throws InvalidCastException here.
                    Id = (long)dr[_internalNameDictionary[Fields.Id]];
                    UnsetNull(Fields.Id);
                }
            }
            else
            {
                // Without a key column the record cannot be matched to a row, so it is made
                // read-only like any other partial row.
                _isReadOnly = true;
                SetNull(Fields.Id);
            }
            if (HasField(_internalNameDictionary[Fields.Jugadores], dr))
            {
                if (dr[_internalNameDictionary[Fields.Jugadores]] == DBNull.Value)
                    SetNull(Fields.Jugadores);
                else
                {
                    Jugadores = (string)dr[_internalNameDictionary[Fields.Jugadores]];
                    UnsetNull(Fields.Jugadores);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Jugadores);
            }
            if (HasField(_internalNameDictionary[Fields.Platos], dr))
            {
                if (dr[_internalNameDictionary[Fields.Platos]] == DBNull.Value)
                    SetNull(Fields.Platos);
                else
                {
                    Platos = (string)dr[_internalNameDictionary[Fields.Platos]];
                    UnsetNull(Fields.Platos);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Platos);
            }
            if (HasField(_internalNameDictionary[Fields.Tema_del_dia], dr))
            {
                if (dr[_internalNameDictionary[Fields.Tema_del_dia]] == DBNull.Value)
                    SetNull(Fields.Tema_del_dia);
                else
                {
                    Tema_del_dia = (long)dr[_internalNameDictionary[Fields.Tema_del_dia]];
                    UnsetNull(Fields.Tema_del_dia);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Tema_del_dia);
            }
            if (HasField(_internalNameDictionary[Fields.Dificultad], dr))
            {
                if (dr[_internalNameDictionary[Fields.Dificultad]] == DBNull.Value)
                    SetNull(Fields.Dificultad);
                else
                {
                    Dificultad = (long)dr[_internalNameDictionary[Fields.Dificultad]];
                    UnsetNull(Fields.Dificultad);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Dificultad);
            }
            if (HasField(_internalNameDictionary[Fields.Paciencia_tipo], dr))
            {
                if (dr[_internalNameDictionary[Fields.Paciencia_tipo]] == DBNull.Value)
                    SetNull(Fields.Paciencia_tipo);
                else
                {
                    Paciencia_tipo = (long)dr[_internalNameDictionary[Fields.Paciencia_tipo]];
                    UnsetNull(Fields.Paciencia_tipo);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Paciencia_tipo);
            }
            if (HasField(_internalNameDictionary[Fields.Puntuacion], dr))
            {
                if (dr[_internalNameDictionary[Fields.Puntuacion]] == DBNull.Value)
                    SetNull(Fields.Puntuacion);
                else
                {
                    Puntuacion = (long)dr[_internalNameDictionary[Fields.Puntuacion]];
                    UnsetNull(Fields.Puntuacion);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Puntuacion);
            }
            if (HasField(_internalNameDictionary[Fields.Grabar_video], dr))
            {
                if (dr[_internalNameDictionary[Fields.Grabar_video]] == DBNull.Value)
                    SetNull(Fields.Grabar_video);
                else
                {
                    Grabar_video = (long)dr[_internalNameDictionary[Fields.Grabar_video]];
                    UnsetNull(Fields.Grabar_video);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Grabar_video);
            }
            if (HasField(_internalNameDictionary[Fields.Id_organizador], dr))
            {
                if (dr[_internalNameDictionary[Fields.Id_organizador]] == DBNull.Value)
                    SetNull(Fields.Id_organizador);
                else
                {
                    Id_organizador = (long)dr[_internalNameDictionary[Fields.Id_organizador]];
                    UnsetNull(Fields.Id_organizador);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Id_organizador);
            }
            if (HasField(_internalNameDictionary[Fields.Fecha_creacion], dr))
            {
                if (dr[_internalNameDictionary[Fields.Fecha_creacion]] == DBNull.Value)
                    SetNull(Fields.Fecha_creacion);
                else
                {
                    // Convert.ToSingle accepts double or other numeric cells, while the long
                    // columns around it need an exact Int64.
                    Fecha_creacion = Convert.ToSingle(dr[_internalNameDictionary[Fields.Fecha_creacion]]);
                    UnsetNull(Fields.Fecha_creacion);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Fecha_creacion);
            }
            if (HasField(_internalNameDictionary[Fields.Combo], dr))
            {
                if (dr[_internalNameDictionary[Fields.Combo]] == DBNull.Value)
                    SetNull(Fields.Combo);
                else
                {
                    Combo = (long)dr[_internalNameDictionary[Fields.Combo]];
                    UnsetNull(Fields.Combo);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Combo);
            }
            if (HasField(_internalNameDictionary[Fields.Refresco], dr))
            {
                if (dr[_internalNameDictionary[Fields.Refresco]] == DBNull.Value)
                    SetNull(Fields.Refresco);
                else
                {
                    Refresco = (long)dr[_internalNameDictionary[Fields.Refresco]];
                    UnsetNull(Fields.Refresco);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Refresco);
            }
            if (HasField(_internalNameDictionary[Fields.Puntuacion_a_superar], dr))
            {
                if (dr[_internalNameDictionary[Fields.Puntuacion_a_superar]] == DBNull.Value)
                    SetNull(Fields.Puntuacion_a_superar);
                else
                {
                    Puntuacion_a_superar = (long)dr[_internalNameDictionary[Fields.Puntuacion_a_superar]];
                    UnsetNull(Fields.Puntuacion_a_superar);
                }
            }
            else
            {
                _isReadOnly = true;
                SetNull(Fields.Puntuacion_a_superar);
            }
            // The snapshot is built after every field has been assigned, so it reflects the loaded
            // values.
            if (_concurrency != ConcurrencyOptions.Ignore)
                _concurrencyArray = GetSerializedObject(this);
        }

        /// <summary>
        /// Linear scan that compares each name with ordinal, case-sensitive string equality. Get
        /// calls it once for every column of every row it reads.
        /// </summary>
        protected bool HasField(string fieldName, SqliteDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i)==fieldName) return true;
            }
            return false;
        }

        /// <summary>
        /// Asks the DataRow's table schema whether the column exists. Fill uses the answer to tell
        /// a missing column apart from one that holds NULL.
        /// </summary>
        protected bool HasField(string fieldName, DataRow row)
        {
            return row.Table.Columns.Contains(fieldName);
        }

        /// <summary>
        /// Builds the select list, runs the query and copies the single result row into the fields.
        /// The key column is always requested, so the loop can always read the key. For example,
        /// fields of Jugadores and Combo give "[id],[jugadores],[combo]" once the trailing comma is
        /// trimmed.
        /// </summary>
        protected void Get(long id, List<Fields> fields)
        {
            var sqlFields = "[id],";
            // A null or empty list selects every column, which is the full-load path that
            // Get(long) uses.
            if (fields == null || fields.Count == 0)
            {
                sqlFields = "*";
            }
            else
            {
                foreach (var field in fields)
                {
                    // Each listed field is looked up in the name map. A field listed twice, or
                    // Fields.Id itself, produces a repeated column in the select list.
                    sqlFields += "[" + _internalNameDictionary[field] + "],";
                }
                sqlFields = sqlFields.TrimEnd(',');
            }
            // The id is a long, so its text holds only digits and possibly a leading minus sign.
            var cmd = "SELECT " + sqlFields + " FROM [cocina_desafio_data] WHERE id=" + id;
            // The connection comes from SingletonConnection and is not wrapped in using. Only the
            // command and the reader are disposed in this method.
            var connection = SingletonConnection.getConnection(_connectionString);
            using (var command = new SqliteCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = cmd;
                command.Connection = connection;
                try
                {
                    using (var reader = command.ExecuteReader())
                    {
                        if (!reader.HasRows)
                        {
                            // This throw happens inside the try block, so the catch below rewraps
                            // it as an Exception with the SQL text as its message and this
                            // exception as the inner one.
                            throw new RowNotFoundException("cocina_desafio_data: Could not find row with id of " + id);
                        }
                        // The WHERE clause matches a single key. If more than one row came back,
                        // each row would overwrite the fields and the last one would remain.
                        while (reader.Read())
                        {
                            // Going through the setter marks the record dirty even on a fresh
                            // load; the flag is cleared after the loop.
                            Id = (long)reader[LayerGenPrimaryKey];
                            UnsetNull(Fields.Id);
                            // HasField is checked before GetOrdinal because asking a reader for a
                            // column it does not have throws. Columns left out of a partial select
                            // therefore come out flagged null instead of failing.
                            if (!HasField("jugadores", reader) || reader.IsDBNull(reader.GetOrdinal("jugadores")))
                                SetNull(Fields.Jugadores);
                            else
                            {
                                Jugadores = (string)reader["jugadores"];
                                UnsetNull(Fields.Jugadores);
                            }
                            if (!HasField("platos", reader) || reader.IsDBNull(reader.GetOrdinal("platos")))
                                SetNull(Fields.Platos);
                            else
                            {
                                Platos = (string)reader["platos"];
                                UnsetNull(Fields.Platos);
                            }
                            if (!HasField("tema_del_dia", reader) || reader.IsDBNull(reader.GetOrdinal("tema_del_dia")))
                                SetNull(Fields.Tema_del_dia);
                            else
                            {
                                // Like Fill, this assumes the provider hands back integer columns
                                // as Int64 for the unboxing cast.
                                Tema_del_dia = (long)reader["tema_del_dia"];
                                UnsetNull(Fields.Tema_del_dia);
                            }
                            if (!HasField("dificultad", reader) || reader.IsDBNull(reader.GetOrdinal("dificultad")))
                                SetNull(Fields.Dificultad);
                            else
                            {
                                Dificultad = (long)reader["dificultad"];
                                UnsetNull(Fields.Dificultad);
                            }
                            if (!HasField("paciencia_tipo", reader) || reader.IsDBNull(reader.GetOrdinal("paciencia_tipo")))
                                SetNull(Fields.Paciencia_tipo);
                            else
                            {
                                Paciencia_tipo = (long)reader["paciencia_tipo"];
                                UnsetNull(Fields.Paciencia_tipo);
                            }
                            if (!HasField("puntuacion", reader) || reader.IsDBNull(reader.GetOrdinal("puntuacion")))
                                SetNull(Fields.Puntuacion);
                            else
                            {
                                Puntuacion = (long)reader["puntuacion"];
                                UnsetNull(Fields.Puntuacion);
                            }
                            if (!HasField("grabar_video", reader) || reader.IsDBNull(reader.GetOrdinal("grabar_video")))
                                SetNull(Fields.Grabar_video);
                            else
                            {
                                Grabar_video = (long)reader["grabar_video"];
                                UnsetNull(Fields.Grabar_video);
                            }
                            if (!HasField("id_organizador", reader) || reader.IsDBNull(reader.GetOrdinal("id_organizador")))
                                SetNull(Fields.Id_organizador);
                            else
                            {
                                Id_organizador = (long)reader["id_organizador"];
                                UnsetNull(Fields.Id_organizador);
                            }
                            if (!HasField("fecha_creacion", reader) || reader.IsDBNull(reader.GetOrdinal("fecha_creacion")))
                                SetNull(Fields.Fecha_creacion);
                            else
                            {
                                // The float column is converted rather than cast, for the same
                                // reason as in Fill.
                                Fecha_creacion = Convert.ToSingle(reader["fecha_creacion"]);
                                UnsetNull(Fields.Fecha_creacion);
                            }
                            if (!HasField("combo", reader) || reader.IsDBNull(reader.GetOrdinal("combo")))
                                SetNull(Fields.Combo);
                            else
                            {
                                Combo = (long)reader["combo"];
                                UnsetNull(Fields.Combo);
                            }
                            if (!HasField("refresco", reader) || reader.IsDBNull(reader.GetOrdinal("refresco")))
                                SetNull(Fields.Refresco);
                            else
                            {
                                Refresco = (long)reader["refresco"];
                                UnsetNull(Fields.Refresco);
                            }
                            if (!HasField("puntuacion_a_superar", reader) || reader.IsDBNull(reader.GetOrdinal("puntuacion_a_superar")))
                                SetNull(Fields.Puntuacion_a_superar);
                            else
                            {
                                Puntuacion_a_superar = (long)reader["puntuacion_a_superar"];
                                UnsetNull(Fields.Puntuacion_a_superar);
                            }
                        }
                        // The setters used in the loop raised the dirty flag, so clearing it here
                        // makes a fresh load count as unchanged.
                        _isDirty = false;
                        // Taken only after a successful read, so the snapshot matches what was
                        // just loaded.
                        if (_concurrency != ConcurrencyOptions.Ignore)
                            _concurrencyArray = GetSerializedObject(this);
                    }
                }
                catch (Exception e)
                {
                    // Every failure in the read, including a missing row, leaves this method as an
                    // Exception that carries the SQL statement.
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
        }

        /// <summary>
        /// Full load of every column, used by the constructors that take only an id.
        /// </summary>
        private void Get(long id)
        {
            Get(id, null);
        }
        /// <summary>
        /// Does not touch _isDirty. The setters that call it have already raised the flag, and the
        /// load paths clear it once they finish.
        /// </summary>
        private void UnsetNull(Fields field)
        {
            _nullDictionary[field] = false;
        }
        /// <summary>
        /// Public so that callers can store NULL in value-type columns, whose setters always clear
        /// the flag. It also marks the record dirty, so the following Save writes the NULL.
        /// </summary>
        public void SetNull(Fields field)
        {
            _isDirty = true;
            _nullDictionary[field] = true;
        }
        /// <summary>
        /// Reads the flag straight from the map. A Fields value outside the thirteen added in the
        /// constructors makes the indexer throw KeyNotFoundException.
        /// </summary>
        public bool IsNull(Fields field)
        {
            return _nullDictionary[field];
        }
        /// <summary>
        /// Flags every non-key field as null but leaves the field values and the Id flag as they
        /// are. It also realigns the captured key with the current _id. Delete is its only caller.
        /// </summary>
        private void ResetToDefault()
        {
            _nullDictionary[Fields.Jugadores] = true;
            _nullDictionary[Fields.Platos] = true;
            _nullDictionary[Fields.Tema_del_dia] = true;
            _nullDictionary[Fields.Dificultad] = true;
            _nullDictionary[Fields.Paciencia_tipo] = true;
            _nullDictionary[Fields.Puntuacion] = true;
            _nullDictionary[Fields.Grabar_video] = true;
            _nullDictionary[Fields.Id_organizador] = true;
            _nullDictionary[Fields.Fecha_creacion] = true;
            _nullDictionary[Fields.Combo] = true;
            _nullDictionary[Fields.Refresco] = true;
            _nullDictionary[Fields.Puntuacion_a_superar] = true;
            _oldPrimaryKeyValue = _id;
        }

        /// <summary>
        /// Deletes by the current id, then marks every non-key field null and the record clean and
        /// new, so a following Save would insert a fresh row of NULL values only after a setter
        /// makes it dirty again.
        /// </summary>
        public void Delete()
        {
            // The delete is keyed on the current _id, not on _oldPrimaryKeyValue. On a new record
            // that was never saved, _id is 0.
            var cmd = "DELETE FROM [cocina_desafio_data] WHERE [id]=" + _id;
            var connection = SingletonConnection.getConnection(_connectionString);
            using (SqliteCommand command = new SqliteCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = cmd;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
            // These resets run only after the command succeeds. If the delete throws, the record
            // keeps its previous state and flags.
            ResetToDefault();
            _isDirty = false;
            _isUpdate = false;
        }

        /// <summary>
        /// Normal save path, which still refuses to write a read-only record.
        /// </summary>
        public void Save()
        {
            Save(false);
        }
        /// <summary>
        /// Writes the record only when something changed. A new record is inserted and takes the id
        /// SQLite assigns; a loaded record is updated in place by its original key. forceSave lets
        /// a partially loaded record be written anyway, and any column not loaded is written as
        /// NULL.
        /// </summary>
        public void Save(bool forceSave)
        {
            // An unchanged record makes no database call. This includes a new record on which no
            // setter or SetNull was ever used, so nothing gets inserted for it.
            if (!_isDirty) return;
            // Partial loads and rows missing columns set _isReadOnly; without forceSave the write
            // is refused so absent columns are not overwritten with NULL.
            if (_isReadOnly && !forceSave)
                throw new DAO.ReadOnlyException("cocina_desafio_data is in a read-only state because only partial fields have been loaded!");
            // A new record, or one reset by Delete, takes the insert path.
            if (!_isUpdate)
            {
                var connection = SingletonConnection.getConnection(_connectionString);
                using (SqliteCommand command = new SqliteCommand())
                {
                    try
                    {
                        command.Connection = connection;
                        command.CommandType = CommandType.Text;
                        // The INSERT leaves out [id], so SQLite assigns the key, and the SELECT in
                        // the same command returns it. Parameters are bound by name, and their
                        // order follows the alphabetical column list.
                        command.CommandText = "INSERT INTO [cocina_desafio_data] ([combo],[dificultad],[fecha_creacion],[grabar_video],[id_organizador],[jugadores],[paciencia_tipo],[platos],[puntuacion],[puntuacion_a_superar],[refresco],[tema_del_dia]) VALUES (@val1,@val2,@val3,@val4,@val5,@val6,@val7,@val8,@val9,@val10,@val11,@val12); SELECT last_insert_rowid();";
                        // Fields marked null are stored as SQL NULL, so after a save a null field
                        // reads back as null.
                        command.Parameters.Add(IsNull(Fields.Combo) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _combo });
                        command.Parameters.Add(IsNull(Fields.Dificultad) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _dificultad });
                        command.Parameters.Add(IsNull(Fields.Fecha_creacion) ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = _fecha_creacion });
                        command.Parameters.Add(IsNull(Fields.Grabar_video) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _grabar_video });
                        command.Parameters.Add(IsNull(Fields.Id_organizador) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _id_organizador });
                        command.Parameters.Add(IsNull(Fields.Jugadores) ? new SqliteParameter("@val6", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.String) { Value = _jugadores });
                        command.Parameters.Add(IsNull(Fields.Paciencia_tipo) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _paciencia_tipo });
                        command.Parameters.Add(IsNull(Fields.Platos) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _platos });
                        command.Parameters.Add(IsNull(Fields.Puntuacion) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _puntuacion });
                        command.Parameters.Add(IsNull(Fields.Puntuacion_a_superar) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _puntuacion_a_superar });
                        command.Parameters.Add(IsNull(Fields.Refresco) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _refresco });
                        command.Parameters.Add(IsNull(Fields.Tema_del_dia) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _tema_del_dia });
                        // The INSERT produces no result set, so ExecuteScalar returns the value
                        // selected by last_insert_rowid. For example, if it returns 42, both the
                        // current and the captured key become 42, and the next Save updates WHERE
                        // id=42.
                        var val = command.ExecuteScalar();

                        _id = (long)val;
                        _oldPrimaryKeyValue = _id;

                        _isUpdate = true;
                        _isDirty = false;
                        // The snapshot is rebuilt by reading the row back through a new
                        // DAO.Cocina_desafio_data. It therefore reflects what the database holds
                        // after the write, not just the in-memory values.
                        if (_concurrency != ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(new DAO.Cocina_desafio_data(_id));
                    }
                    catch (Exception e)
                    {
                        // When the message contains "is full", the error goes to
                        // SqliteDatabase.HandleDiskFullException instead of being thrown from
                        // here. The flag updates above are then skipped, so the record stays dirty
                        // and new.
                        if (e.Message.Contains("is full")) SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else throw new Exception("SQL: " + command.CommandText, e);
                    }
                }
            }
            else
            {
                var connection = SingletonConnection.getConnection(_connectionString);
                using (var command = new SqliteCommand())
                {
                    command.Connection = connection;
                    command.CommandType = CommandType.Text;
                    // The SET list has no [id], so Save never changes the key column. The row is
                    // matched by the key captured at load time, bound below as @val13.
                    command.CommandText = "UPDATE [cocina_desafio_data] SET [combo]=@val1,[dificultad]=@val2,[fecha_creacion]=@val3,[grabar_video]=@val4,[id_organizador]=@val5,[jugadores]=@val6,[paciencia_tipo]=@val7,[platos]=@val8,[puntuacion]=@val9,[puntuacion_a_superar]=@val10,[refresco]=@val11,[tema_del_dia]=@val12 WHERE id=@val13";
                    command.Parameters.Add(IsNull(Fields.Combo) ? new SqliteParameter("@val1", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val1", DbType.Int64) { Value = _combo });
                    command.Parameters.Add(IsNull(Fields.Dificultad) ? new SqliteParameter("@val2", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val2", DbType.Int64) { Value = _dificultad });
                    command.Parameters.Add(IsNull(Fields.Fecha_creacion) ? new SqliteParameter("@val3", DbType.Single) { Value = DBNull.Value } : new SqliteParameter("@val3", DbType.Single) { Value = _fecha_creacion });
                    command.Parameters.Add(IsNull(Fields.Grabar_video) ? new SqliteParameter("@val4", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val4", DbType.Int64) { Value = _grabar_video });
                    command.Parameters.Add(IsNull(Fields.Id_organizador) ? new SqliteParameter("@val5", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val5", DbType.Int64) { Value = _id_organizador });
                    command.Parameters.Add(IsNull(Fields.Jugadores) ? new SqliteParameter("@val6", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val6", DbType.String) { Value = _jugadores });
                    command.Parameters.Add(IsNull(Fields.Paciencia_tipo) ? new SqliteParameter("@val7", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val7", DbType.Int64) { Value = _paciencia_tipo });
                    command.Parameters.Add(IsNull(Fields.Platos) ? new SqliteParameter("@val8", DbType.String) { Value = DBNull.Value } : new SqliteParameter("@val8", DbType.String) { Value = _platos });
                    command.Parameters.Add(IsNull(Fields.Puntuacion) ? new SqliteParameter("@val9", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val9", DbType.Int64) { Value = _puntuacion });
                    command.Parameters.Add(IsNull(Fields.Puntuacion_a_superar) ? new SqliteParameter("@val10", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val10", DbType.Int64) { Value = _puntuacion_a_superar });
                    command.Parameters.Add(IsNull(Fields.Refresco) ? new SqliteParameter("@val11", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val11", DbType.Int64) { Value = _refresco });
                    command.Parameters.Add(IsNull(Fields.Tema_del_dia) ? new SqliteParameter("@val12", DbType.Int64) { Value = DBNull.Value } : new SqliteParameter("@val12", DbType.Int64) { Value = _tema_del_dia });
                    // Binds the key captured at load time, which may differ from the current Id if
                    // a derived type changed it through the protected setter.
                    command.Parameters.AddWithValue("@val13", _oldPrimaryKeyValue);
					// This check runs outside the try block, so an OutOfSyncException reaches the
					// caller unwrapped and without the "SQL:" prefix. It compares against a read
					// of the row by the current Id.
					if(_concurrency != ConcurrencyOptions.Ignore && !IsDataEqual())
						throw new OutOfSyncException("cocina_desafio_data: Row is out of sync with database! Changes not written to database!");
                    try
                    {
                        command.ExecuteNonQuery();
                        // After a successful update, the captured key follows the in-memory Id.
                        _oldPrimaryKeyValue = _id;
                        _isUpdate = true;
                        _isDirty = false;
                        // Refreshes the snapshot from the stored row, so the next update is
                        // checked against this write and not the original load.
                        if (_concurrency != ConcurrencyOptions.Ignore) _concurrencyArray = GetSerializedObject(new DAO.Cocina_desafio_data(_id));
                    }
                    catch (Exception e)
                    {
                        // Same disk-full handling as the insert path. The record stays dirty when
                        // the handler is used.
                        if (e.Message.Contains("is full")) SqliteDatabase.HandleDiskFullException((SqliteException)e);
                        else throw new Exception("SQL: " + command.CommandText, e);
                    }
                }
            }

        }

        /// <summary>
        /// Every row and every column of the table. The result is null when the query yields no
        /// table.
        /// </summary>
        internal static DataTable GetAll()
        {
            return GetBySqlStatement("SELECT * FROM [cocina_desafio_data]");
        }

        internal static DataTable GetBySqlStatement(string sql, params object[] sqlParams)
        {
            var iterator = 0;
            var paramsIterator = 1;
            var dic = new Dictionary<string, string>();
            foreach (var param in sqlParams)
            {
                if (param is string)
                {
                    // The quoted form '{n}' is replaced first so that its surrounding quotes are
                    // removed. Otherwise @valN would sit inside a string literal and be read as
                    // plain text instead of a parameter.
                    sql = sql.Replace("'{" + iterator + "}'", "@val" + paramsIterator);
                    sql = sql.Replace("{" + iterator + "}", "@val" + paramsIterator);
                    dic.Add("@val" + paramsIterator++, (string) param);
                }
                else
                {
                    // Formatting with the invariant culture keeps numbers SQL-readable, so 2.5
                    // becomes "2.5" even under a culture that writes a decimal comma.
                    sql = sql.Replace("{" + iterator + "}", param is IFormattable ? ((IFormattable)param).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : param.ToString());
                }
                iterator++;
            }

            // This method is static and has no instance connection string, so it asks Universal
            // directly.
            var connection = SingletonConnection.getConnection(Universal.GetConnectionString());
            using (var command = new SqliteCommand())
            {
                command.Connection = connection;
                command.CommandType = CommandType.Text;
                command.CommandText = sql;
                foreach (var item in dic)
                {
                    command.Parameters.AddWithValue(item.Key, item.Value);
                }
                try
                {
                    using (var adapter = new SqliteDataAdapter())
                    {
                        using (var ds = new DataSet())
                        {
                            adapter.SelectCommand = command;
                            // The adapter fills a new DataSet from the command, and only its first
                            // table is returned.
                            adapter.Fill(ds);
                            if (ds.Tables.Count > 0)
                                return ds.Tables[0];
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new Exception("SQL: " + command.CommandText, e);
                }
            }
            // Reached when the query produced no table at all.
            return null;
        }

        /// <summary>
        /// Concatenates the byte form of every property in a fixed order to make a snapshot that
        /// IsDataEqual can compare byte by byte. Strings carry a length prefix, so Jugadores "ab"
        /// followed by Platos "c" differs from "a" followed by "bc". Null flags are not part of the
        /// snapshot, only the values.
        /// </summary>
        private byte[] GetSerializedObject(Cocina_desafio_data cls)
        {
            // Values are read through the virtual properties, so an override of a getter changes
            // what the snapshot contains.
            var idBytes = ObjectToByteArray(cls.Id);
            var jugadoresBytes = ObjectToByteArray(cls.Jugadores);
            var platosBytes = ObjectToByteArray(cls.Platos);
            var tema_del_diaBytes = ObjectToByteArray(cls.Tema_del_dia);
            var dificultadBytes = ObjectToByteArray(cls.Dificultad);
            var paciencia_tipoBytes = ObjectToByteArray(cls.Paciencia_tipo);
            var puntuacionBytes = ObjectToByteArray(cls.Puntuacion);
            var grabar_videoBytes = ObjectToByteArray(cls.Grabar_video);
            var id_organizadorBytes = ObjectToByteArray(cls.Id_organizador);
            var fecha_creacionBytes = ObjectToByteArray(cls.Fecha_creacion);
            var comboBytes = ObjectToByteArray(cls.Combo);
            var refrescoBytes = ObjectToByteArray(cls.Refresco);
            var puntuacion_a_superarBytes = ObjectToByteArray(cls.Puntuacion_a_superar);
            // The total length is the sum of the parts. Each long adds 8 bytes, the float adds 4,
            // and each string adds 4 plus its UTF-8 length, or 0 bytes when it is null.
            var output = new byte[idBytes.Length + jugadoresBytes.Length + platosBytes.Length + tema_del_diaBytes.Length + dificultadBytes.Length + paciencia_tipoBytes.Length + puntuacionBytes.Length + grabar_videoBytes.Length + id_organizadorBytes.Length + fecha_creacionBytes.Length + comboBytes.Length + refrescoBytes.Length + puntuacion_a_superarBytes.Length];
            Array.Copy(idBytes, 0, output, 0, idBytes.Length);
            // Each offset is the running sum of the lengths before it. For example, the 8-byte Id
            // followed by Jugadores "ab" (4 + 2 = 6 bytes) places Platos at offset 14.
            Array.Copy(jugadoresBytes, 0, output, idBytes.Length, jugadoresBytes.Length);
            Array.Copy(platosBytes, 0, output, idBytes.Length + jugadoresBytes.Length, platosBytes.Length);
            Array.Copy(tema_del_diaBytes, 0, output, idBytes.Length + jugadoresBytes.Length + platosBytes.Length, tema_del_diaBytes.Length);
            Array.Copy(dificultadBytes, 0, output, idBytes.Length + jugadoresBytes.Length + platosBytes.Length + tema_del_diaBytes.Length, dificultadBytes.Length);
            Array.Copy(paciencia_tipoBytes, 0, output, idBytes.Length + jugadoresBytes.Length + platosBytes.Length + tema_del_diaBytes.Length + dificultadBytes.Length, paciencia_tipoBytes.Length);
            Array.Copy(puntuacionBytes, 0, output, idBytes.Length + jugadoresBytes.Length + platosBytes.Length + tema_del_diaBytes.Length + dificultadBytes.Length + paciencia_tipoBytes.Length, puntuacionBytes.Length);
            Array.Copy(grabar_videoBytes, 0, output, idBytes.Length + jugadoresBytes.Length + platosBytes.Length + tema_del_diaBytes.Length + dificultadBytes.Length + paciencia_tipoBytes.Length + puntuacionBytes.Length, grabar_videoBytes.Length);
            Array.Copy(id_organizadorBytes, 0, output, idBytes.Length + jugadoresBytes.Length + platosBytes.Length + tema_del_diaBytes.Length + dificultadBytes.Length + paciencia_tipoBytes.Length + puntuacionBytes.Length + grabar_videoBytes.Length, id_organizadorBytes.Length);
            Array.Copy(fecha_creacionBytes, 0, output, idBytes.Length + jugadoresBytes.Length + platosBytes.Length + tema_del_diaBytes.Length + dificultadBytes.Length + paciencia_tipoBytes.Length + puntuacionBytes.Length + grabar_videoBytes.Length + id_organizadorBytes.Length, fecha_creacionBytes.Length);
            Array.Copy(comboBytes, 0, output, idBytes.Length + jugadoresBytes.Length + platosBytes.Length + tema_del_diaBytes.Length + dificultadBytes.Length + paciencia_tipoBytes.Length + puntuacionBytes.Length + grabar_videoBytes.Length + id_organizadorBytes.Length + fecha_creacionBytes.Length, comboBytes.Length);
            Array.Copy(refrescoBytes, 0, output, idBytes.Length + jugadoresBytes.Length + platosBytes.Length + tema_del_diaBytes.Length + dificultadBytes.Length + paciencia_tipoBytes.Length + puntuacionBytes.Length + grabar_videoBytes.Length + id_organizadorBytes.Length + fecha_creacionBytes.Length + comboBytes.Length, refrescoBytes.Length);
            Array.Copy(puntuacion_a_superarBytes, 0, output, idBytes.Length + jugadoresBytes.Length + platosBytes.Length + tema_del_diaBytes.Length + dificultadBytes.Length + paciencia_tipoBytes.Length + puntuacionBytes.Length + grabar_videoBytes.Length + id_organizadorBytes.Length + fecha_creacionBytes.Length + comboBytes.Length + refrescoBytes.Length, puntuacion_a_superarBytes.Length);
            return output;
        }

        /// <summary>
        /// Reads the row again by the current Id through DAO.Cocina_desafio_data, serializes it the
        /// same way, and compares it with the stored snapshot. Any byte difference, or a different
        /// length, counts as out of sync.
        /// </summary>
        protected bool IsDataEqual()
        {
            var cls = new DAO.Cocina_desafio_data(Id);
            var arrayA = (byte[])_concurrencyArray;
            var arrayB = (byte[])GetSerializedObject(cls);
            // A difference in length is enough to decide, for example when a string column changed
            // length, so the byte loop is skipped.
            if (arrayA.Length != arrayB.Length)
                return false;
            for (int i = 0; i < arrayA.Length; i++)
                if (arrayA[i] != arrayB[i])
                    return false;
            return true;
        }

        /// <summary>
        /// Turns one value into bytes for the snapshot. Null gives an empty array. A string gives a
        /// 4-byte length followed by its UTF-8 bytes, so "ñ" becomes 4 + 2 = 6 bytes. A long gives
        /// its 8 BitConverter bytes and a float its 4, and any other value gives the UTF-8 bytes of
        /// its ToString.
        /// </summary>
        private byte[] ObjectToByteArray(object obj)
        {
            if (obj == null)
                return new byte[0];
            var text = obj as string;
            if (text != null)
            {
                var textBytes = System.Text.Encoding.UTF8.GetBytes(text);
                // BitConverter uses the machine's byte order for the length prefix. Both snapshots
                // being compared are built in the same process, so they use the same layout.
                var lengthBytes = BitConverter.GetBytes(textBytes.Length);
                var output = new byte[lengthBytes.Length + textBytes.Length];
                Array.Copy(lengthBytes, 0, output, 0, lengthBytes.Length);
                Array.Copy(textBytes, 0, output, lengthBytes.Length, textBytes.Length);
                return output;
            }
            // The value arrives boxed as object, so the type test checks the boxed type before
            // unboxing it.
            if (obj is long)
                return BitConverter.GetBytes((long)obj);
            if (obj is float)
                return BitConverter.GetBytes((float)obj);
            return System.Text.Encoding.UTF8.GetBytes(obj.ToString());
        }
    }
}
