/*
 * Customer entry form: when shown, it loads one customer table from the hyperdrill service, binds
 * the text boxes to it, and on Ok sends the DataSet to a customer service and merges it back into
 * the browser. The value of ExplorerBarKeyPressed decides the mode at every step: "add" gets a
 * blank row and an editable ID, while the other keys load the selected row. The dsData field
 * carries the data from loading through binding to saving, so it must be loaded before anything
 * else touches it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Welranor.DSBus.WinForm.DataEntry;
using Welranor.DSBus.WinForm.Hyperdrill;
using Welranor.DemoServiceContracts;

namespace Welranor.DemoServiceConsumerComSet
{
    public partial class FrmCustomer : FrmBaseDataEntry
    {
        /// <summary>
        /// Stays null until the Shown handler loads it, so PopulateData and ProcessRecord depend on
        /// that handler having run first.
        /// </summary>
        DataSet dsData = null;
        public FrmCustomer()
        {
            InitializeComponent();
        }

        private void FrmCustomer_Shown(object sender, EventArgs e)
        {
            // The data must be fetched before binding, because PopulateData dereferences dsData.
            GetCurrentEntryFromHyperdrill();
            PopulateData();
        }

        private void ButOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The form closes only when ProcessRecord finishes; if the service or merge
                // throws, the message box appears and the entered values stay on screen.
                ProcessRecord();    
            }
            catch (Exception ex)
            {                
                MessageBox.Show(ex.ToString());
            }
        }

        private void ButCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }        

        private ICustomers GetCustomerService()
        {
            string scContainerId = base.ServiceAgent.GetServiceAgentData("DemoSCContainer");
            string scCustomerServiceId = base.ServiceAgent.GetServiceAgentData("DemoCustomerServiceId");
            // Both ids are read from agent data keys, and the service is resolved again on every
            // call; the cast throws if the returned object is not ICustomers.
            return (ICustomers)base.ServiceAgent.GetServiceContainerService(scContainerId, scCustomerServiceId, "RemoteServiceConsumer");
        }

        private void GetCurrentEntryFromHyperdrill()
        {
            if (HyperdrillService.ExplorerBarKeyPressed == "add")
            {
                // In add mode an empty browser table is fetched and a blank row is appended, which
                // the text boxes then bind to.
                dsData = HyperdrillService.GetBrowserData(SelectMode.EmptyRow);
                DataRow newRow = dsData.Tables["customers"].NewRow();
                // The new row starts with CustomerID "00000", and the ID box stays editable in add
                // mode.
                newRow["CustomerID"] = "00000";
                dsData.Tables["customers"].Rows.Add(newRow);
            }
            else
            {
                dsData = HyperdrillService.GetBrowserData(SelectMode.SelectedRow);
            }
        }

        private void PopulateData()
        {
            TxbCustomerId.DataBindings.Add("TEXT", dsData.Tables["customers"], "CustomerID");
            TxbCompanyName.DataBindings.Add("TEXT", dsData.Tables["customers"], "CompanyName");
            TxbContactName.DataBindings.Add("TEXT", dsData.Tables["customers"], "ContactName");
            TxbContactTitle.DataBindings.Add("TEXT", dsData.Tables["customers"], "ContactTitle");
            TxbAddress.DataBindings.Add("TEXT", dsData.Tables["customers"], "Address");
            TxbCity.DataBindings.Add("TEXT", dsData.Tables["customers"], "City");
            TxbRegion.DataBindings.Add("TEXT", dsData.Tables["customers"], "Region");
            TxbPostalCode.DataBindings.Add("TEXT", dsData.Tables["customers"], "PostalCode");
            TxbCountry.DataBindings.Add("TEXT", dsData.Tables["customers"], "Country");
            TxbPhone.DataBindings.Add("TEXT", dsData.Tables["customers"], "Phone");
            TxbFax.DataBindings.Add("TEXT", dsData.Tables["customers"], "Fax");

            // Only add mode allows editing the key; update and delete lock it.
            if (HyperdrillService.ExplorerBarKeyPressed != "add")
            {
                TxbCustomerId.ReadOnly = true;
            }
        }

        private void ProcessRecord()
        {
            // Ends pending edits and marks every row Unchanged before the DataSet is handed to the
            // service.
            dsData.AcceptChanges();
            // Any other key skips the service and the merge, but the form still closes.
            switch (HyperdrillService.ExplorerBarKeyPressed)
            {
                case "add":
                    GetCustomerService().AddCustomer(dsData);                    
                    HyperdrillService.MergeBrowserData(dsData, MergeMode.BrowserDataSet);
                    break;
                case "update":
                    GetCustomerService().UpdateCustomer(dsData);                    
                    HyperdrillService.MergeBrowserData(dsData, MergeMode.BrowserDataSet);
                    break;
                case "delete":
                    GetCustomerService().DeleteCustomer(dsData);                    
                    // Delete merges by row, while add and update merge the whole DataSet.
                    HyperdrillService.MergeBrowserData(dsData, MergeMode.BrowserDataRow);
                    break;
            }
            this.Close();
        }
    }   
}
