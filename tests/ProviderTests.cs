using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Welranor.DemoServiceContracts;
using Xunit;

namespace Welranor.Tests
{
    /// <summary>The services of 004 on the demo database, called through the consumer container.</summary>
    public class ProviderTests
    {
        private readonly Framework.Agent.ServiceAgent agent = Agents.Start();

        private static DataSet Record(DataSet schema, string table, params (string, object)[] values)
        {
            DataRow row = schema.Tables[table].NewRow();
            foreach (var (column, value) in values) row[column] = value;
            schema.Tables[table].Rows.Add(row);
            return schema;
        }

        [Fact]
        public void CustomersAreAddedUpdatedWithParametersAndDeleted()
        {
            ICustomers customers = Agents.Service<ICustomers>(agent, "DemoCustomerServiceId");
            DataSet schema = new DataSet();
            schema.ReadXmlSchema(new System.IO.StringReader(customers.GetAllCustomersSchema()));
            customers.AddCustomer(Record(schema, "customers", ("CustomerID", "TSTC1"), ("CompanyName", "O'Brien \\ Sons"), ("City", "Cork")));
            try
            {
                Assert.Equal("O'Brien \\ Sons", customers.GetCustomerCompanyName("TSTC1"));
                DataSet found = customers.GetAllCustomers(Agents.Search(new[] { "CustomerID", "=", "TSTC1", "" }));
                Assert.Equal("ORG1", found.Tables["customers"].Rows.Cast<DataRow>().Single()["OrgCode"]);

                DataRow row = found.Tables["customers"].Rows[0];
                row["CompanyName"] = "Renamed ?";
                row["City"] = DBNull.Value;
                customers.UpdateCustomer(found);
                DataRow updated = customers.GetAllCustomers(Agents.Search(new[] { "CustomerID", "=", "TSTC1", "" })).Tables["customers"].Rows[0];
                Assert.Equal("Renamed ?", updated["CompanyName"]);
                Assert.Equal(DBNull.Value, updated["City"]);
            }
            finally
            {
                customers.DeleteCustomer(Record(schema.Clone(), "customers", ("CustomerID", "TSTC1")));
            }
            Assert.Empty(customers.GetAllCustomers(Agents.Search(new[] { "CustomerID", "=", "TSTC1", "" })).Tables["customers"].Rows);
        }

        [Fact]
        public void CustomersListOnlyTheSignedInOrganisationAndHonourTheSearch()
        {
            ICustomers customers = Agents.Service<ICustomers>(agent, "DemoCustomerServiceId");
            var all = customers.GetAllCustomers(null).Tables["customers"].Rows.Cast<DataRow>().Select(r => (string)r["CustomerID"]).ToList();
            Assert.Contains("ALFKI", all);
            Assert.DoesNotContain("OTHER", all);
            var like = customers.GetAllCustomers(Agents.Search(new[] { "CompanyName", "like", "A%", "" }, new[] { "Country", "", "", "" }));
            Assert.Equal(new[] { "ALFKI", "ANATR" }, like.Tables["customers"].Rows.Cast<DataRow>().Select(r => (string)r["CustomerID"]));
            Assert.Throws<IndexOutOfRangeException>(() => customers.GetCustomerCompanyName("OTHER"));
        }

        [Fact]
        public void ProductsAreAddedWithTheirNewIdUpdatedAndDeleted()
        {
            IProducts products = Agents.Service<IProducts>(agent, "DemoProductServiceId");
            DataSet schema = new DataSet();
            schema.ReadXmlSchema(new System.IO.StringReader(products.GetAllProductsSchema()));
            DataSet added = products.AddProduct(Record(schema, "products", ("ProductID", 0), ("ProductName", "Test Tea"), ("SupplierID", 2), ("UnitPrice", 12.5m)));
            int id = Convert.ToInt32(added.Tables["products"].Rows[0]["ProductID"]);
            Assert.True(id > 4);
            added.Tables["products"].Rows[0]["UnitPrice"] = 13.75m;
            products.UpdateProduct(added);
            DataRow row = products.GetAllProducts(Agents.Search(new[] { "ProductID", "=", id.ToString(), "" })).Tables["products"].Rows[0];
            Assert.Equal(13.75m, row["UnitPrice"]);
            Assert.Equal("Test Tea", row["ProductName"]);
            products.DeleteProduct(added);
            Assert.Empty(products.GetAllProducts(Agents.Search(new[] { "ProductID", "=", id.ToString(), "" })).Tables["products"].Rows);
        }

