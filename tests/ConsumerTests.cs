/*
 * Drives the consumer windows end to end against a running service agent. Most facts open a browse
 * from the shell's first menu, click its buttons to open entry forms or lookups, type values and
 * press OK, then check the result twice: in the browse's bound DataTable and by calling the
 * service contract directly. The agent and shell are built for each test instance and the shell is
 * closed in Dispose, because xUnit creates a new instance for every fact. Ui.Click returns null
 * when no message box appeared, so Assert.Null on a click means the save showed no message. The
 * remaining facts cover the freight dialog, the call log and the report classes of both aliased
 * assemblies.
 */
extern alias reportComSet;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Welranor.DemoServiceConsumerComSet;
using Welranor.DemoServiceContracts;
using Welranor.DSBus.WinForm.Hyperdrill;
using Welranor.Framework.Agent;
using Xunit;

namespace Welranor.Tests
{
    /// <summary>The consumer sets Welranor.DemoServiceConsumerComSet and its report set: entry forms opened from their browses, the freight drill, the call path, the report.</summary>
    public class ConsumerTests : IDisposable
    {
        /// <summary>
        /// The same agent backs the shell and every service proxy and database helper the facts
        /// use. Field initializers run before the constructor, so it is already started when the
        /// shell is created.
        /// </summary>
        private readonly ServiceAgent agent = Agents.Start();
        private readonly Form shell;

        public ConsumerTests()
        {
            shell = WelranorShell.Program.CreateMainForm(agent);
            shell.Show();
        }

        public void Dispose()
        {
            // Closing the shell also closes its MDI children, so windows left open by a failing
            // fact do not carry over to the next one.
            shell.Close();
        }

        /// <summary>Opens a browse from the shell's menu, as an MDI child of the shell.</summary>
        private FrmHyperdrill OpenDrill(string menuText)
        {
            ((ToolStripMenuItem)shell.MainMenuStrip.Items[0]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == menuText).PerformClick();
            // Ui.Open pumps messages and returns the newest open browse, so this is the window the
            // menu click just opened.
            var drill = Ui.Open<FrmHyperdrill>();
            Assert.Same(shell, drill.MdiParent);
            return drill;
        }

        private static DataTable Browse(FrmHyperdrill drill)
        {
            // A browse must hold exactly one grid; Single throws on none or several. Rows.Find on
            // the returned table only works when the table has a primary key on the id column.
            return (DataTable)drill.Controls.OfType<DataGridView>().Single().DataSource;
        }

        [Fact]
        public void CustomerEntryAddsUpdatesAndDeletesAndTheBrowseFollows()
        {
            // The proxy lets the test check what was stored without going through the form.
            var customers = Agents.Service<ICustomers>(agent, "DemoCustomerServiceId");
            var drill = OpenDrill("Customers");
            Ui.Click(drill, "add");
            var entry = Ui.Open<FrmCustomer>();
            Assert.Equal("00000", Ui.Find<TextBox>(entry, "TxbCustomerId").Text);
            Ui.Type(entry, "TxbCustomerId", "TSTF1");
            Ui.Type(entry, "TxbCompanyName", "Form Co");
            // Ui.Click returns the text of any message box the click raised, so null here means
            // the save showed none.
            Assert.Null(Ui.Click(entry, "ButOk"));
            Assert.Equal("Form Co", customers.GetCustomerCompanyName("TSTF1"));

            Ui.Select(drill, "CustomerID", "TSTF1");
            Ui.Click(drill, "update");
            entry = Ui.Open<FrmCustomer>();
            // In update mode the id box is read-only, so an existing customer's key cannot be
            // edited.
            Assert.True(Ui.Find<TextBox>(entry, "TxbCustomerId").ReadOnly);
            Ui.Type(entry, "TxbCity", "Lyon");
            Assert.Null(Ui.Click(entry, "ButOk"));
            // The browse's table is refreshed after the save, so the new city is read from it by
            // primary key.
            Assert.Equal("Lyon", Browse(drill).Rows.Find("TSTF1")["City"]);
            Assert.Single(customers.GetAllCustomers(Agents.Search(new[] { "City", "=", "Lyon", "" })).Tables["customers"].Rows);

            Ui.Select(drill, "CustomerID", "TSTF1");
            Ui.Click(drill, "delete");
            // Delete opens the same entry form, and the checks that the customer is gone come
            // after its OK is pressed.
            Assert.Null(Ui.Click(Ui.Open<FrmCustomer>(), "ButOk"));
            Assert.Null(Browse(drill).Rows.Find("TSTF1"));
            // A missing customer makes the service throw IndexOutOfRangeException instead of
            // returning null.
            Assert.Throws<IndexOutOfRangeException>(() => customers.GetCustomerCompanyName("TSTF1"));
        }

