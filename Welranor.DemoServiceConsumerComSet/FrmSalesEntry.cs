/*
 * Edits one sales order picked in a hyperdrill browser, and the browser's explorer-bar key ("add",
 * "update" or "delete") decides both how the order is loaded and how it is saved. When the form is
 * shown, GetCurrentEntryFromHyperdrill fills dsData with the order header and dsDetails with its
 * lines, and only then can PopulateData bind the controls, since it reads both sets. The lookup
 * buttons open further browsers whose "ok" handlers copy the chosen customer or employee into this
 * form. Ok passes both sets to the sales service through ProcessRecord, merges the outcome back
 * into the browser and closes the form.
 */
#region using
using System;
using System.Windows.Forms;
using Welranor.DSBus.WinForm.DataEntry;
using Welranor.DSBus.WinForm.Hyperdrill;
using Welranor.DemoServiceContracts;
using System.Data;
#endregion

namespace Welranor.DemoServiceConsumerComSet
{
    public partial class FrmSalesEntry : FrmBaseDataEntry
    {

        #region Component Style

        public FrmSalesEntry()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private variable

        /// <summary>
        /// Header data from the browser; every read in this form uses row 0 of its "orders" table.
        /// </summary>
        private DataSet dsData = null;
        /// <summary>
        /// Order lines from the sales service, or only the empty schema in add mode; shown in the
        /// grid through the "orderdetails" member.
        /// </summary>
        private DataSet dsDetails = null;

        #endregion

        #region Event Handler

        private void FrmSalesEntry_Shown(object sender, EventArgs e)
        {
            // Must run before PopulateData, which dereferences both data sets.
            GetCurrentEntryFromHyperdrill();
            PopulateData();
        }

        private void ButOrderId_Click(object sender, EventArgs e)
        {
            // Opens a sales-order browser as another MDI child, pre-filtered by an equality search
            // on OrderID with the text box value; nothing is passed back to this form.
            FrmHyperdrill orderHyperdrill = new FrmHyperdrill();
            orderHyperdrill.DrillCode = "ZSalesOrder";
            orderHyperdrill.ServiceAgent = ServiceAgent;
            orderHyperdrill.UserAccessRight = 9;
            ExternalSearch exSearch = new ExternalSearch();
            exSearch.FieldName = "OrderID";
            exSearch.Oper = "=";
            exSearch.ValueFrom = TxbOrderId.Text;
            orderHyperdrill.ExternalSearchs.Add(exSearch);
            orderHyperdrill.MdiParent = this.MdiParent;
            orderHyperdrill.Show();
        }

        private void ButCustomerId_Click(object sender, EventArgs e)
        {
            FrmHyperdrill cusHyperdrill = new FrmHyperdrill();
            cusHyperdrill.DrillCode = "ZCustomer";
            cusHyperdrill.ServiceAgent = ServiceAgent;
            cusHyperdrill.UserAccessRight = 9;
            // The handler is attached after Show, and each click opens a new browser with its own
            // subscription.
            cusHyperdrill.Show();
            cusHyperdrill.HyperdrillService.ExplorerBarButtonPressed +=
                new ExplorerBarButtonPressedEvent(CusHyperdrillService_ExplorerBarButtonPressed);
        }

        void CusHyperdrillService_ExplorerBarButtonPressed(object sender, ExploreBarButtonPressedEventArgs e)
        {
            // Keys other than "ok" are ignored and leave the browser open.
            if (e.key == "ok")
            {
                DataSet dsResult = ((HyperdrillService)(sender)).GetBrowserData(SelectMode.Selected);
                // Only row 0 of the selection is used, so when several customers are selected the
                // first one wins.
                TxbCustomerId.Text = Convert.ToString(
                    dsResult.Tables["zcustomers"].Rows[0]["CustomerID"]);

                TxbCustomerCompanyName.Text = Convert.ToString(
                    dsResult.Tables["zcustomers"].Rows[0]["CompanyName"]);

                ((HyperdrillService)sender).FrmHyperdrill.Close();
            }
        }

