/*
 * Manages the Work table, where each row is a job name with a KodWork key, through the inherited
 * Execute method. Reads map rows to WorkModel. Add returns the new key from SCOPE_IDENTITY. Update
 * and Delete act on the one row chosen by KodWork.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;


namespace AvtoTechCentre.Database.Entities
{
    public class WorkProvider : DbEntity
    {
        private static string Escape(string value)
        {
            return value?.Replace("'", "''");
        }

        private static string Column(string name)
        {
            using (var builder = new SqlCommandBuilder())
            {
                return builder.QuoteIdentifier(name);
            }
        }

        public List<WorkModel> GetAll()
        {
            var result = base.Execute($"select * from Work ");
            var resultModel = result.Select(x => new WorkModel
            {
                NameWork = Convert.ToString(x["NameWork"]),
                KodWork = Convert.ToInt32(x["KodWork"]),
            }).ToList();
            return resultModel;
        }
        /// <summary>
        /// Returns the job with this KodWork, or null when none matches.
        /// </summary>
        public WorkModel Get(int id)
        {
            var result = base.Execute($"select * from Work where KodWork = {id}");
            var resultModel = result.Select(x => new WorkModel
            {
                NameWork = Convert.ToString(x["NameWork"]),
                KodWork = Convert.ToInt32(x["KodWork"]),
            }).FirstOrDefault();
            return resultModel;
        }
        /// <summary>
        /// Inserts the escaped job name and returns the key SQL Server assigned, or 0 when the
        /// batch returns no row.
        /// </summary>
        public int Add(string nameWork)
        {
            var result = base.Execute("insert into Work (NameWork) values ('"+ Escape(nameWork) + "'); " +
                    "SELECT SCOPE_IDENTITY() AS KodWork");
            var id = Convert.ToInt32(result.FirstOrDefault()?.FirstOrDefault().Value);
            return id;
        }
        
        /// <summary>
        /// Sets the column named by propName, bracketed by Column, to Value; the result is null or
        /// a blank WorkModel, not the updated row.
        /// </summary>
        public WorkModel Update(string propName, string Value, int id)
        {
            var result = base.Execute("update [avtotehcentr].[dbo].[Work] set " + Column(propName) + " = '" + Escape(Value) + "'" + $" where KodWork = {id}");
            var resultModel = result.Select(x => new WorkModel
            {
            }).FirstOrDefault();
            return resultModel;
        }
        /// <summary>
        /// Removes the job row; nothing is returned, even when no row matched.
        /// </summary>
        public void Delete(int id)
        {
            base.Execute($"delete from Work where KodWork = {id}");
        }
    }

    public class WorkModel
    {
        public string NameWork { get; set; }
        public int KodWork { get; set; }
    }
}