        [Fact]
        public void ProductEntryAddsAProductWithTheSupplierAndCategoryPickedInTheirLookups()
        {
            // The new product's id is above 100, the spinners' default maximum.
            Agents.Db(agent).ExeNonQuery("ALTER TABLE Products AUTO_INCREMENT=101");
            var drill = OpenDrill("Products");
            Ui.Click(drill, "add");
            var entry = Ui.Open<FrmProduct>();
            Ui.Type(entry, "TxbProductName", "Lookup Tea");
            Ui.Click(entry, "ButSupplierId");
            // The supplier button opens a lookup browse; as the newest browse it is the one
            // Ui.Open returns, not the products browse.
            var suppliers = Ui.Open<FrmHyperdrill>();
            Assert.Equal("Suppliers", suppliers.Text);
            Assert.Empty(suppliers.Controls.Find("add", true));
            // Ui.Select matches cells with object.Equals, so the boxed int 3 only matches an int
            // column; a long or decimal cell holding 3 would not match.
            Ui.Select(suppliers, "SupplierID", 3);
            Ui.Click(suppliers, "ok");
            // Pressing ok closes and disposes the lookup, handing the chosen id back to the entry
            // form.
            Assert.True(suppliers.IsDisposed);
            Ui.Click(entry, "ButCategoryId");
            var categories = Ui.Open<FrmHyperdrill>();
            Ui.Select(categories, "CategoryID", 2);
            Ui.Click(categories, "ok");
            Assert.Null(Ui.Click(entry, "ButOk"));

            // The database assigns the new id, so the added row is found by name instead.
            DataRow added = Browse(drill).Select("ProductName='Lookup Tea'").Single();
            DataRow saved = Agents.Service<IProducts>(agent, "DemoProductServiceId").GetAllProducts(Agents.Search(new[] { "ProductID", "=", added["ProductID"].ToString(), "" })).Tables["products"].Rows[0];
            // xUnit compares the arrays item by item with Equals, so the stored values must be a
            // string and two ints, not longs.
            Assert.Equal(new object[] { "Lookup Tea", 3, 2 }, new[] { saved["ProductName"], saved["SupplierID"], saved["CategoryID"] });

            Ui.Select(drill, "ProductID", added["ProductID"]);
            Ui.Click(drill, "update");
            entry = Ui.Open<FrmProduct>();
            Ui.Find<NumericUpDown>(entry, "NudUnitPrice").Value = 13.75m;
            Assert.Null(Ui.Click(entry, "ButOk"));
            Assert.Equal(13.75m, Agents.Service<IProducts>(agent, "DemoProductServiceId").GetAllProducts(Agents.Search(new[] { "ProductID", "=", added["ProductID"].ToString(), "" })).Tables["products"].Rows[0]["UnitPrice"]);

            Ui.Select(drill, "ProductID", added["ProductID"]);
            Ui.Click(drill, "delete");
            Assert.Null(Ui.Click(Ui.Open<FrmProduct>(), "ButOk"));
            Assert.Empty(Browse(drill).Select("ProductName='Lookup Tea'"));
        }

