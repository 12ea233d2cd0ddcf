/*
 * Wraps the data layer's talent tree record as a DAO type: every constructor passes its arguments
 * unchanged to the DAOData base. Static properties republish the base class's table name,
 * delimited table name and primary key name. Nested enums name the concurrency modes and the
 * record's fields, which the constructors take as arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using DAOData;

namespace DAO
{
    [Serializable]
    public class Talent_tree : DAOData.Talent_tree
    {

        #region Constructors

        public Talent_tree() : base() {}
        public Talent_tree(Int64 id) : base(id) {}
        public Talent_tree(Int64 id, List<Talent_tree.Fields> fields) : base(id, fields) {}
         /// <summary>
         /// Protected internal so that code in this assembly, such as the Talent_trees collection,
         /// can build an instance directly from a query result row.
         /// </summary>
         protected internal Talent_tree(DataRow dr) : base(dr) {}
        public Talent_tree(ConcurrencyOptions concurrency) : base(concurrency) {}
        public Talent_tree(Int64 id, ConcurrencyOptions concurrency) : base(id, concurrency) {}
        public Talent_tree(Int64 id, List<Talent_tree.Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) {}
        protected internal Talent_tree(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) {}

        #endregion

        #region Properties 


        public static string LgTableName
        {
            get { return (LayerGenTableName); }
        }

        public static string LgTableNameDelimited
        {
            get { return (LayerGenTableNameDelimited); }
        }

        protected internal bool IsUpdate()
        {
            return (_isUpdate == true);
        }

        public static string LgPrimaryKeyName
        {
            get
            {
                return (LayerGenPrimaryKey);
            }
        }


        #endregion Properties 

        #region Enums

        /// <summary>
        /// Ignore is the mode Talent_trees gives each record it builds when it is created without a
        /// mode.
        /// </summary>
        public enum ConcurrencyOptions : int
        {
            Ignore = 0,
            Strict = 1
        }

        /// <summary>
        /// Names the members that can go in the fields list of the id-and-fields constructors.
        /// </summary>
        public enum Fields : int
        {
            Id = 0,
            Type = 1,
            Literal = 2,
            Num_ranks = 3,
            Req_talents = 4,
            Id_talenttree = 5,
            Req_level = 6,
            Rank_initial = 7
        }

        #endregion Enums

    }
}
