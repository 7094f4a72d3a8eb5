/*
 * Before the drill-down opens, asks the user for a date range in a modal dialog. It then turns the
 * selected order's customer and that range into two search filters on the hyperdrill form.
 * Cancelling the dialog stops initialization.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Welranor.DSBus.WinForm.Hyperdrill;
using System.Data;

namespace Welranor.DemoServiceConsumerComSet
{
    public class AverageFreightHyperdrillService : HyperdrillService
    {
        public AverageFreightHyperdrillService() { }

        public override bool Initialize()
        {
            // Base initialization runs only after both filters have been added; if the dialog is
            // cancelled it is skipped and false is returned.
            if(this.ShowFreightForm() == false)
                return false;

            return base.Initialize();
        }

        private bool ShowFreightForm()
        {
            FrmAverageFreight frm = new FrmAverageFreight();
            frm.StartPosition = FormStartPosition.CenterScreen;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Reads the parent form's selected row and takes CustomerID from row 0 of its
                // "orders" table.
                DataSet dsMaster = base.FrmHyperdrill.ParentDrillForm.HyperdrillService.GetBrowserData(SelectMode.SelectedRow);
                string customerID = Convert.ToString(dsMaster.Tables["orders"].Rows[0]["CustomerID"]);

                // The dates go in as the pickers' displayed text, so their format follows the
                // controls' display format.
                string from = frm.DtpFrom.Text;
                string to = frm.DtpTo.Text;

                ExternalSearch exCustomer = new ExternalSearch();                
                exCustomer.FieldName = "CustomerID";
                exCustomer.Oper = "=";
                exCustomer.ValueFrom = customerID;

                ExternalSearch exOrderDate = new ExternalSearch();              
                exOrderDate.FieldName = "OrderDate";
                exOrderDate.Oper = "between";
                exOrderDate.ValueFrom = from;
                exOrderDate.ValueTo = to;

                base.FrmHyperdrill.ExternalSearchs.Add(exCustomer);
                base.FrmHyperdrill.ExternalSearchs.Add(exOrderDate);

                frm.Dispose();
                return true;
            }
            else
            {
                frm.Dispose();
                return false;
            }
        }
    }
}
