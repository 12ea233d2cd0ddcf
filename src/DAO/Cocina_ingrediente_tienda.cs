/*
 * Represents one record of the Cocina_ingrediente_tienda table. Every constructor forwards to
 * DAOData.Cocina_ingrediente_tienda, and the Lg-prefixed static properties republish that base
 * class's table name, delimited table name and primary key name. The nested ConcurrencyOptions and
 * Fields enums are the types its constructors accept.
 */
namespace DAO
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    [Serializable]
    public class Cocina_ingrediente_tienda : DAOData.Cocina_ingrediente_tienda
    {
        public Cocina_ingrediente_tienda()
        { }

        public Cocina_ingrediente_tienda(long id)
            : base(id)
        { }

        public Cocina_ingrediente_tienda(long id, List<Cocina_ingrediente_tienda.Fields> fields) : base(id, fields)
        { }

        /// <summary>
        /// Being protected internal, this row-based constructor is reachable only from this
        /// assembly or subclasses, such as the collection's Load.
        /// </summary>
        protected internal Cocina_ingrediente_tienda(DataRow dr) : base(dr)
        { }

        public Cocina_ingrediente_tienda(Cocina_ingrediente_tienda.ConcurrencyOptions concurrency) : base(concurrency)
        { }

        public Cocina_ingrediente_tienda(long id, Cocina_ingrediente_tienda.ConcurrencyOptions concurrency)
            : base(id, concurrency)
        { }

        public Cocina_ingrediente_tienda(long id, List<Cocina_ingrediente_tienda.Fields> fields, Cocina_ingrediente_tienda.ConcurrencyOptions concurrency)
            : base(id, fields, concurrency)
        { }

        protected internal Cocina_ingrediente_tienda(DataRow dr, Cocina_ingrediente_tienda.ConcurrencyOptions concurrency)
            : base(dr, concurrency)
        { }

        public static new string LgTableName
        {
            get { return DAOData.Cocina_ingrediente_tienda.LayerGenTableName; }
        }

        public static new string LgTableNameDelimited
        {
            get { return DAOData.Cocina_ingrediente_tienda.LayerGenTableNameDelimited; }
        }

        /// <summary>
        /// Returns the inherited _isUpdate flag; `new` hides any base member of the same name.
        /// </summary>
        protected internal new bool IsUpdate()
        {
            return this._isUpdate;
        }

        public static new string LgPrimaryKeyName
        {
            get { return DAOData.Cocina_ingrediente_tienda.LayerGenPrimaryKey; }
        }

        /// <summary>
        /// Ignore is the option the collection class falls back to when constructed without one.
        /// </summary>
        public enum ConcurrencyOptions
        {
            Ignore = 0,
            Strict = 1,
        }

        /// <summary>
        /// Lists of these values select columns for the constructors that take an id and fields.
        /// </summary>
        public enum Fields
        {
            Id = 0,
            Id_ingrediente = 1,
            Stock = 2,
            Id_savegame = 3,
        }
    }
}
