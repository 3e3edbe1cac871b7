/*
 * Looks up and inserts login records in the Avtoriz table, turning each returned row into an
 * AvtorizModel. Every method builds its SQL text by string formatting, hands it to the inherited
 * Execute, then keeps only the first mapped row, so a miss yields null. String arguments go
 * through Escape first, while integer arguments are written straight into the text.
 */
using AvtoTechCentre.Database;

using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace AvtoTechCentre.Database.Entities
{
    class AvtorizProvider : DbEntity
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null passes through as null.
        /// </summary>
        private static string Escape(string value)
        {
            return value?.Replace("'", "''");
        }

        public AvtorizModel Get(string login)
        {
            var result = base.Execute($"select * from Avtoriz where Login = '{Escape(login)}'");
            var resultModel = result.Select(x => new AvtorizModel
             {
                 Login = Convert.ToString(x["Login"]),
                 Password = Convert.ToString(x["Password"]),
                 IdMember = Convert.ToInt32(x["Id_Member"]),
             }).FirstOrDefault();
            return resultModel;
        }
        /// <summary>
        /// Only the first row of whatever Execute returns for the insert is mapped, and with no row
        /// the result is null.
        /// </summary>
        public AvtorizModel Add(string login, string password, int Id_Member)
        {
            var result = base.Execute(string.Format(@"insert into Avtoriz (Login, Password, Id_Member) values ('{0}', '{1}', {2})", Escape(login), Escape(password), Id_Member));
            var resultModel = result.Select(x => new AvtorizModel
            {
                Login = Convert.ToString(x["Login"]),
                Password = Convert.ToString(x["Password"]),
                IdMember = Convert.ToInt32(x["Id_Member"]),
            }).FirstOrDefault();
            return resultModel;
        }
        public AvtorizModel Check(string login)
        {
            var result = base.Execute("select * from  Avtoriz where Login ='" + Escape(login) + "'");
            var resultModel = result.Select(x => new AvtorizModel
            {
                Login = Convert.ToString(x["Login"]),
                Password = Convert.ToString(x["Password"]),
                IdMember = Convert.ToInt32(x["Id_Member"]),
            }).FirstOrDefault();
            return resultModel;
        }
        /// <summary>
        /// Matches by member id instead of login; the id is formatted into the query as a plain
        /// integer.
        /// </summary>
        public AvtorizModel Check(int id)
        {
            var result = base.Execute($"select * from  Avtoriz where Id_Member = {id}");
            var resultModel = result.Select(x => new AvtorizModel
            {
                Login = Convert.ToString(x["Login"]),
                Password = Convert.ToString(x["Password"]),
                IdMember = Convert.ToInt32(x["Id_Member"]),
            }).FirstOrDefault();
            return resultModel;
        }
    }
    
    public class AvtorizModel
    {
        public string Login { get; set; }
        public string Password { get; set; }
        public int IdMember { get; set; }
    }
}
