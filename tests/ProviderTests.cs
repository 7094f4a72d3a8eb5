/*
 * Calls the provider's customer, sales and supplier services through proxies from a started agent
 * and checks rules they keep on the demo database: rows of another organisation are hidden, a
 * failing detail insert undoes the whole order, supplier searches are rewritten, and too many rows
 * make the call throw and log. Record adds one row to a table of a schema DataSet and returns that
 * same set, so a schema read from the service can be filled inline as a call argument. Direct
 * database access through Agents.Db sets up data and shows what the services keep hidden.
 */
using System;
using System.Data;
using System.Linq;
using Welranor.DemoServiceContracts;
using Xunit;

namespace Welranor.Tests
{
    /// <summary>The services of the provider set on the demo database, called through the consumer container.</summary>
    public class ProviderTests
    {
        private readonly Framework.Agent.ServiceAgent agent = Agents.Start();

        /// <summary>
        /// Columns not named keep their defaults; a name missing from the table makes the row
        /// indexer throw.
        /// </summary>
        private static DataSet Record(DataSet schema, string table, params (string, object)[] values)
        {
            DataRow row = schema.Tables[table].NewRow();
            foreach (var (column, value) in values) row[column] = value;
            schema.Tables[table].Rows.Add(row);
            return schema;
        }

        [Fact]
        public void CustomersOfAnotherOrganisationAreNeitherListedNorRead()
        {
            ICustomers customers = Agents.Service<ICustomers>(agent, "DemoCustomerServiceId");
            var all = customers.GetAllCustomers(null).Tables["customers"].Rows.Cast<DataRow>().Select(r => (string)r["CustomerID"]).ToList();
            Assert.Contains("ALFKI", all);
            Assert.DoesNotContain("OTHER", all);
            Assert.Throws<IndexOutOfRangeException>(() => customers.GetCustomerCompanyName("OTHER"));
        }

        [Fact]
        public void AFailedDetailInsertRollsTheOrderBackAndFailsTheCall()
        {
            ISales sales = Agents.Service<ISales>(agent, "DemoSalesServiceId");
            int before = sales.GetAllOrders(null).Tables["orders"].Rows.Count;
            DataSet order = new DataSet();
            order.ReadXmlSchema(new System.IO.StringReader(sales.GetAllOrdersSchema()));
            Record(order, "orders", ("OrderID", 0), ("CustomerID", "BERGS"));
            // The detail row with a unit price of 1e12 makes the call throw, and the unchanged
            // count afterwards shows no order was kept.
            Assert.ThrowsAny<Exception>(() => sales.AddSales(order, Record(sales.GetOrderDetailsSchema(), "orderdetails", ("ProductID", 1), ("UnitPrice", 1e12m))));
            Assert.Equal(before, sales.GetAllOrders(null).Tables["orders"].Rows.Count);

            DataSet first = sales.GetAllOrders(Agents.Search(new[] { "OrderID", "=", "1", "" }));
            Assert.ThrowsAny<Exception>(() => sales.UpdateSales(first, Record(sales.GetOrderDetailsSchema(), "orderdetails", ("ProductID", 1), ("UnitPrice", 1e12m))));
            // The failed update leaves the order's existing detail rows in place.
            Assert.Equal(2, sales.GetOrderDetails(1).Tables["orderdetails"].Rows.Count);
        }

        [Fact]
        public void OrdersOfAnotherOrganisationAreNeitherListedNorDeleted()
        {
            ISales sales = Agents.Service<ISales>(agent, "DemoSalesServiceId");
            Assert.Empty(sales.GetAllOrders(Agents.Search(new[] { "OrderID", "=", "5", "" })).Tables["orders"].Rows);
            // Deleting another organisation's order does not throw, yet the database still holds
            // the row.
            sales.DeleteSales(5);
            Assert.Equal(1, Convert.ToInt32(Agents.Db(agent).ExeQueryDs("SELECT COUNT(*) FROM Orders WHERE OrderID=5", "n").Tables["n"].Rows[0][0]));
            Assert.Empty(sales.GetOrderDetails(5).Tables["orderdetails"].Rows);
        }

        [Fact]
        public void SuppliersSearchIsRewrittenByTheMessageInterceptor()
        {
            ISuppliers suppliers = Agents.Service<ISuppliers>(agent);
            DataSet found = suppliers.GetAllSuppliers(Agents.Search(new[] { "SupplierID", ">", "2", "" }));
            // A search for ids above 2 returns one supplier with id 1, so the search was changed
            // before the query ran.
            Assert.Equal(1, found.Tables["suppliers"].Rows.Cast<DataRow>().Single()["SupplierID"]);
            Assert.Equal(3, suppliers.GetAllSuppliers(Agents.Search()).Tables["suppliers"].Rows.Count);
        }

        [Fact]
        public void MoreSuppliersThanTheInitializerAllowsAreRefusedAndLogged()
        {
            var db = Agents.Db(agent);
            // Adding 97 bulk rows brings the table to 100 suppliers, still returned; the one more
            // row added below must make the call throw.
            for (int i = 0; i < 97; i++) db.ExeNonQuery("INSERT INTO Suppliers (CompanyName) VALUES ('Bulk')");
            try
            {
                Assert.Equal(100, Agents.Service<ISuppliers>(agent).GetAllSuppliers(Agents.Search()).Tables["suppliers"].Rows.Count);
                db.ExeNonQuery("INSERT INTO Suppliers (CompanyName) VALUES ('Bulk')");
                var error = Assert.Throws<Exception>(() => Agents.Service<ISuppliers>(agent).GetAllSuppliers(Agents.Search()));
                Assert.Equal("Maximum No of Record Exceeded", error.Message);
                Assert.Contains("Maximum No of Record Exceeded", Agents.Log(agent));
            }
            finally
            {
                // Runs even when an assert fails, so the bulk rows never reach later facts that
                // count suppliers.
                db.ExeNonQuery("DELETE FROM Suppliers WHERE CompanyName='Bulk'");
            }
        }
    }
}