        private void ButEmployeeId_Click(object sender, EventArgs e)
        {
            FrmHyperdrill empHyperdrill = new FrmHyperdrill();
            empHyperdrill.DrillCode = "ZEmployee";
            empHyperdrill.ServiceAgent = ServiceAgent;
            empHyperdrill.UserAccessRight = 9;
            empHyperdrill.Show();
            empHyperdrill.HyperdrillService.ExplorerBarButtonPressed +=
                new ExplorerBarButtonPressedEvent(EmpHyperdrillService_ExplorerBarButtonPressed);
        }

        void EmpHyperdrillService_ExplorerBarButtonPressed(object sender, ExploreBarButtonPressedEventArgs e)
        {
            if (e.key == "ok")
            {
                // Same flow as the customer lookup, with the name built as FirstName, a space,
                // then LastName; "Ann" and "Lee" give "Ann Lee".
                DataSet dsResult = ((HyperdrillService)(sender)).GetBrowserData(SelectMode.Selected);
                TxbEmployeeId.Text = Convert.ToString(
                    dsResult.Tables["zemployees"].Rows[0]["EmployeeID"]);

                TxbEmployeeName.Text =
                    Convert.ToString(
                    dsResult.Tables["zemployees"].Rows[0]["FirstName"]) +
                    " " +
                    Convert.ToString(
                    dsResult.Tables["zemployees"].Rows[0]["LastName"]);

                ((HyperdrillService)sender).FrmHyperdrill.Close();
            }
        }

        private void ButOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the services or from ProcessRecord is shown as full text and
                // the form stays open, so the entry can be retried.
                ProcessRecord();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void ButCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Private Method

        private ISales GetSalesService()
        {
            // Each call reads the container alias and service id from service-agent settings and
            // asks the agent for the service; the three getters differ only in the id key and the
            // interface cast.
            string scAlias = ServiceAgent.GetServiceAgentData("DemoSCContainer");
            string servId = ServiceAgent.GetServiceAgentData("DemoSalesServiceId");
            return (ISales)(ServiceAgent.GetServiceContainerService(scAlias, servId, "RemoteServiceConsumer"));
        }

        private ICustomers GetCustomerService()
        {
            string scAlias = ServiceAgent.GetServiceAgentData("DemoSCContainer");
            string servId = ServiceAgent.GetServiceAgentData("DemoCustomerServiceId");
            return (ICustomers)(ServiceAgent.GetServiceContainerService(scAlias, servId, "RemoteServiceConsumer"));
        }

        private IEmployees GetEmployeeService()
        {
            string scAlias = ServiceAgent.GetServiceAgentData("DemoSCContainer");
            string servId = ServiceAgent.GetServiceAgentData("DemoEmployeeServiceId");
            return (IEmployees)(ServiceAgent.GetServiceContainerService(scAlias, servId, "RemoteServiceConsumer"));
        }

        private void PopulateData()
        {
            // Bindings use OnPropertyChanged, so edits reach the row as they are made, before Ok
            // is pressed. This method is called once, from Shown; a second call would bind the
            // same property twice, which WinForms rejects.
            TxbOrderId.DataBindings.Add(CreateBinding(
                "TEXT", dsData.Tables["orders"], "OrderID"));

            TxbCustomerId.DataBindings.Add(CreateBinding(
                "TEXT", dsData.Tables["orders"], "CustomerID"));

            TxbEmployeeId.DataBindings.Add(CreateBinding(
                "TEXT", dsData.Tables["orders"], "EmployeeID"));

            // The date pickers are bound through their Text property, not Value.
            DtpOrderDate.DataBindings.Add(CreateBinding(
                "TEXT", dsData.Tables["orders"], "OrderDate"));

            DtpShipDate.DataBindings.Add(CreateBinding(
                "TEXT", dsData.Tables["orders"], "ShippedDate"));

            NudFreight.DataBindings.Add(CreateBinding(
                "VALUE", dsData.Tables["orders"], "Freight"));
            TxbShipName.DataBindings.Add(CreateBinding(
                "TEXT", dsData.Tables["orders"], "ShipName"));

            // In add mode the new row has no CustomerID or EmployeeID yet, so the name lookups are
            // skipped. In every other mode each lookup runs when row 0 holds its value; an order
            // saved with the customer or the employee left blank has no name to look up.
            if (HyperdrillService.ExplorerBarKeyPressed != "add")
            {
                if (Convert.ToString(dsData.Tables["orders"].Rows[0]["CustomerID"]) != "")
                {
                    TxbCustomerCompanyName.Text = GetCustomerService().GetCustomerCompanyName(
                        Convert.ToString(dsData.Tables["orders"].Rows[0]["CustomerID"]));
                }

                if (Convert.ToString(dsData.Tables["orders"].Rows[0]["EmployeeID"]) != "")
                {
                    // The employee service takes the id as an int, whereas the customer id goes to
                    // its service as a string.
                    TxbEmployeeName.Text = GetEmployeeService().GetEmployeeName(
                        Convert.ToInt32(dsData.Tables["orders"].Rows[0]["EmployeeID"]));
                }
            }

            // With generation off, the grid shows only the three designer columns, matched to
            // table columns by their DataPropertyName.
            DgrOrderDetails.AutoGenerateColumns = false;
            DgrOrderDetails.DataSource = dsDetails;
            DgrOrderDetails.DataMember = "orderdetails";
        }

