namespace DAOData {
	using System.Data;
	using System.Collections.Generic;
	using Mono.Data;
	using System.Data.Common;
	using DAO;

	/// <summary>
	/// Class that represents the abstract DAO to the 'Video' table.
	/// 
	/// WARNING: THIS IS A GENERATED FILE, MODIFICATIONS SHOULD BE ADDED IN AN INHERITED CLASS
	/// AND THIS FILE SHOULD PROBABLY GET OVERWRITTEN AT BUILD-TIME.
	/// </summary>
	public abstract partial class Video
	{
	    protected Video(long id, List<DAO.Video.Fields> fields) : this() {
			_concurrency = DAO.Video.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isDirty = false;
			// Only a non-empty field subset makes the record read-only; a null or empty list loads
			// a full, writable record.
			_isReadOnly = (fields != null && fields.Count > 0);
            _connectionString = ConnectionString;
            Get(id, fields);
			// Taken after Get, so it holds the loaded id.
			_oldPrimaryKeyValue = _id;
		}

	    protected Video(System.Data.DataRow dr) : this() {
			_concurrency = DAO.Video.ConcurrencyOptions.Ignore;
			_isUpdate = true;
			_isReadOnly = false;
            _connectionString = ConnectionString;
            Fill(dr);
			// Cleared after Fill so the loaded row starts unmodified.
			_isDirty = false;
			_oldPrimaryKeyValue = _id;
		}
	}
}
