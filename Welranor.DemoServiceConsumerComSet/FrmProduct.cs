/*
 * Edits one product row taken from a browser service and sends it to a product service. On Shown,
 * the key pressed in the browser decides the data: "add" gets an empty-row DataSet and appends a
 * zeroed products row, and any other key takes the selected rows. Nine controls are then bound to
 * that row in dsData. On Ok, the same key picks AddProduct, UpdateProduct or DeleteProduct, the
 * result is merged back into the browser, and the form closes. The supplier and category buttons
 * open separate lookup forms, and their ok handlers write the chosen ID into the bound spinner,
 * which updates the row.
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
    /// <summary>
    /// The FrmProduct Class
    /// </summary>
    public class FrmProduct : FrmBaseDataEntry
    {
        private Panel panel1;
        private Label LabHeader;
        private Label LabProductId;
        /// <summary>
        /// Bound to SupplierID and also set by the supplier lookup handler; its Maximum is 10000
        /// and its Minimum stays at the NumericUpDown default of 0, so a value outside 0 to 10000
        /// is rejected by the Value setter.
        /// </summary>
        private NumericUpDown NudSupplierId;
        private TextBox TxbProductName;
        private Label LabProductName;
        private Label LabSupplierId;
        private Label LabCategoryId;
        private NumericUpDown NudCategoryId;
        private TextBox TxbQtyPerUnit;
        private Label LabQtyPerUnit;
        private Label LabUnitPrice;
        /// <summary>
        /// Shows two decimal places and, like the other quantity spinners, tops out at 10000.
        /// </summary>
        private NumericUpDown NudUnitPrice;
        private Label LabUnitsOnOrder;
        private NumericUpDown NudUnitsOnOrder;
        private Label LabReorderLevel;
        private NumericUpDown NudReorderLevel;
        private Label LabUnitsInStock;
        private NumericUpDown NudUnitsInStock;
        private Button ButCancel;
        private Button ButOk;
        /// <summary>
        /// Read-only, with a Maximum of 2147483647, so any non-negative int ProductID fits; the
        /// user cannot type an ID, and a new row shows 0 until the service result is merged.
        /// </summary>
        private NumericUpDown NudProductId;
        private Button ButSupplierId;
        private Button ButCategoryId;
        /// <summary>
        /// Shared by the Shown handler, which fills it, PopulateData, which binds to it, and
        /// ProcessRecord, which sends it; it is null until Shown fires.
        /// </summary>
        DataSet dsData = null;
        private System.ComponentModel.IContainer components = null;

        public FrmProduct()
        {
            // Builds the controls and wires the Click and Shown handlers; no bindings are made
            // here because dsData is still empty at construction.
            InitializeComponent();
        }

        /// <summary>
        /// FrmBaseDataEntry Method - Shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmProduct_Shown(object sender, EventArgs e)
        {
            // Must run before PopulateData, which binds every control to dsData; dsData stays null
            // until this call fills it.
            GetCurrentEntryFromHyperdrill();
            PopulateData();
        }

        /// <summary>
        ///  Ok button click method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButOk_Click(object sender, EventArgs e)
        {
            try
            {
                // If ProcessRecord throws, its Close call is skipped, so the form stays open with
                // the message shown and the entered values kept.
                ProcessRecord();
            }
            catch (Exception ex)
            {
                // ToString includes the exception type and stack trace, not just the message.
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Cancel button click method - closes the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling the product service, so nothing is merged back into the
            // browser.
            this.Close();
            
        }

        /// <summary>
        /// Opens the supplier lookup as a sibling MDI child; a new lookup form and a new
        /// subscription are made on every click.
        /// </summary>
        private void ButSupplierId_Click(object sender, EventArgs e)
        {
            // Nothing tracks earlier lookups, so repeated clicks can leave several open, and each
            // one's ok writes into NudSupplierId.
            FrmHyperdrill supHyperdrill = new FrmHyperdrill();
            supHyperdrill.DrillCode = "ZSupplier";
            // The lookup gets this form's ServiceAgent, so it reaches services through the same
            // agent.
            supHyperdrill.ServiceAgent = ServiceAgent;
            supHyperdrill.UserAccessRight = Welranor.Framework.BaseWinForm.AccessRight.Ok;
            // The lookup is not a child of this form, so closing this form leaves any open lookup
            // running.
            supHyperdrill.MdiParent = this.MdiParent;
            supHyperdrill.Show();
            // The handler is attached to this lookup's own HyperdrillService, so inside it sender
            // is that service and Close acts on the form that raised the event.
            supHyperdrill.HyperdrillService.ExplorerBarButtonPressed += new Welranor.DSBus.WinForm.Hyperdrill.ExplorerBarButtonPressedEvent(SupHyperdrillService_ExplorerBarButtonPressed);
        }

        private void SupHyperdrillService_ExplorerBarButtonPressed(object sender, ExploreBarButtonPressedEventArgs e)
        {
            // Only the ok key is acted on; any other button leaves the lookup open.
            if (e.key == "ok")
            {
                // If nothing is selected, Rows[0] throws here; no try surrounds this handler,
                // unlike the Ok button's.
                DataSet ds = ((HyperdrillService)sender).GetBrowserData(SelectMode.SelectRow);
                // Takes the first selected row. NudSupplierId has a Maximum of 10000, so an ID
                // such as 10001 makes the Value setter throw; an accepted value goes straight into
                // the products row through its OnPropertyChanged binding.
                NudSupplierId.Value = Convert.ToInt32(ds.Tables["suppliers"].Rows[0]["SupplierID"]);
                ((HyperdrillService)sender).FrmHyperdrill.Close();
            }
        }

        /// <summary>
        /// Same pattern as the supplier lookup, against the ZCategory drill code.
        /// </summary>
        private void ButCategoryId_Click(object sender, EventArgs e)
        {
            // Built the same way as the supplier lookup; only the drill code, table name and
            // target spinner differ.
            FrmHyperdrill catHyperdrill = new FrmHyperdrill();
            catHyperdrill.DrillCode = "ZCategory";
            catHyperdrill.ServiceAgent = ServiceAgent;
            catHyperdrill.UserAccessRight = Welranor.Framework.BaseWinForm.AccessRight.Ok;
            catHyperdrill.MdiParent = this.MdiParent;
            catHyperdrill.Show();
            catHyperdrill.HyperdrillService.ExplorerBarButtonPressed += new Welranor.DSBus.WinForm.Hyperdrill.ExplorerBarButtonPressedEvent(CatHyperdrillService_ExplorerBarButtonPressed);
        }

        private void CatHyperdrillService_ExplorerBarButtonPressed(object sender, ExploreBarButtonPressedEventArgs e)
        {
            // Keys other than ok are ignored, as in the supplier handler.
            if (e.key == "ok")
            {
                DataSet ds = ((HyperdrillService)sender).GetBrowserData(SelectMode.SelectRow);                
                // First selected row only; NudCategoryId is also capped at 10000.
                NudCategoryId.Value = Convert.ToInt32(ds.Tables["categories"].Rows[0]["CategoryID"]);
                ((HyperdrillService)sender).FrmHyperdrill.Close();
            }
        }

        /// <summary>
        /// A fresh service reference is fetched for each add, update or delete, so nothing is
        /// cached between Ok presses.
        /// </summary>
        private IProducts GetProductService()
        {
            // Both names come from the service agent's settings, and the service is looked up
            // again on every call.
            string containerServiceName = ServiceAgent.GetServiceAgentData("DemoSCContainer");
            string serviceId = ServiceAgent.GetServiceAgentData("DemoProductServiceId");
            // If the container returns something that is not IProducts, this cast throws
            // InvalidCastException.
            return (IProducts)ServiceAgent.GetServiceContainerService(containerServiceName, serviceId, "RemoteServiceConsumer");
        }

        /// <summary>
        /// Expects dsData to hold a products table with at least one row; each binding targets the
        /// table's current row.
        /// </summary>
        private void PopulateData()
        {
            // A control cannot hold two bindings for one property, so a second call would throw
            // ArgumentException; Shown fires once, which keeps this to one call.
            NudProductId.DataBindings.Add(CreateBinding("VALUE", dsData.Tables["products"], "ProductID"));
            TxbProductName.DataBindings.Add(CreateBinding("TEXT", dsData.Tables["products"], "ProductName"));
            NudSupplierId.DataBindings.Add(CreateBinding("VALUE", dsData.Tables["products"], "SupplierID"));
            NudCategoryId.DataBindings.Add(CreateBinding("VALUE", dsData.Tables["products"], "CategoryID"));
            TxbQtyPerUnit.DataBindings.Add(CreateBinding("TEXT", dsData.Tables["products"], "QuantityPerUnit"));
            NudUnitPrice.DataBindings.Add(CreateBinding("VALUE", dsData.Tables["products"], "UnitPrice"));
            NudUnitsInStock.DataBindings.Add(CreateBinding("VALUE", dsData.Tables["products"], "UnitsInStock"));
            NudUnitsOnOrder.DataBindings.Add(CreateBinding("VALUE", dsData.Tables["products"], "UnitsOnOrder"));
            NudReorderLevel.DataBindings.Add(CreateBinding("VALUE", dsData.Tables["products"], "ReorderLevel"));
        }

        private Binding CreateBinding(string propertyName, object dataSource, string field)
        {
            // formattingEnabled is false and updates fire OnPropertyChanged, so each edit lands in
            // the row at once rather than on validation.
            return new Binding(propertyName, dataSource, field, false,DataSourceUpdateMode.OnPropertyChanged);
        }

        private void GetCurrentEntryFromHyperdrill()
        {
            // The key pressed in the browser decides the mode: add builds a fresh row, and any
            // other key takes the selected row.
            if (HyperdrillService.ExplorerBarKeyPressed == "add")
            {
                // PopulateData shows the table's first row, so the row appended below is the one
                // edited only if this returned table has no rows.
                dsData = HyperdrillService.GetBrowserData(SelectMode.EmptyRow);
                DataRow newRow = dsData.Tables["products"].NewRow();
                // Numeric columns start at 0 so every NumericUpDown bound to them begins with a
                // number; the two text columns are left unset.
                newRow["ProductID"] = 0;
                newRow["SupplierID"] = 0;
                newRow["CategoryID"] = 0;
                newRow["UnitPrice"] = 0;
                newRow["UnitsInStock"] = 0;
                newRow["UnitsOnOrder"] = 0;
                newRow["ReorderLevel"] = 0;
                // The row must be added before PopulateData runs, or the bindings would have no
                // current row to show.
                dsData.Tables["products"].Rows.Add(newRow);
            }
            else
            {
                // With several rows selected, the controls show the first, but ProcessRecord sends
                // every row in dsData.
                dsData = HyperdrillService.GetBrowserData(SelectMode.SelectRow);
            }
            
            
        }

        private void ProcessRecord()
        {
            // Runs before the service call, so every row in dsData goes out marked Unchanged
            // instead of Added or Modified.
            dsData.AcceptChanges();
            // The key is read again here rather than stored, so it must still be the one that was
            // used to load dsData on Shown.
            switch (HyperdrillService.ExplorerBarKeyPressed)
            {
                case "add":
                    // The service's returned DataSet is merged rather than dsData, whose ProductID
                    // is still the 0 set for a new row.
                    DataSet dsResult = GetProductService().AddProduct(dsData);
                    HyperdrillService.MergeBrowserData(dsResult,MergeMode.KeepRecordsetAddNew);
                       break;

                case "update":
                    GetProductService().UpdateProduct(dsData);
                    // Nothing is taken back from UpdateProduct; the locally edited dsData is what
                    // the browser receives.
                    HyperdrillService.MergeBrowserData(dsData, MergeMode.KeepRecordsetAddNew);
                    break;
                case "delete":
                    // The row is sent as Unchanged; it is never marked Deleted, so the service has
                    // to decide from the key alone.
                    GetProductService().DeleteProduct(dsData);
                    // RemoveRecords drops the deleted row from the browser, where the update case
                    // merges it back in.
                    HyperdrillService.MergeBrowserData(dsData, MergeMode.RemoveRecords);
                    break;
            }
            // Reached for any key, including one that matches no case; skipped if any call above
            // throws.
            Close();
        }

        #region Designer's Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, on an explicit Dispose
            // and not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose also disposes the controls added to this form's Controls
            // collection.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.LabHeader = new System.Windows.Forms.Label();
            this.LabProductId = new System.Windows.Forms.Label();
            this.NudSupplierId = new System.Windows.Forms.NumericUpDown();
            this.TxbProductName = new System.Windows.Forms.TextBox();
            this.LabProductName = new System.Windows.Forms.Label();
            this.LabSupplierId = new System.Windows.Forms.Label();
            this.LabCategoryId = new System.Windows.Forms.Label();
            this.NudCategoryId = new System.Windows.Forms.NumericUpDown();
            this.TxbQtyPerUnit = new System.Windows.Forms.TextBox();
            this.LabQtyPerUnit = new System.Windows.Forms.Label();
            this.LabUnitPrice = new System.Windows.Forms.Label();
            this.NudUnitPrice = new System.Windows.Forms.NumericUpDown();
            this.LabUnitsOnOrder = new System.Windows.Forms.Label();
            this.NudUnitsOnOrder = new System.Windows.Forms.NumericUpDown();
            this.LabReorderLevel = new System.Windows.Forms.Label();
            this.NudReorderLevel = new System.Windows.Forms.NumericUpDown();
            this.LabUnitsInStock = new System.Windows.Forms.Label();
            this.NudUnitsInStock = new System.Windows.Forms.NumericUpDown();
            this.ButCancel = new System.Windows.Forms.Button();
            this.ButOk = new System.Windows.Forms.Button();
            this.NudProductId = new System.Windows.Forms.NumericUpDown();
            this.ButSupplierId = new System.Windows.Forms.Button();
            this.ButCategoryId = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudSupplierId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudCategoryId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudUnitPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudUnitsOnOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudReorderLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudUnitsInStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudProductId)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.panel1.Controls.Add(this.LabHeader);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(369, 50);
            this.panel1.TabIndex = 12;
            // 
            // LabHeader
            // 
            this.LabHeader.AutoSize = true;
            this.LabHeader.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabHeader.ForeColor = System.Drawing.SystemColors.Info;
            this.LabHeader.Location = new System.Drawing.Point(99, 13);
            this.LabHeader.Name = "LabHeader";
            this.LabHeader.Size = new System.Drawing.Size(192, 23);
            this.LabHeader.TabIndex = 0;
            this.LabHeader.Text = "Demo - Product Entry";
            this.LabHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabProductId
            // 
            this.LabProductId.AutoSize = true;
            this.LabProductId.Location = new System.Drawing.Point(44, 68);
            this.LabProductId.Name = "LabProductId";
            this.LabProductId.Size = new System.Drawing.Size(62, 13);
            this.LabProductId.TabIndex = 13;
            this.LabProductId.Text = "Product ID:";
            // 
            // NudSupplierId
            // 
            this.NudSupplierId.Location = new System.Drawing.Point(45, 184);
            this.NudSupplierId.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NudSupplierId.Name = "NudSupplierId";
            this.NudSupplierId.Size = new System.Drawing.Size(120, 21);
            this.NudSupplierId.TabIndex = 15;
            // 
            // TxbProductName
            // 
            this.TxbProductName.Location = new System.Drawing.Point(46, 134);
            this.TxbProductName.Name = "TxbProductName";
            this.TxbProductName.Size = new System.Drawing.Size(277, 21);
            this.TxbProductName.TabIndex = 17;
            // 
            // LabProductName
            // 
            this.LabProductName.AutoSize = true;
            this.LabProductName.Location = new System.Drawing.Point(44, 119);
            this.LabProductName.Name = "LabProductName";
            this.LabProductName.Size = new System.Drawing.Size(78, 13);
            this.LabProductName.TabIndex = 16;
            this.LabProductName.Text = "Product Name:";
            // 
            // LabSupplierId
            // 
            this.LabSupplierId.AutoSize = true;
            this.LabSupplierId.Location = new System.Drawing.Point(44, 168);
            this.LabSupplierId.Name = "LabSupplierId";
            this.LabSupplierId.Size = new System.Drawing.Size(63, 13);
            this.LabSupplierId.TabIndex = 18;
            this.LabSupplierId.Text = "Supplier ID:";
            // 
            // LabCategoryId
            // 
            this.LabCategoryId.AutoSize = true;
            this.LabCategoryId.Location = new System.Drawing.Point(44, 217);
            this.LabCategoryId.Name = "LabCategoryId";
            this.LabCategoryId.Size = new System.Drawing.Size(70, 13);
            this.LabCategoryId.TabIndex = 20;
            this.LabCategoryId.Text = "Category ID:";
            // 
            // NudCategoryId
            // 
            this.NudCategoryId.Location = new System.Drawing.Point(46, 233);
            this.NudCategoryId.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NudCategoryId.Name = "NudCategoryId";
            this.NudCategoryId.Size = new System.Drawing.Size(120, 21);
            this.NudCategoryId.TabIndex = 19;
            // 
            // TxbQtyPerUnit
            // 
            this.TxbQtyPerUnit.Location = new System.Drawing.Point(46, 281);
            this.TxbQtyPerUnit.Name = "TxbQtyPerUnit";
            this.TxbQtyPerUnit.Size = new System.Drawing.Size(277, 21);
            this.TxbQtyPerUnit.TabIndex = 22;
            // 
            // LabQtyPerUnit
            // 
            this.LabQtyPerUnit.AutoSize = true;
            this.LabQtyPerUnit.Location = new System.Drawing.Point(44, 266);
            this.LabQtyPerUnit.Name = "LabQtyPerUnit";
            this.LabQtyPerUnit.Size = new System.Drawing.Size(94, 13);
            this.LabQtyPerUnit.TabIndex = 21;
            this.LabQtyPerUnit.Text = "Quantity Per Unit:";
            // 
            // LabUnitPrice
            // 
            this.LabUnitPrice.AutoSize = true;
            this.LabUnitPrice.Location = new System.Drawing.Point(43, 316);
            this.LabUnitPrice.Name = "LabUnitPrice";
            this.LabUnitPrice.Size = new System.Drawing.Size(56, 13);
            this.LabUnitPrice.TabIndex = 24;
            this.LabUnitPrice.Text = "Unit Price:";
            // 
            // NudUnitPrice
            // 
            this.NudUnitPrice.DecimalPlaces = 2;
            this.NudUnitPrice.Location = new System.Drawing.Point(45, 332);
            this.NudUnitPrice.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NudUnitPrice.Name = "NudUnitPrice";
            this.NudUnitPrice.Size = new System.Drawing.Size(120, 21);
            this.NudUnitPrice.TabIndex = 23;
            // 
            // LabUnitsOnOrder
            // 
            this.LabUnitsOnOrder.AutoSize = true;
            this.LabUnitsOnOrder.Location = new System.Drawing.Point(44, 370);
            this.LabUnitsOnOrder.Name = "LabUnitsOnOrder";
            this.LabUnitsOnOrder.Size = new System.Drawing.Size(83, 13);
            this.LabUnitsOnOrder.TabIndex = 26;
            this.LabUnitsOnOrder.Text = "Units On Order:";
            // 
            // NudUnitsOnOrder
            // 
            this.NudUnitsOnOrder.Location = new System.Drawing.Point(46, 386);
            this.NudUnitsOnOrder.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NudUnitsOnOrder.Name = "NudUnitsOnOrder";
            this.NudUnitsOnOrder.Size = new System.Drawing.Size(120, 21);
            this.NudUnitsOnOrder.TabIndex = 25;
            // 
            // LabReorderLevel
            // 
            this.LabReorderLevel.AutoSize = true;
            this.LabReorderLevel.Location = new System.Drawing.Point(199, 370);
            this.LabReorderLevel.Name = "LabReorderLevel";
            this.LabReorderLevel.Size = new System.Drawing.Size(80, 13);
            this.LabReorderLevel.TabIndex = 28;
            this.LabReorderLevel.Text = "ReOrder Level:";
            // 
            // NudReorderLevel
            // 
            this.NudReorderLevel.Location = new System.Drawing.Point(201, 386);
            this.NudReorderLevel.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NudReorderLevel.Name = "NudReorderLevel";
            this.NudReorderLevel.Size = new System.Drawing.Size(120, 21);
            this.NudReorderLevel.TabIndex = 27;
            // 
            // LabUnitsInStock
            // 
            this.LabUnitsInStock.AutoSize = true;
            this.LabUnitsInStock.Location = new System.Drawing.Point(199, 316);
            this.LabUnitsInStock.Name = "LabUnitsInStock";
            this.LabUnitsInStock.Size = new System.Drawing.Size(77, 13);
            this.LabUnitsInStock.TabIndex = 30;
            this.LabUnitsInStock.Text = "Units In Stock:";
            // 
            // NudUnitsInStock
            // 
            this.NudUnitsInStock.Location = new System.Drawing.Point(201, 332);
            this.NudUnitsInStock.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.NudUnitsInStock.Name = "NudUnitsInStock";
            this.NudUnitsInStock.Size = new System.Drawing.Size(120, 21);
            this.NudUnitsInStock.TabIndex = 29;
            // 
            // ButCancel
            // 
            this.ButCancel.Location = new System.Drawing.Point(282, 91);
            this.ButCancel.Name = "ButCancel";
            this.ButCancel.Size = new System.Drawing.Size(75, 23);
            this.ButCancel.TabIndex = 32;
            this.ButCancel.Text = "Cancel";
            this.ButCancel.UseVisualStyleBackColor = true;
            this.ButCancel.Click += new System.EventHandler(this.ButCancel_Click);
            // 
            // ButOk
            // 
            this.ButOk.Location = new System.Drawing.Point(282, 68);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new System.Drawing.Size(75, 23);
            this.ButOk.TabIndex = 31;
            this.ButOk.Text = "Ok";
            this.ButOk.UseVisualStyleBackColor = true;
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // NudProductId
            // 
            this.NudProductId.Location = new System.Drawing.Point(47, 91);
            this.NudProductId.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NudProductId.Name = "NudProductId";
            this.NudProductId.ReadOnly = true;
            this.NudProductId.Size = new System.Drawing.Size(120, 21);
            this.NudProductId.TabIndex = 33;
            // 
            // ButSupplierId
            // 
            this.ButSupplierId.Location = new System.Drawing.Point(169, 183);
            this.ButSupplierId.Name = "ButSupplierId";
            this.ButSupplierId.Size = new System.Drawing.Size(31, 23);
            this.ButSupplierId.TabIndex = 34;
            this.ButSupplierId.Text = "...";
            this.ButSupplierId.UseVisualStyleBackColor = true;
            this.ButSupplierId.Click += new System.EventHandler(this.ButSupplierId_Click);
            // 
            // ButCategoryId
            // 
            this.ButCategoryId.Location = new System.Drawing.Point(169, 232);
            this.ButCategoryId.Name = "ButCategoryId";
            this.ButCategoryId.Size = new System.Drawing.Size(31, 23);
            this.ButCategoryId.TabIndex = 35;
            this.ButCategoryId.Text = "...";
            this.ButCategoryId.UseVisualStyleBackColor = true;
            this.ButCategoryId.Click += new System.EventHandler(this.ButCategoryId_Click);
            // 
            // FrmProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(369, 439);
            this.Controls.Add(this.ButCategoryId);
            this.Controls.Add(this.ButSupplierId);
            this.Controls.Add(this.NudProductId);
            this.Controls.Add(this.ButCancel);
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.LabUnitsInStock);
            this.Controls.Add(this.NudUnitsInStock);
            this.Controls.Add(this.LabReorderLevel);
            this.Controls.Add(this.NudReorderLevel);
            this.Controls.Add(this.LabUnitsOnOrder);
            this.Controls.Add(this.NudUnitsOnOrder);
            this.Controls.Add(this.LabUnitPrice);
            this.Controls.Add(this.NudUnitPrice);
            this.Controls.Add(this.TxbQtyPerUnit);
            this.Controls.Add(this.LabQtyPerUnit);
            this.Controls.Add(this.LabCategoryId);
            this.Controls.Add(this.NudCategoryId);
            this.Controls.Add(this.LabSupplierId);
            this.Controls.Add(this.TxbProductName);
            this.Controls.Add(this.LabProductName);
            this.Controls.Add(this.NudSupplierId);
            this.Controls.Add(this.LabProductId);
            this.Controls.Add(this.panel1);
            this.Name = "FrmProduct";
            this.Text = "Product Master";
            this.Shown += new System.EventHandler(this.FrmProduct_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudSupplierId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudCategoryId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudUnitPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudUnitsOnOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudReorderLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudUnitsInStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudProductId)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