        private Binding CreateBinding(string propertyName, object dataSource, string field)
        {
            // Formatting is disabled, so values move between control and column without format or
            // parse steps.
            return new Binding(propertyName, dataSource, field, false,
                DataSourceUpdateMode.OnPropertyChanged);
        }

        private void GetCurrentEntryFromHyperdrill()
        {
            if (HyperdrillService.ExplorerBarKeyPressed == "add")
            {
                // The new row gets OrderID 0 and Freight 0, so the id box and the numeric box have
                // values before the service assigns the real id; the other columns keep the table
                // defaults.
                dsData = HyperdrillService.GetBrowserData(SelectMode.New);
                DataRow newDataRow = dsData.Tables["orders"].NewRow();
                newDataRow["OrderID"] = 0;
                newDataRow["Freight"] = 0;
                dsData.Tables["orders"].Rows.Add(newDataRow);

                dsDetails = GetSalesService().GetOrderDetailsSchema();
            }
            else
            {
                // For any key other than "add", the browser's current selection is loaded and its
                // OrderID fetches the matching lines.
                dsData = HyperdrillService.GetBrowserData(SelectMode.Selected);
                dsDetails = GetSalesService().GetOrderDetails(
                    Convert.ToInt32(dsData.Tables["orders"].Rows[0]["OrderID"]));
            }
        }

        private void ProcessRecord()
        {
            // Both sets are committed locally first, which turns every row state to Unchanged and
            // drops rows marked deleted, so the service receives current values rather than a
            // change set.
            dsData.AcceptChanges();
            dsDetails.AcceptChanges();

            int id;

            switch (HyperdrillService.ExplorerBarKeyPressed)
            {
                case "add":
                    // The service returns the new order id, which is written to the box and the
                    // row and committed again before the row is merged into the browser; it is
                    // also shown in a message box.
                    id = GetSalesService().AddSales(dsData, dsDetails);
                    TxbOrderId.Text = Convert.ToString(id);
                    dsData.Tables["orders"].Rows[0]["OrderID"] = id;
                    dsData.AcceptChanges();
                    HyperdrillService.MergeBrowserData(dsData, MergeMode.Add);
                    MessageBox.Show(Convert.ToString(id));
                    break;

                case "update":
                    GetSalesService().UpdateSales(dsData, dsDetails);
                    HyperdrillService.MergeBrowserData(dsData, MergeMode.Add);
                    break;

                case "delete":
                    // Deletion needs only the OrderID of row 0; the detail set is not sent.
                    GetSalesService().DeleteSales(
                        Convert.ToInt32(dsData.Tables["orders"].Rows[0]["OrderID"]));
                    HyperdrillService.MergeBrowserData(dsData, MergeMode.Delete);
                    break;
            }
            // The form closes after every key, and a key other than the three cases closes it
            // without calling any service.
            Close();
        }

        #endregion

    }
}
