/*
 * Inserts and reads rows of the Customer table through DbEntity.Execute, mapping each returned
 * column dictionary onto a CustomerModel. Add returns the new identity and GetAll maps every row.
 * Check and Get return the first matching row, or null when none matches.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace AvtoTechCentre.Database.Entities
{
    class CustomerProvider : DbEntity
    {
        public int Add(string NameCustomer, string SurnameCustomer, string PatronymCustomer, string PhoneNumber)
        {
            // The INSERT and SELECT SCOPE_IDENTITY() run as one batch, so the single row read back
            // holds the new Id_Customer. Null arguments become empty strings because SqlClient
            // treats a parameter whose value is null as not supplied.
            var result = Execute("INSERT INTO Customer (NameCustomer, SurnameCustomer, PatronymCustomer, PhoneNumber) VALUES (@NameCustomer, @SurnameCustomer, @PatronymCustomer, @PhoneNumber) SELECT SCOPE_IDENTITY() AS Id_Customer",
                new SqlParameter("@NameCustomer", NameCustomer ?? string.Empty),
                new SqlParameter("@SurnameCustomer", SurnameCustomer ?? string.Empty),
                new SqlParameter("@PatronymCustomer", PatronymCustomer ?? string.Empty),
                new SqlParameter("@PhoneNumber", PhoneNumber ?? string.Empty));
            // SCOPE_IDENTITY() comes back as a decimal, so Convert.ToInt32 turns 42m into 42. If
            // no row comes back, the null-conditional gives null and Convert.ToInt32 yields 0.
            return Convert.ToInt32(result.FirstOrDefault()?.FirstOrDefault().Value);
        }

        public List<CustomerModel> GetAll()
        {
            var GettedData = Execute("select * from [avtotehcentr].[dbo].[Customer]");
            // A NULL text column arrives as DBNull.Value and Convert.ToString maps it to an empty
            // string, while a NULL Id_Customer would make Convert.ToInt32 throw.
            List<CustomerModel> _items = GettedData.Select(x => new CustomerModel
            {
                NameCustomer = Convert.ToString(x["NameCustomer"]),
                SurnameCustomer = Convert.ToString(x["SurnameCustomer"]),
                PatronymCustomer = Convert.ToString(x["PatronymCustomer"]),
                PhoneNumber = Convert.ToString(x["PhoneNumber"]),
                Id_Customer = Convert.ToInt32(x["Id_Customer"])
            }).ToList();
            return _items;
        }

        /// <summary>
        /// Matches all four fields exactly, with null arguments compared as empty strings. If
        /// several rows match, the first one returned is kept, and no ORDER BY fixes which one that
        /// is.
        /// </summary>
        public CustomerModel Check(string name, string surname, string patron, string phone)
        {
            var GettedData = Execute("select * from [avtotehcentr].[dbo].[Customer] where NameCustomer = @name" +
                                     " and SurnameCustomer = @surname and PatronymCustomer=@patron" +
                                     " and PhoneNumber = @phone",
                                     new SqlParameter("@name", name ?? string.Empty),
                                     new SqlParameter("@surname", surname ?? string.Empty),
                                     new SqlParameter("@patron", patron ?? string.Empty),
                                     new SqlParameter("@phone", phone ?? string.Empty));
            CustomerModel _items = GettedData.Select(x => new CustomerModel
            {
                NameCustomer = Convert.ToString(x["NameCustomer"]),
                SurnameCustomer = Convert.ToString(x["SurnameCustomer"]),
                PatronymCustomer = Convert.ToString(x["PatronymCustomer"]),
                PhoneNumber = Convert.ToString(x["PhoneNumber"]),
                Id_Customer = Convert.ToInt32(x["Id_Customer"])
            }).FirstOrDefault();
            return _items;
        }

        public CustomerModel Get(int id)
        {
            // The id is an int, so interpolation puts only a number into the SQL. An unknown id
            // gives no rows and a null result.
            var GettedData = Execute($"select * from [avtotehcentr].[dbo].[Customer] where Id_Customer = {id}");
            CustomerModel _items = GettedData.Select(x => new CustomerModel
            {
                NameCustomer = Convert.ToString(x["NameCustomer"]),
                SurnameCustomer = Convert.ToString(x["SurnameCustomer"]),
                PatronymCustomer = Convert.ToString(x["PatronymCustomer"]),
                PhoneNumber = Convert.ToString(x["PhoneNumber"]),
                Id_Customer = Convert.ToInt32(x["Id_Customer"])
            }).FirstOrDefault();
            return _items;
        }
    }

    public class CustomerModel
    {
        public string NameCustomer { get; set; }
        public string SurnameCustomer { get; set; }
        public string PatronymCustomer { get; set; }
        public string PhoneNumber { get; set; }
        public int Id_Customer { get; set; }
    }
}
