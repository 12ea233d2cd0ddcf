/*
 * Puts an entity and a list type over DAOData.Exam rows. Exam forwards its eight constructors to
 * the base and republishes inherited static table and key names as public properties. Exams loads
 * through the static DAOData.Exam fetch methods; a returned DataTable is turned into entities row
 * by row, each carrying the list's single concurrency option, and a null result changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DAO
{
    [Serializable()]
    public class Exam : DAOData.Exam
    {


        public Exam() : base() { }
        public Exam(long id) : base(id) { }
        public Exam(long id, List<Fields> fields) : base(id, fields) { }
        protected internal Exam(DataRow dr) : base(dr) { }
        public Exam(ConcurrencyOptions concurrency) : base(concurrency) { }
        public Exam(long id, ConcurrencyOptions concurrency) : base(id, concurrency) { }
        public Exam(long id, List<Fields> fields, ConcurrencyOptions concurrency) : base(id, fields, concurrency) { }
        /// <summary>
        /// Only this overload and the one above take a DataRow; Exams.Load calls this one so the
        /// list's option reaches each entity.
        /// </summary>
        protected internal Exam(DataRow dr, ConcurrencyOptions concurrency) : base(dr, concurrency) { }



        public static string LgTableName
        {
            get
            {
                return LayerGenTableName;
            }
        }

        public static string LgTableNameDelimited
        {
            get
            {
                return LayerGenTableNameDelimited;
            }
        }

        protected internal bool IsUpdate()
        {
            return _isUpdate;
        }

        public static string LgPrimaryKeyName
        {
            get
            {
                return LayerGenPrimaryKey;
            }
        }


        /// <summary>
        /// The order of the members fixes their values: Ignore is 0 and Strict is 1.
        /// </summary>
        public enum ConcurrencyOptions { Ignore, Strict };

        /// <summary>
        /// Id is 0 and Mom_appeared_after is 9; reordering the members changes the numbers behind
        /// them.
        /// </summary>
        public enum Fields { Id, Id_savegame, Hours_study_week, Times_study_week, Times_study_month, Mark, Day, Done, Mom_appeared, Mom_appeared_after };

    }    

    [Serializable()]
    public class Exams : List<Exam>
    {

        /// <summary>
        /// Every Exam built by Load gets this option.
        /// </summary>
        readonly Exam.ConcurrencyOptions _concurrency;

        public Exams(Exam.ConcurrencyOptions concurrency)
        {
            _concurrency = concurrency;
        }
        public Exams()
        {
            _concurrency = Exam.ConcurrencyOptions.Ignore;
        }

        /// <summary>
        /// After Clear, the list holds exactly one entity per row; an empty table leaves it empty.
        /// </summary>
        protected void Load(DataRowCollection dataRows)
        {
            Clear();
            foreach (DataRow dr in dataRows)
            {
                Add(new Exam(dr, _concurrency));
            }
        }

        /// <summary>
        /// String values in sqlParams are passed along with the statement as parameters; other
        /// values are pasted into the SQL text.
        /// </summary>
        public void GetBySqlStatement(string sql, params object[] sqlParams)
        {
            DataTable dt = DAOData.Exam.GetBySqlStatement(sql, sqlParams);
            if (dt != null)
                Load(dt.Rows);
        }

        public void GetAll()
        {
            DataTable dt = DAOData.Exam.GetAll();
            // Load is skipped for a null table, so items already in the list remain.
            if (dt != null)
                Load(dt.Rows);
        }

    }
}
