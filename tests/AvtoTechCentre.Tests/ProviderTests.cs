/*
 * Calls the data providers directly against the database, without any form. The tests cover the
 * error raised by a bad statement and customer lookup by all four fields. They also follow one
 * order through the brigadier, master and cashier update overloads, and check that large ids are
 * read back in full.
 */
using AvtoTechCentre.Database.Entities;
using System;
using System.Data.SqlClient;
using Xunit;

namespace AvtoTechCentre.Tests
{
	[Collection("Database")]
	public class ProviderTests
	{
		[Fact]
		public void FailingStatementReachesTheCallerWithItsMessage()
		{
			// Assert.Throws matches the exact type, so the provider must raise a plain Exception,
			// and its message must name the bad column.
			Exception error = Assert.Throws<Exception>(() => new WorkProvider().Update("NoSuchColumn", "x", 1));

			Assert.Contains("NoSuchColumn", error.Message);
		}

		[Fact]
		public void CustomerIsAddedFoundByAllFieldsAndRead()
		{
			var customers = new CustomerProvider();
			int id = customers.Add("Анна", "Сидорова", "Павловна", "3333333333");

			Assert.Equal(id, customers.Check("Анна", "Сидорова", "Павловна", "3333333333").Id_Customer);
			// A single differing phone digit gives null, because Check matches on all four fields
			// together.
			Assert.Null(customers.Check("Анна", "Сидорова", "Павловна", "3333333334"));
			CustomerModel customer = customers.Get(id);
			Assert.Equal(new[] { "Анна", "Сидорова", "Павловна", "3333333333" },
				new[] { customer.NameCustomer, customer.SurnameCustomer, customer.PatronymCustomer, customer.PhoneNumber });
			Assert.Contains(customers.GetAll(), x => x.Id_Customer == id);
		}

		[Fact]
		public void OrderGoesFromBrigadierThroughMasterToCashier()
		{
			var orders = new OrderProvider();
			int customer = new CustomerProvider().Add("Игорь", "Котов", "Ильич", "4444444444");
			var plan = new DateTime(2026, 12, 20, 10, 0, 0);
			var taken = new DateTime(2026, 12, 14, 9, 30, 15);
			// Codes 2 and 3 are stored as brigadier and master, and the cashier code starts at 0,
			// as the next assertion shows.
			int id = orders.Add("А123ВС", "VIN123", "Стучит подвеска", plan, 1500.50m, taken, 2, 3, customer, 1, "Лада", 0, 0);

			OrderModel order = orders.Get(id);
			Assert.Equal(new object[] { 2, 3, 0, customer, 1500.50m, plan, taken, false, false, "Лада" },
				new object[] { order.KodBrigadir, order.KodMaster, order.KodKassir, order.Id_Customer, order.PriceOrder, order.PlanOrder, order.DateOrder, order.PayOrder, order.BadOrder, order.ModelCustomer });
			// Description combines the order id, the taking time in its default string form and
			// the plate number.
			Assert.Equal($"Заказ №{id} от {taken} машина А123ВС", order.Description);

			// This overload stores the master's materials, part and work and stamps MasterDate
			// with the current time, hence the one-minute tolerance below.
			orders.Update(3, "Масло", "Амортизатор", "Замена амортизатора", id);
			order = orders.Get(id);
			Assert.Equal(new[] { "Масло", "Амортизатор", "Замена амортизатора" }, new[] { order.MaterOrder, order.DetailOrder, order.WorkOrder });
			Assert.True((DateTime.Now - order.MasterDate).Duration() < TimeSpan.FromMinutes(1));

			var paid = new DateTime(2026, 12, 21, 12, 0, 0);
			// The cashier overload sets the cashier code, the payment date and the paid flag.
			orders.Update(4, paid, true, id);
			order = orders.Get(id);
			Assert.Equal(new object[] { 4, paid, true }, new object[] { order.KodKassir, order.DatePayOrder, order.PayOrder });
			Assert.Contains(orders.GetAll(), x => x.Id_Order == id && x.PayOrder);
		}

		[Fact]
		public void CodesPastTheShortRangeAreRead()
		{
			// A customer table that has grown past 32767 ids.
			new DbEntity().Execute("INSERT INTO Customer (Id_Customer, NameCustomer, SurnameCustomer, PatronymCustomer, PhoneNumber) VALUES (@id, @name, @name, @name, @name)",
				new SqlParameter("@id", "40000"), new SqlParameter("@name", "Петров"));
			var customers = new CustomerProvider();
			// The full value is read back both by id and in the complete list.
			Assert.Equal(40000, customers.Get(40000).Id_Customer);
			Assert.Contains(customers.GetAll(), x => x.Id_Customer == 40000);

			var orders = new OrderProvider();
			// The same large id must also come back intact as an order's customer code.
			int id = orders.Add("В456ОР", "VIN456", "Течёт масло", DateTime.Today, 900m, DateTime.Today, 2, 3, 40000, 1, "Лада", 0, 0);
			Assert.Equal(40000, orders.Get(id).Id_Customer);
			Assert.Contains(orders.GetAll(), x => x.Id_Order == id && x.Id_Customer == 40000);
		}
	}
}
