using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    /// <summary>
    /// Collection of DAO that represents a record in the Youtuber_skill table
    /// </summary>
    [ Serializable ]
    public class Youtuber_skills : List< Youtuber_skill >
    {
        /// <summary>
        /// Ignore unless a constructor sets otherwise; every DAO built by Load gets this option.
        /// </summary>
        readonly Youtuber_skill.ConcurrencyOptions _concurrency = Youtuber_skill.ConcurrencyOptions.Ignore;

        /// <summary>
        /// Youtuber_skills collection constructor with concurrency option (Ignore, Strict)
        /// </summary>
        public Youtuber_skills( Youtuber_skill.ConcurrencyOptions concurrency ) 
        {
            _concurrency = concurrency;
        }

        /// <summary>
        /// Youtuber_skills collection constructor
        /// </summary>
        public Youtuber_skills()
        {
            _concurrency = Youtuber_skill.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// Loads the collection and populates collection with data access objects (DAO)
        /// </summary>
        /// <param name="dataRows">DataRows</param>
        protected void Load( DataRowCollection dataRows )
        {
            // Load replaces rather than appends, so calling GetAll or GetBySqlStatement twice
            // leaves only the latest result.
            Clear(); // Not necessary, but prevents adding records if Get is called > 1

            // One Youtuber_skill per row, in row order; an empty table leaves the collection
            // empty.
            foreach( DataRow dr in dataRows )
                Add( new Youtuber_skill( dr, _concurrency ) );
        }

        /// <summary>
        /// Populates the collection given a SQL statement
        /// </summary>
        /// <param name="sql">SQL statement</param>
        /// <param name="sqlParams">SQL parameters</param>
        public void GetBySqlStatement( string sql, params object[] sqlParams )
        {
            DataTable dt = DAOData.Youtuber_skill.GetBySqlStatement( sql, sqlParams );

            // On a null table Load is skipped, so the collection keeps whatever it held before
            // this call.
            if ( dt != null )
                Load( dt.Rows );
        }

        /// <summary>
        /// Retrieve all Youtuber_skill from the database
        /// </summary>
        public void GetAll()
        {
            DataTable dt = DAOData.Youtuber_skill.GetAll();

            // A null result leaves earlier contents in place, unlike an empty table, which clears
            // them.
            if ( dt != null )
                Load( dt.Rows );
        }
    }
}