        [Fact]
        public void SalesOrdersAreAddedInOneTransactionUpdatedAndDeleted()
        {
            ISales sales = Agents.Service<ISales>(agent, "DemoSalesServiceId");
            DataSet order = new DataSet();
            order.ReadXmlSchema(new System.IO.StringReader(sales.GetAllOrdersSchema()));
            Record(order, "orders", ("OrderID", 0), ("CustomerID", "BERGS"), ("EmployeeID", 2), ("OrderDate", new DateTime(2026, 5, 1)), ("Freight", 7.25m), ("ShipName", "Berglunds"));
            DataSet details = Record(sales.GetOrderDetailsSchema(), "orderdetails", ("ProductID", 1), ("UnitPrice", 18m), ("Quantity", 3));
            Record(details, "orderdetails", ("ProductID", 4), ("UnitPrice", 31m), ("Quantity", 1));

            int id = sales.AddSales(order, details);
            Assert.True(id > 5);
            Assert.Equal(2, sales.GetOrderDetails(id).Tables["orderdetails"].Rows.Count);

            order.Tables["orders"].Rows[0]["OrderID"] = id;
            order.Tables["orders"].Rows[0]["Freight"] = 9.5m;
            details.Tables["orderdetails"].Rows.RemoveAt(1);
            sales.UpdateSales(order, details);
            DataRow saved = sales.GetAllOrders(Agents.Search(new[] { "OrderID", "=", id.ToString(), "" })).Tables["orders"].Rows[0];
            Assert.Equal(9.5m, saved["Freight"]);
            Assert.Equal("ORG1", saved["OrgCode"]);
            Assert.Single(sales.GetOrderDetails(id).Tables["orderdetails"].Rows);

            sales.DeleteSales(id);
            Assert.Empty(sales.GetAllOrders(Agents.Search(new[] { "OrderID", "=", id.ToString(), "" })).Tables["orders"].Rows);
            Assert.Empty(sales.GetOrderDetails(id).Tables["orderdetails"].Rows);
        }

        [Fact]
        public void AFailedDetailInsertRollsTheOrderBack()
        {
            ISales sales = Agents.Service<ISales>(agent, "DemoSalesServiceId");
            int before = sales.GetAllOrders(null).Tables["orders"].Rows.Count;
            DataSet order = new DataSet();
            order.ReadXmlSchema(new System.IO.StringReader(sales.GetAllOrdersSchema()));
            Record(order, "orders", ("OrderID", 0), ("CustomerID", "BERGS"));
            sales.AddSales(order, Record(sales.GetOrderDetailsSchema(), "orderdetails", ("ProductID", 1), ("UnitPrice", 1e12m)));
            Assert.Equal(before, sales.GetAllOrders(null).Tables["orders"].Rows.Count);
        }

        [Fact]
        public void OrdersOfAnotherOrganisationAreNeitherListedNorDeleted()
        {
            ISales sales = Agents.Service<ISales>(agent, "DemoSalesServiceId");
            Assert.Empty(sales.GetAllOrders(Agents.Search(new[] { "OrderID", "=", "5", "" })).Tables["orders"].Rows);
            sales.DeleteSales(5);
            Assert.Equal(1, Convert.ToInt32(Agents.Db(agent).ExeQueryDs("SELECT COUNT(*) FROM Orders WHERE OrderID=5", "n").Tables["n"].Rows[0][0]));
            Assert.Empty(sales.GetOrderDetails(5).Tables["orderdetails"].Rows);
        }

        [Fact]
        public void AverageFreightIsOfTheSearchedCustomerBetweenTheDates()
        {
            ISales sales = Agents.Service<ISales>(agent, "DemoSalesServiceId");
            DataSet freight = sales.GetAverageFreight(Agents.Search(new[] { "CustomerID", "=", "ALFKI", "" }, new[] { "OrderDate", "between", "2026-01-01", "2026-06-30" }));
            Assert.Equal(40m, freight.Tables["freight"].Rows[0]["avgfreight"]);
            Assert.Contains("avgfreight", sales.GetAverageFreightSchema());
        }

        [Fact]
        public void EmployeeNamesAndCategoriesAreRead()
        {
            Assert.Equal("Andrew Fuller", Agents.Service<IEmployees>(agent, "DemoEmployeeServiceId").GetEmployeeName(2));
            Assert.Equal(3, Agents.Service<ICategories>(agent).GetAllCategories().Tables["categories"].Rows.Count);
        }

        [Fact]
        public void SuppliersSearchIsRewrittenByTheMessageInterceptor()
        {
            ISuppliers suppliers = Agents.Service<ISuppliers>(agent);
            DataSet found = suppliers.GetAllSuppliers(Agents.Search(new[] { "SupplierID", ">", "2", "" }));
            Assert.Equal(1, found.Tables["suppliers"].Rows.Cast<DataRow>().Single()["SupplierID"]);
            Assert.Equal(3, suppliers.GetAllSuppliers(Agents.Search()).Tables["suppliers"].Rows.Count);
        }

        [Fact]
        public void MoreSuppliersThanTheInitializerAllowsAreRefusedAndLogged()
        {
            var db = Agents.Db(agent);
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
                db.ExeNonQuery("DELETE FROM Suppliers WHERE CompanyName='Bulk'");
            }
        }
    }
}
