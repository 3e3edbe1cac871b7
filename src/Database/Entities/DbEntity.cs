/*
 * Runs SQL on a new connection built from the application's connection setting and returns every
 * result row as a dictionary from column name to value, which the providers map onto models. Each
 * call disposes its own connection, command and reader.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace AvtoTechCentre.Database.Entities
{
    public class DbEntity
    {
        public virtual List<Dictionary<string, object>> Execute(string query)
        {
            return Execute(query, new SqlParameter[0]);
        }

        public virtual List<Dictionary<string, object>> Execute(string query, params SqlParameter[] parameters)
        {
            var _items = new List<Dictionary<string, object>>();
            // Any failure while connecting, running the query or building a row is rethrown as a
            // plain Exception carrying only the original message, so callers see Exception rather
            // than SqlException.
            try
            {
                using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.avtotehcentrConnectionString))
                {
                    using (SqlCommand _cmd = new SqlCommand(query, connection))
                    {
                        if (parameters != null)
                            _cmd.Parameters.AddRange(parameters);
                        connection.Open();
                        using (SqlDataReader _dr = _cmd.ExecuteReader())
                        {
                            while (_dr.Read())
                            {
                                var _dictionary = new Dictionary<string, object>();
                                var values = new object[_dr.FieldCount];
                                _dr.GetValues(values);

                                // Column names are the keys, so a result with two columns of the
                                // same name makes Dictionary.Add throw. NULL values are stored as
                                // DBNull.Value.
                                for (var i = 0; i < values.Length; i++)
                                    _dictionary.Add(_dr.GetName(i), values[i]);
                                _items.Add(_dictionary);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { throw new Exception(ex.Message); }

            return _items;
        }
    }
}