        [Fact]
        public void SalesEntryAddsAnOrderWithADetailRowThenUpdatesAndDeletesIt()
        {
            var sales = Agents.Service<ISales>(agent, "DemoSalesServiceId");
            // The culture object is kept so the end of the test can check the entry form left the
            // same instance in place.
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            var drill = OpenDrill("Sales Orders");
            Ui.Click(drill, "add");
            var entry = Ui.Open<FrmSalesEntry>();
            Ui.Click(entry, "ButCustomerId");
            var customers = Ui.Open<FrmHyperdrill>();
            Ui.Select(customers, "CustomerID", "BERGS");
            Ui.Click(customers, "ok");
            Ui.Click(entry, "ButEmployeeId");
            var employees = Ui.Open<FrmHyperdrill>();
            Ui.Select(employees, "EmployeeID", 3);
            Ui.Click(employees, "ok");
            Assert.Equal("Janet Leverling", Ui.Find<TextBox>(entry, "TxbEmployeeName").Text);
            Ui.Find<NumericUpDown>(entry, "NudFreight").Value = 6.5m;
            Ui.Type(entry, "TxbShipName", "Berglunds");
            // The three texts fill the first three columns of the grid's new row, in order; the
            // save check below expects them back as 2, 19m and 4.
            Ui.TypeRow(Ui.Find<DataGridView>(entry, "DgrOrderDetails"), "2", "19", "4");
            // For a new order the OK click shows a message whose text is the new order id;
            // int.Parse throws if no box appeared or the text is not a number.
            int id = int.Parse(Ui.Click(entry, "ButOk"));

            DataRow order = sales.GetAllOrders(Agents.Search(new[] { "OrderID", "=", id.ToString(), "" })).Tables["orders"].Rows[0];
            Assert.Equal(new object[] { "BERGS", 3, 6.5m }, new[] { order["CustomerID"], order["EmployeeID"], order["Freight"] });
            // Skip(1) drops the detail row's first item, and the remaining three must equal the
            // typed cells as int, decimal and int.
            Assert.Equal(new object[] { 2, 19m, 4 }, sales.GetOrderDetails(id).Tables["orderdetails"].Rows.Cast<DataRow>().Single().ItemArray.Skip(1));
            Assert.NotNull(Browse(drill).Rows.Find(id));

            Ui.Select(drill, "OrderID", id);
            Ui.Click(drill, "update");
            entry = Ui.Open<FrmSalesEntry>();
            Assert.Equal("Berglunds snabbkop", Ui.Find<TextBox>(entry, "TxbCustomerCompanyName").Text);
            Assert.Equal(2, Ui.Find<DataGridView>(entry, "DgrOrderDetails").Rows[0].Cells["ProductID"].Value);
            // The order-id button opens a browse holding only this order.
            Ui.Click(entry, "ButOrderId");
            Assert.Equal(id, Browse(Ui.Open<FrmHyperdrill>()).Rows.Cast<DataRow>().Single()["OrderID"]);
            Ui.Find<NumericUpDown>(entry, "NudFreight").Value = 8m;
            Assert.Null(Ui.Click(entry, "ButOk"));
            Assert.Equal(8m, Browse(drill).Rows.Find(id)["Freight"]);
            // Changing only the freight keeps exactly one detail row, neither dropping nor
            // duplicating it.
            Assert.Single(sales.GetOrderDetails(id).Tables["orderdetails"].Rows);

            Ui.Select(drill, "OrderID", id);
            Ui.Click(drill, "delete");
            Assert.Null(Ui.Click(Ui.Open<FrmSalesEntry>(), "ButOk"));
            Assert.Null(Browse(drill).Rows.Find(id));
            Assert.Empty(sales.GetAllOrders(Agents.Search(new[] { "OrderID", "=", id.ToString(), "" })).Tables["orders"].Rows);
            Assert.Same(culture, System.Globalization.CultureInfo.CurrentCulture);
        }

