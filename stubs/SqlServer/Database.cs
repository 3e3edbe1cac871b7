// Part of the SQL Server stand-in (see Program.cs): runs the program's T-SQL in one in-memory
// SQLite database and writes the results as TDS tokens, each column typed by its declared
// SQL Server type, converting text the way SQL Server converts it implicitly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	class Database
	{
		static readonly string[] StatementStarts = { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE" };

		readonly SqliteConnection connection = new SqliteConnection("Data Source=:memory:");

		public Database(string schema)
		{
			connection.Open();
			string error = Run(schema, null, new TdsWriter(), false);
			if (error != null)
				throw new InvalidOperationException("Schema: " + error);
		}

		/// <summary>
		/// Runs a batch statement by statement under one lock; the first failing statement ends it
		/// with an ERROR token. Returns that error's message, or null.
		/// </summary>
		public string Run(string sql, List<KeyValuePair<string, object>> parameters, TdsWriter reply, bool inProcedure)
		{
			int done = inProcedure ? 0xFF : 0xFD;
			string error = null;
			lock (connection)
			{
				List<string> statements = Translate(sql);
				for (int i = 0; i < statements.Count && error == null; i++)
				{
					bool more = inProcedure || i < statements.Count - 1;
					var result = new TdsWriter();
					try
					{
						long count = Execute(statements[i], parameters, result);
						reply.Bytes(result.ToArray());
						reply.Done(done, 0x10 | (more ? 1 : 0), count);
					}
					catch (Exception ex) when (ex is SqliteException || ex is FormatException || ex is InvalidCastException || ex is OverflowException)
					{
						error = ex.Message;
						reply.Error(error);
						reply.Done(done, 0x02 | (inProcedure ? 1 : 0), 0);
					}
				}
				if (statements.Count == 0 && !inProcedure)
					reply.Done(0xFD, 0, 0);
			}
			if (inProcedure)
			{
				reply.Byte(0x79);
				reply.Int32(error == null ? 0 : -6);
				reply.Done(0xFE, error == null ? 0 : 0x02, 0);
			}
			return error;
		}

		long Execute(string statement, List<KeyValuePair<string, object>> parameters, TdsWriter result)
		{
			using (SqliteCommand command = connection.CreateCommand())
			{
				command.CommandText = statement;
				if (parameters != null)
					foreach (var parameter in parameters)
						command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
				using (SqliteDataReader reader = command.ExecuteReader())
				{
					if (reader.FieldCount == 0)
						return reader.RecordsAffected;
					var rows = new List<object[]>();
					string[] types = null;
					while (reader.Read())
					{
						// Without a declared type (an expression) the first row's value decides.
						if (types == null)
							types = TypeNames(reader);
						var row = new object[reader.FieldCount];
						reader.GetValues(row);
						for (int i = 0; i < row.Length; i++)
							row[i] = ToDeclaredType(row[i], types[i]);
						rows.Add(row);
					}
					if (types == null)
						types = TypeNames(reader);
					WriteResult(reader, types, rows, result);
					return rows.Count;
				}
			}
		}

		static string[] TypeNames(SqliteDataReader reader)
		{
			var types = new string[reader.FieldCount];
			for (int i = 0; i < types.Length; i++)
			{
				switch (reader.GetDataTypeName(i).ToUpperInvariant())
				{
					case "INT":
					case "INTEGER":
						types[i] = "INT";
						break;
					case "BIT":
					case "DATETIME":
					case "DECIMAL":
						types[i] = reader.GetDataTypeName(i).ToUpperInvariant();
						break;
					default:
						types[i] = "NVARCHAR";
						break;
				}
			}
			return types;
		}

		/// <summary>
		/// SQLite keeps what it was given; SQL Server would have converted it to the column's type on
		/// the way in: 'True'/'False' and '0'/'1' to BIT, the client's date text to DATETIME.
		/// </summary>
		static object ToDeclaredType(object value, string type)
		{
			if (value is DBNull)
				return null;
			var text = value as string;
			switch (type)
			{
				case "INT":
					return System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
				case "BIT":
					bool flag;
					return text != null && bool.TryParse(text, out flag) ? flag : System.Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
				case "DATETIME":
					return text != null ? DateTime.Parse(text, CultureInfo.CurrentCulture) : System.Convert.ToDateTime(value, CultureInfo.InvariantCulture);
				case "DECIMAL":
					return System.Convert.ToDecimal(value, CultureInfo.InvariantCulture);
				default:
					return System.Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// COLMETADATA and ROW tokens: INTN, BITN, DATETIMN, DECIMALN and NVARCHAR(4000).
		/// </summary>
		static void WriteResult(SqliteDataReader reader, string[] types, List<object[]> rows, TdsWriter result)
		{
			var scales = new int[types.Length];
			foreach (object[] row in rows)
				for (int i = 0; i < row.Length; i++)
					if (row[i] is decimal)
						scales[i] = Math.Max(scales[i], (decimal.GetBits((decimal)row[i])[3] >> 16) & 0xFF);
			result.Byte(0x81);
			result.UInt16(types.Length);
			for (int i = 0; i < types.Length; i++)
			{
				result.Int32(0);
				result.UInt16(0x0001);
				switch (types[i])
				{
					case "INT": result.Bytes(new byte[] { 0x26, 4 }); break;
					case "BIT": result.Bytes(new byte[] { 0x68, 1 }); break;
					case "DATETIME": result.Bytes(new byte[] { 0x6F, 8 }); break;
					case "DECIMAL": result.Bytes(new byte[] { 0x6A, 17, 38, (byte)scales[i] }); break;
					default:
						result.Byte(0xE7);
						result.UInt16(8000);
						result.Bytes(TdsWriter.Collation);
						break;
				}
				result.BVarChar(reader.GetName(i));
			}
			foreach (object[] row in rows)
			{
				result.Byte(0xD1);
				for (int i = 0; i < row.Length; i++)
					WriteValue(row[i], types[i], scales[i], result);
			}
		}

		static void WriteValue(object value, string type, int scale, TdsWriter result)
		{
			if (value == null)
			{
				if (type == "NVARCHAR")
					result.UInt16(0xFFFF);
				else
					result.Byte(0);
				return;
			}
			switch (type)
			{
				case "INT":
					result.Byte(4);
					result.Int32((int)value);
					break;
				case "BIT":
					result.Byte(1);
					result.Byte((bool)value ? 1 : 0);
					break;
				case "DATETIME":
					// Days since 1900-01-01, then the time of day in 1/300 seconds.
					var date = (DateTime)value;
					result.Byte(8);
					result.Int32((date.Date - new DateTime(1900, 1, 1)).Days);
					result.Int32((int)Math.Min(date.TimeOfDay.Ticks * 3 / 100000, 25919999));
					break;
				case "DECIMAL":
					var number = (decimal)value;
					int[] bits = decimal.GetBits(number);
					var mantissa = ((BigInteger)(uint)bits[2] << 64 | (BigInteger)(uint)bits[1] << 32 | (uint)bits[0])
						* BigInteger.Pow(10, scale - ((bits[3] >> 16) & 0xFF));
					var digits = new byte[16];
					byte[] bytes = mantissa.ToByteArray();
					Array.Copy(bytes, digits, Math.Min(bytes.Length, 16));
					result.Byte(17);
					result.Byte(number < 0 ? 0 : 1);
					result.Bytes(digits);
					break;
				default:
					byte[] text = Encoding.Unicode.GetBytes((string)value);
					result.UInt16(text.Length);
					result.Bytes(text);
					break;
			}
		}

		/// <summary>
		/// Splits a T-SQL batch into statements (at ';' or where a new statement starts, since T-SQL
		/// needs no separator) and rewrites the T-SQL forms that SQLite lacks. String literals are set
		/// aside first so that nothing inside them is touched.
		/// </summary>
		static List<string> Translate(string sql)
		{
			var statements = new List<string>();
			var literals = new List<string>();
			var current = new StringBuilder();
			int depth = 0;
			for (int i = 0; i < sql.Length; i++)
			{
				char c = sql[i];
				if (c == '\'')
				{
					int end = i + 1;
					while (end < sql.Length && (sql[end] != '\'' || (end + 1 < sql.Length && sql[end + 1] == '\'')))
						end += sql[end] == '\'' ? 2 : 1;
					// N'...' is T-SQL's Unicode literal; SQLite text is Unicode already.
					if (current.Length > 0 && char.ToUpperInvariant(current[current.Length - 1]) == 'N'
						&& (current.Length == 1 || !IsWordChar(current[current.Length - 2])))
						current.Length--;
					current.Append('\u0001').Append(literals.Count).Append('\u0001');
					literals.Add(sql.Substring(i, Math.Min(end + 1, sql.Length) - i));
					i = end;
				}
				else if (c == '[')
				{
					int end = sql.IndexOf(']', i);
					end = end < 0 ? sql.Length - 1 : end;
					current.Append(sql, i, end + 1 - i);
					i = end;
				}
				else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
				{
					int end = sql.IndexOf('\n', i);
					i = end < 0 ? sql.Length : end;
				}
				else if (c == ';' && depth == 0)
				{
					Flush(current, literals, statements);
				}
				else if (IsWordChar(c))
				{
					int end = i;
					while (end < sql.Length && IsWordChar(sql[end]))
						end++;
					string word = sql.Substring(i, end - i);
					if (depth == 0 && Array.IndexOf(StatementStarts, word.ToUpperInvariant()) >= 0)
						Flush(current, literals, statements);
					current.Append(word);
					i = end - 1;
				}
				else
				{
					depth += c == '(' ? 1 : c == ')' ? -1 : 0;
					current.Append(c);
				}
			}
			Flush(current, literals, statements);
			return statements;
		}

		static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
		}

		static void Flush(StringBuilder current, List<string> literals, List<string> statements)
		{
			string code = current.ToString().Trim();
			current.Clear();
			if (code.Length == 0)
				return;
			// [avtotehcentr].[dbo].[Order] -> [Order]: one database, so the database and schema go.
			code = Regex.Replace(code, @"(\[[^\]]*\]|\b[A-Za-z_]\w*)\s*\.\s*(\[[^\]]*\]|[A-Za-z_]\w*)\s*\.\s*(?=[\[A-Za-z_])", "");
			code = Regex.Replace(code, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
			code = Regex.Replace(code, @"\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
			statements.Add(Regex.Replace(code, "\u0001(\\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]));
		}
	}
}
