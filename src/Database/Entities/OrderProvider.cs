/*
 * Stores and reads repair orders in the Order table through the inherited Execute method. An order
 * takes three writes. Add creates it with the master's and cashier's fields left empty. The first
 * Update fills in work, parts and materials and stamps MasterDate. The second Update records the
 * cashier, the payment date and the paid flag. Reads map each row into an OrderModel by column
 * name, and text values pass through Escape before they are quoted.
 */
using AvtoTechCentre.Database;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace AvtoTechCentre.Database.Entities
{
    class OrderProvider : DbEntity
    {
        private static string Escape(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Inserts an order and returns its Id_Order from SCOPE_IDENTITY, or 0 when no row comes
        /// back. KodKassir starts at 0, and WorkOrder, DetailOrder and MaterOrder start as empty
        /// strings. MasterDate and DatePayOrder start at DateTime.MaxValue. The two Update methods
        /// later overwrite exactly these columns.
        /// </summary>
        public int Add(string NumberCustomer, string VinCustomer, string DefectCustomer, DateTime PlanOrder, decimal PriceOrder, DateTime DateOrder,
            int KodBrigadir, int KodMaster, int Id_Customer, int KodWork, string ModelCustomer, int BadOrder, int PayOrder)
        {
            // Dates, the price and the two flag integers are written through their string forms,
            // and the dates and flags sit inside quotes, so SQL Server converts them when it
            // stores the row.
            var result = base.Execute("INSERT INTO [avtotehcentr].[dbo].[Order] (NumberCustomer, VinCustomer, DefectCustomer, PlanOrder, PriceOrder, DateOrder, KodBrigadir, KodKassir, KodMaster,Id_Customer, KodWork, MasterDate,ModelCustomer, WorkOrder, DetailOrder, MaterOrder, BadOrder, PayOrder, DatePayOrder) values" +
                $"('{Escape(NumberCustomer)}', '{Escape(VinCustomer)}', '{Escape(DefectCustomer)}', '{PlanOrder}'," +
                $"{PriceOrder}, '{DateOrder}', {KodBrigadir}, 0, {KodMaster}, " +
                $"'{Id_Customer}', {KodWork}, '{DateTime.MaxValue}', " +
                $"'{Escape(ModelCustomer)}', '', '', ''," +
                $"'{BadOrder}', '{PayOrder}', '{DateTime.MaxValue}') " + 
            " SELECT SCOPE_IDENTITY() AS Id_Order");
            // The first column of the first row holds the new key; with no row the value is null
            // and converts to 0.
            var id = Convert.ToInt32(result.FirstOrDefault()?.FirstOrDefault().Value);
            return id;
        }

        /// <summary>
        /// Returns the order with this Id_Order, or null when none matches; the MaxValue
        /// placeholders from Add come back as ordinary dates.
        /// </summary>
        public OrderModel Get(int id)
        {
            var result = base.Execute($@"select * from [Order] where Id_Order = {id}");
            var resultModel = result.Select(x => new OrderModel
            {
                NumberCustomer = Convert.ToString(x["NumberCustomer"]),
                VinCustomer = Convert.ToString(x["VinCustomer"]),
                DefectCustomer = Convert.ToString(x["DefectCustomer"]),
                PlanOrder = Convert.ToDateTime(x["PlanOrder"]),
                PriceOrder = Convert.ToDecimal(x["PriceOrder"]),
                DateOrder = Convert.ToDateTime(x["DateOrder"]),
                KodBrigadir = Convert.ToInt32(x["KodBrigadir"]),
                KodMaster = Convert.ToInt32(x["KodMaster"]),
                KodKassir = Convert.ToInt32(x["KodKassir"]),
                Id_Customer = Convert.ToInt32(x["Id_Customer"]),
                KodWork = Convert.ToInt32(x["KodWork"]),
                ModelCustomer = Convert.ToString(x["ModelCustomer"]),
                WorkOrder = Convert.ToString(x["WorkOrder"]),
                DetailOrder = Convert.ToString(x["DetailOrder"]),
                MaterOrder = Convert.ToString(x["MaterOrder"]),
                BadOrder = Convert.ToBoolean(x["BadOrder"]),
                PayOrder = Convert.ToBoolean(x["PayOrder"]),
                DatePayOrder = Convert.ToDateTime(x["DatePayOrder"]),
                Id_Order = Convert.ToInt32(x["Id_Order"]),
                MasterDate = Convert.ToDateTime(x["MasterDate"]),
            }).FirstOrDefault();
            return resultModel;
        }
        /// <summary>
        /// Maps every order with the same mapping as Get; the table name stays bracketed because
        /// Order is a reserved word in SQL.
        /// </summary>
        public List<OrderModel> GetAll()
        {
            var result = base.Execute("select * from [avtotehcentr].[dbo].[Order]");
            var resultModel = result.Select(x => new OrderModel
            {
                NumberCustomer = Convert.ToString(x["NumberCustomer"]),
                VinCustomer = Convert.ToString(x["VinCustomer"]),
                DefectCustomer = Convert.ToString(x["DefectCustomer"]),
                PlanOrder = Convert.ToDateTime(x["PlanOrder"]),
                PriceOrder = Convert.ToDecimal(x["PriceOrder"]),
                DateOrder = Convert.ToDateTime(x["DateOrder"]),
                KodBrigadir = Convert.ToInt32(x["KodBrigadir"]),
                KodMaster = Convert.ToInt32(x["KodMaster"]),
                KodKassir = Convert.ToInt32(x["KodKassir"]),
                Id_Customer = Convert.ToInt32(x["Id_Customer"]),
                KodWork = Convert.ToInt32(x["KodWork"]),
                ModelCustomer = Convert.ToString(x["ModelCustomer"]),
                WorkOrder = Convert.ToString(x["WorkOrder"]),
                DetailOrder = Convert.ToString(x["DetailOrder"]),
                MaterOrder = Convert.ToString(x["MaterOrder"]),
                BadOrder = Convert.ToBoolean(x["BadOrder"]),
                PayOrder = Convert.ToBoolean(x["PayOrder"]),
                DatePayOrder = Convert.ToDateTime(x["DatePayOrder"]),
                Id_Order = Convert.ToInt32(x["Id_Order"]),
                MasterDate = Convert.ToDateTime(x["MasterDate"]),
            }).ToList();
            return resultModel;
        }
        /// <summary>
        /// Records the master's part of the order: the master code and the three text fields.
        /// MasterDate is taken from the local clock at the moment of the call, not from a
        /// parameter. The result is null or a model with default values, never the stored order.
        /// </summary>
        public OrderModel Update(int KodMaster,  string Materials, string Details,  string WorkDone, int id)
        {
            var result = base.Execute($@"update [avtotehcentr].[dbo].[Order] set KodMaster = {KodMaster}," +
                " MaterOrder='"+Escape(Materials)+ "', DetailOrder='" + Escape(Details) + "', WorkOrder = '"+Escape(WorkDone)+"',"+
                $" MasterDate = '{DateTime.Now}'" +
            $" where Id_Order = {id}");
            var resultModel = result.Select(x => new OrderModel
            {
            }).FirstOrDefault();
            return resultModel;
        }
        /// <summary>
        /// Records payment: the cashier code, the payment date and IsPaid. IsPaid is written as the
        /// text True or False, which SQL Server converts to the flag. As in the other update, the
        /// result is null or an empty model.
        /// </summary>
        public OrderModel Update(int KodKassir, DateTime PaymentDate, bool IsPaid, int id)
        {
            var result = base.Execute($@"update [Order] set KodKassir = {KodKassir}," +
                $" [DatePayOrder]='{PaymentDate}'," +
                $" PayOrder='{IsPaid}' where Id_Order = {id}");
            var resultModel = result.Select(x => new OrderModel
            {
            }).FirstOrDefault();
            return resultModel;
        }
    }

    public class OrderModel
    {

        public string NumberCustomer { get; set; }
        public string VinCustomer { get; set; }
        public string DefectCustomer { get; set; }
        public DateTime PlanOrder { get; set; }
        public decimal PriceOrder { get; set; }
        public DateTime DateOrder { get; set; }
        public int KodBrigadir { get; set; }
        public int KodMaster { get; set; }
        /// <summary>
        /// Nullable here, though Get and GetAll always assign it a number, 0 while the value from
        /// Add is still in place.
        /// </summary>
        public int? KodKassir { get; set; }
        public int Id_Customer { get; set; }
        public int KodWork { get; set; }
        public string ModelCustomer { get; set; }
        public string WorkOrder { get; set; }
        public string DetailOrder { get; set; }
        public string MaterOrder { get; set; }
        public bool BadOrder { get; set; }
        public bool PayOrder { get; set; }
        public DateTime DatePayOrder { get; set; }
        public DateTime MasterDate { get; set; }
        public int Id_Order { get; set; }
        /// <summary>
        /// Builds a one-line label from the order number, DateOrder in its default string form and
        /// the car number, e.g. order 5 gives Заказ №5 followed by the date and the car.
        /// </summary>
        public string Description { get { return $"Заказ №{Id_Order} от {DateOrder} машина {NumberCustomer}"; } }
    }
}
