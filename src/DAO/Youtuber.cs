/*
 * Wraps the DAOData.Youtuber base type as a public, serializable entity with column and
 * concurrency enums. Every constructor passes its arguments straight to the matching base
 * constructor and adds no state of its own. The static properties expose the base type's table
 * name, delimited table name and primary key name.
 */
using System;
using System.Collections.Generic;
using System.Data;

#pragma warning disable 1591

namespace DAO
{
    [System.Serializable]
    public class Youtuber : DAOData.Youtuber
        {
    	/// <summary>
    	/// Chosen per instance and forwarded to the base; the Youtubers collection uses Ignore
    	/// unless told otherwise.
    	/// </summary>
    	public enum ConcurrencyOptions {
		Ignore
		, Strict
    }

    		/// <summary>
    		/// Column names, one per member; a list of them goes to the base with an id in the
    		/// constructors at 60 and 68.
    		/// </summary>
    		public enum Fields 
	{
		Id
		, Id_savegame
		, Name
		, Player_controlled
		, Energy
		, Hunger
		, Social_life
		, Motivation
		, Scripting
		, Acting
		, Sound
		, Editing
		, Effects
		, Sex
		, Followers
		, Gaming
		, Cooking
		, Life
		, Music
		, Fashion
		, Gaming_exp
		, Cooking_exp
		, Life_exp
		, Music_exp
		, Fashion_exp
		, Perk
		, Main_exp
		, Main_level
		, Is_professional
		, Talent_points
		, Last_ranking_calculed
		, Voice_type
	}

    

    
    
    public Youtuber() : base() {}
    public Youtuber(long id) : base(id) {}
    public Youtuber(long id, List<Fields> fields) : base(id, fields) {}
    /// <summary>
    /// Youtubers.Load wraps each returned DataRow through the concurrency overload of this
    /// constructor.
    /// </summary>
    protected internal Youtuber(DataRow dr) : base(dr) {}

        public Youtuber(ConcurrencyOptions concurrency) : base(concurrency)
        {
        }

        public Youtuber(long id, ConcurrencyOptions concurrency) : base(id, concurrency) {}        
        public Youtuber(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
        protected internal Youtuber(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}
   	/// <summary>
	/// The name of the Youtuber table.
	/// </summary>
	public static string LgTableName
	{
		get
		{
            return DAOData.Youtuber.LayerGenTableName;
		}
	
	}	


	/// <summary>
	/// The name of the Youtuber table, delimited as needed.
	/// </summary>
	public static string LgTableNameDelimited
	{
		get
		{
            return DAOData.Youtuber.LayerGenTableNameDelimited;
		}
	
	}

	/// <summary>
	/// Gives same-assembly code read access to the base's _isUpdate flag.
	/// </summary>
	protected internal bool IsUpdate() {
		return _isUpdate;
	}

	

	/// <summary>
	/// The name of the primary key of the Youtuber table.
	/// </summary>
	public static string LgPrimaryKeyName
	{
		get
		{
            return DAOData.Youtuber.LayerGenPrimaryKey;
		}
	}	
}	
}