        [Fact]
        public void AnOrderSavedWithoutCustomerAndEmployeeOpensAgainWithNoNames()
        {
            var drill = OpenDrill("Sales Orders");
            Ui.Click(drill, "add");
            // Pressing OK on an untouched add form still saves an order and reports its id.
            int id = int.Parse(Ui.Click(Ui.Open<FrmSalesEntry>(), "ButOk"));
            Ui.Select(drill, "OrderID", id);
            Ui.Click(drill, "delete");
            var entry = Ui.Open<FrmSalesEntry>();
            // Joining both name boxes checks in one assert that neither shows a name.
            Assert.Equal("", Ui.Find<TextBox>(entry, "TxbCustomerCompanyName").Text + Ui.Find<TextBox>(entry, "TxbEmployeeName").Text);
            Assert.Null(Ui.Click(entry, "ButOk"));
            Assert.Null(Browse(drill).Rows.Find(id));
        }

        [Fact]
        public void AverageFreightDrillShowsTheSelectedCustomersAverageBetweenTheDates()
        {
            var orders = OpenDrill("Sales Orders");
            Ui.Select(orders, "OrderID", 1);
            // The dialog is modal, so the timer must be armed before the click: the click blocks
            // until a tick finds the dialog and cancels it.
            Ui.WhenOpen<FrmAverageFreight>(dialog => Ui.Click(dialog, "ButCancel"));
            Ui.Click(orders, "ZAverageFreight");
            // Cancelling opens no result browse; the orders browse stays the only one in the
            // shell.
            Assert.Same(orders, shell.MdiChildren.OfType<FrmHyperdrill>().Single());

            Ui.WhenOpen<FrmAverageFreight>(dialog =>
            {
                Ui.Find<DateTimePicker>(dialog, "DtpFrom").Value = new DateTime(2026, 1, 1);
                Ui.Find<DateTimePicker>(dialog, "DtpTo").Value = new DateTime(2026, 6, 30);
                Ui.Click(dialog, "ButOk");
            });
            Ui.Click(orders, "ZAverageFreight");
            var freight = Ui.Open<FrmHyperdrill>();
            // The result browse records the orders browse it was drilled from.
            Assert.Same(orders, freight.ParentDrillForm);
            Assert.Equal(40m, Browse(freight).Rows[0]["avgfreight"]);
        }

        [Fact]
        public void EachConsumerCallCarriesUserAndHostAndIsSizedAndTimed()
        {
            string consumerLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConsumerCall.log");
            // Lines already in the log are counted first so only lines written by this call are
            // checked; the log may not exist yet.
            int before = File.Exists(consumerLog) ? File.ReadAllLines(consumerLog).Length : 0;
            Agents.Service<ICustomers>(agent, "DemoCustomerServiceId").GetCustomerCompanyName("ALFKI");
            string[] lines = File.ReadAllLines(consumerLog).Skip(before).ToArray();
            // The first new line names the contract and a size of at least 1; the next one carries
            // the elapsed time.
            Assert.Matches(@" ----- Welranor\.DemoServiceContracts\.ICustomers Size:[1-9]\d*$", lines[0]);
            Assert.Matches(@" -----  Elapse:[\d.]+", lines[1]);
            // The agent log entry must carry the user code, the method called and this machine's
            // host name.
            Assert.Contains(" UserCode:U001 MethodName:GetCustomerCompanyName HostName:" + System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().HostName, Agents.Log(agent));
        }

        [Fact]
        public void CachedSalesListsOfBothSetsCreateTheirSalesList()
        {
            Assert.IsType<SalesList>(new CachedSalesList().CreateReport());
            // The extern alias reaches the same namespace in the report assembly, so both
            // CachedSalesList types live side by side and each must create its own assembly's
            // SalesList.
            Assert.IsType<reportComSet::Welranor.DemoServiceConsumerComSet.SalesList>(new reportComSet::Welranor.DemoServiceConsumerComSet.CachedSalesList().CreateReport());
        }
    }
}
