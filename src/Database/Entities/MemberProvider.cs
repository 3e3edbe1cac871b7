/*
 * Reads and writes Member rows through the inherited Execute method, building each SQL statement
 * as text. Reads map the rows, looked up by column name, into MemberModel objects. Add selects
 * SCOPE_IDENTITY in the same batch to get the new key. Text values pass through Escape before they
 * are quoted, and the generic Update methods quote a column name chosen at run time through
 * Column.
 */
using AvtoTechCentre.Database;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace AvtoTechCentre.Database.Entities
{
    class MemberProvider : DbEntity
    {
        /// <summary>
        /// Doubles every single quote so the value stays one SQL string literal inside quotes, e.g.
        /// O'Neil becomes O''Neil; null stays null, which prints as an empty literal.
        /// </summary>
        private static string Escape(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Wraps the name in brackets and doubles any closing bracket inside it, so Phone]x becomes
        /// [Phone]]x]; the builder is disposed as soon as the name is quoted.
        /// </summary>
        private static string Column(string name)
        {
            using (var builder = new SqlCommandBuilder())
            {
                return builder.QuoteIdentifier(name);
            }
        }

        /// <summary>
        /// Returns the member with this Id_Member, or null when no row comes back.
        /// </summary>
        public MemberModel Get(int id)
        {
            var result = base.Execute($"select * from Member where Id_Member = '{id}'");
            var resultModel = result.Select(x => new MemberModel
            {
                NameMember = Convert.ToString(x["NameMember"]),
                SurnameMember = Convert.ToString(x["SurnameMember"]),
                PatronymMember = Convert.ToString(x["PatronymMember"]),
                PhoneMember = Convert.ToString(x["PhoneMember"]),
                KodRole = Convert.ToInt32(x["KodRole"]),
                BadMember = Convert.ToBoolean(x["BadMember"]),
                Id_Member = Convert.ToInt32(x["Id_Member"]),
            }).FirstOrDefault();
            return resultModel;
        }

        public List<MemberModel> GetAll()
        {
            var result = base.Execute("select * from Member");
            var resultModel = result.Select(x => new MemberModel
            {
                NameMember = Convert.ToString(x["NameMember"]),
                SurnameMember = Convert.ToString(x["SurnameMember"]),
                PatronymMember = Convert.ToString(x["PatronymMember"]),
                PhoneMember = Convert.ToString(x["PhoneMember"]),
                KodRole = Convert.ToInt32(x["KodRole"]),
                BadMember = Convert.ToBoolean(x["BadMember"]),
                Id_Member = Convert.ToInt32(x["Id_Member"]),
            }).ToList();
            return resultModel;
        }
        /// <summary>
        /// Inserts a member with BadMember set to 0 and returns the identity SQL Server assigned.
        /// </summary>
        public int Add(string Surname, string Name, string PatronymName, string Phone, int KodRole)
        {
            var result = base.Execute("insert into Member (SurnameMember, NameMember, PatronymMember, PhoneMember, KodRole, BadMember)" +
                $" values ('{Escape(Surname)}', '{Escape(Name)}', '{Escape(PatronymName)}', '{Escape(Phone)}', {KodRole}, 0); " +
                " SELECT SCOPE_IDENTITY() AS Id_Member");
            // Takes the first column of the first row; with no row the null-conditional yields
            // null and Convert.ToInt32 turns it into 0.
            var id = Convert.ToInt32(result.FirstOrDefault()?.FirstOrDefault().Value);
            return id;
        }
        /// <summary>
        /// Matches all four fields exactly and returns the first match, or null when the person is
        /// not stored.
        /// </summary>
        public MemberModel Check(string Surname, string Name, string PatronymName, string Phone)
        {
            var result = base.Execute("select * from Member  where NameMember ='" + Escape(Name) + "'" + " and SurnameMember='" + Escape(Surname) + "'" + " and PatronymMember = '" + Escape(PatronymName) + "'"
                + " and  PhoneMember ='" + Escape(Phone) + "'");
            var resultModel = result.Select(x => new MemberModel
            {
                NameMember = Convert.ToString(x["NameMember"]),
                SurnameMember = Convert.ToString(x["SurnameMember"]),
                PatronymMember = Convert.ToString(x["PatronymMember"]),
                PhoneMember = Convert.ToString(x["PhoneMember"]),
                KodRole = Convert.ToInt32(x["KodRole"]),
                BadMember = Convert.ToBoolean(x["BadMember"]),
                Id_Member = Convert.ToInt32(x["Id_Member"]),
            }).FirstOrDefault();
            return resultModel;
        }
        /// <summary>
        /// Avtoriz rows for the member are deleted before the Member row in the same batch, so no
        /// Avtoriz row keeps an Id_Member that no longer exists.
        /// </summary>
        public void Delete(int id)
        {
            base.Execute($"delete from Avtoriz where Id_Member = {id} " +
                "delete from Member " +
                $" where Id_Member ={id}");
        }
        /// <summary>
        /// Sets one text column, named by propName, for this member; any rows Execute returns
        /// become blank models, so callers get null or default fields, never the stored values.
        /// </summary>
        public MemberModel Update(string propName, string Value, int id)
        {
            var result = base.Execute("update [avtotehcentr].[dbo].[Member] set " + Column(propName) + " = '" + Escape(Value) + "'" + $" where Id_Member = {id}");
            var resultModel = result.Select(x => new MemberModel
            {
            }).FirstOrDefault();
            return resultModel;
        }
        /// <summary>
        /// Same as the text overload, but Value goes in unquoted as a number.
        /// </summary>
        public MemberModel Update(string propName, int Value, int id)
        {
            var result = base.Execute($"update [avtotehcentr].[dbo].[Member] set {Column(propName)} = {Value}" + $" where Id_Member = {id}");
            var resultModel = result.Select(x => new MemberModel
            {
            }).FirstOrDefault();
            return resultModel;
        }
    }
    public class MemberModel
    {
        public string NameMember { get; set; }
        public string SurnameMember { get; set; }
        public string PatronymMember { get; set; }
        public string PhoneMember { get; set; }
        public int KodRole { get; set; }
        public bool BadMember { get; set; }
        public int Id_Member { get; set; }
        /// <summary>
        /// Joins surname, name and patronym with single spaces; a null part becomes empty, so a
        /// missing patronym leaves a trailing space.
        /// </summary>
        public string FullName { get { return SurnameMember + " " + NameMember + " " + PatronymMember; } }
    }
}
