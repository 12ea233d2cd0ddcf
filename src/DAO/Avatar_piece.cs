/*
 * Wraps the DAOData base record for one avatar piece row by forwarding every constructor to the
 * base class. It re-exposes the base table name, delimited table name and primary key name as
 * public statics, and the base update flag to code in this assembly. The nested enums name the
 * concurrency modes and the row's columns that the constructors take.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DAOData;

namespace DAO
{
	[Serializable]
	public class Avatar_piece : DAOData.Avatar_piece
  {
            
		public Avatar_piece() { }

		public Avatar_piece(Int64 id) : base(id) { }

		public Avatar_piece(Int64 id, List<Avatar_piece.Fields> fields) : base(id, fields) { }

		/// <summary>
		/// Builds the object from an already fetched DataRow; being internal lets the list type in
		/// this namespace turn query rows into objects.
		/// </summary>
		protected internal Avatar_piece(DataRow dr): base(dr) {}


          public Avatar_piece(Avatar_piece.ConcurrencyOptions concurrency) : base(concurrency) { }

          public Avatar_piece(Int64 id, Avatar_piece.ConcurrencyOptions concurrency) : base(id, concurrency) { }

          public Avatar_piece(Int64 id, List<Avatar_piece.Fields> fields, Avatar_piece.ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }

          protected internal Avatar_piece(DataRow dr, Avatar_piece.ConcurrencyOptions concurrency): base(dr, concurrency) { } 

    public static string LgTableName
		{
			get {
				return LayerGenTableName;
			}
		}

		public static string LgTableNameDelimited
		{
			get {
				return LayerGenTableNameDelimited;
			}
		}

		protected internal bool IsUpdate()
		{
			return _isUpdate;
		}


		public static string LgPrimaryKeyName
		{
			get {
				return LayerGenPrimaryKey;
			}
		}

                 public enum ConcurrencyOptions
         {
                        Ignore,
                        Strict
         }

         public enum Fields
         {
            Id,
            Enum_type,
            Type,
            Variation,
            Color,
            Default_type,
            Default_variation,
            Default_color,
            Id_savegame,
            Id_youtuber,
            Id_cloth,
         }
     }
}
