namespace Welranor.DemoServiceConsumerComSet
{
    partial class FrmSalesEntry
    {

        private System.ComponentModel.IContainer components = null;
  
        private System.Windows.Forms.DataGridView DgrOrderDetails;
        private System.Windows.Forms.Label LabOrderId;
        private System.Windows.Forms.TextBox TxbOrderId;
        private System.Windows.Forms.TextBox TxbCustomerId;
        private System.Windows.Forms.Label LabCustomerId;
        private System.Windows.Forms.TextBox TxbEmployeeId;
        private System.Windows.Forms.Label LabEmployeeId;
        private System.Windows.Forms.DateTimePicker DtpOrderDate;
        private System.Windows.Forms.Label LabOrderDate;
        private System.Windows.Forms.Label LabShipDate;
        private System.Windows.Forms.DateTimePicker DtpShipDate;
        private System.Windows.Forms.Label LabFreight;
        private System.Windows.Forms.NumericUpDown NudFreight;
        private System.Windows.Forms.TextBox TxbShipName;
        private System.Windows.Forms.Label LabShipName;
        private System.Windows.Forms.Label LabOrderDetails;
        private System.Windows.Forms.Button ButOk;
        private System.Windows.Forms.Button ButCancel;
    
    private System.Windows.Forms.ProgressBar PgbLoading;
        private System.Windows.Forms.TextBox TxbCustomerCompanyName;
        private System.Windows.Forms.TextBox TxbEmployeeName;
        private System.Windows.Forms.Button ButCustomerId;
        private System.Windows.Forms.Button ButEmployeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProductID;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LabHeader;

        #region Windows Form Designer generated code

        /// <summary>
         /// Required method for Designer support - do not modify
         /// the contents of this method with the code editor.
         /// </summary>
        private void InitializeComponent()
        {
            this.DgrOrderDetails = new System.Windows.Forms.DataGridView();
            this.ProductID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LabOrderId = new System.Windows.Forms.Label();
            this.TxbOrderId = new System.Windows.Forms.TextBox();
            this.TxbCustomerId = new System.Windows.Forms.TextBox();
            this.LabCustomerId = new System.Windows.Forms.Label();
            this.TxbEmployeeId = new System.Windows.Forms.TextBox();
            this.LabEmployeeId = new System.Windows.Forms.Label();
            this.DtpOrderDate = new System.Windows.Forms.DateTimePicker();
            this.LabOrderDate = new System.Windows.Forms.Label();
            this.LabShipDate = new System.Windows.Forms.Label();
            this.DtpShipDate = new System.Windows.Forms.DateTimePicker();
            this.LabFreight = new System.Windows.Forms.Label();
            this.NudFreight = new System.Windows.Forms.NumericUpDown();
            this.TxbShipName = new System.Windows.Forms.TextBox();
            this.LabShipName = new System.Windows.Forms.Label();
            this.LabOrderDetails = new System.Windows.Forms.Label();
            this.ButOk = new System.Windows.Forms.Button();
            this.ButCancel = new System.Windows.Forms.Button();
            this.PgbLoading = new System.Windows.Forms.ProgressBar();
            this.TxbCustomerCompanyName = new System.Windows.Forms.TextBox();
            this.TxbEmployeeName = new System.Windows.Forms.TextBox();
            this.ButCustomerId = new System.Windows.Forms.Button();
            this.ButEmployeeId = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LabHeader = new System.Windows.Forms.Label();
            this.ButOrderId = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DgrOrderDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudFreight)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DgrOrderDetails
            // 
            this.DgrOrderDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgrOrderDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProductID,
            this.UnitPrice,
            this.Quantity});
            this.DgrOrderDetails.Location = new System.Drawing.Point(26, 284);
            this.DgrOrderDetails.Name = "DgrOrderDetails";
            this.DgrOrderDetails.Size = new System.Drawing.Size(552, 150);
            this.DgrOrderDetails.TabIndex = 0;
            // 
            // ProductID
            // 
            this.ProductID.DataPropertyName = "ProductID";
            this.ProductID.HeaderText = "Product ID";
            this.ProductID.Name = "ProductID";
            this.ProductID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // UnitPrice
            // 
            this.UnitPrice.DataPropertyName = "UnitPrice";
            this.UnitPrice.HeaderText = "Unit Price";
            this.UnitPrice.Name = "UnitPrice";
            // 
            // Quantity
            // 
            this.Quantity.DataPropertyName = "Quantity";
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            // 
            // LabOrderId
            // 
            this.LabOrderId.AutoSize = true;
            this.LabOrderId.Location = new System.Drawing.Point(23, 77);
            this.LabOrderId.Name = "LabOrderId";
            this.LabOrderId.Size = new System.Drawing.Size(53, 13);
            this.LabOrderId.TabIndex = 1;
            this.LabOrderId.Text = "Order ID:";
            // 
            // TxbOrderId
            // 
            this.TxbOrderId.Location = new System.Drawing.Point(25, 94);
            this.TxbOrderId.Name = "TxbOrderId";
            this.TxbOrderId.Size = new System.Drawing.Size(100, 21);
            this.TxbOrderId.TabIndex = 2;
            // 
            // TxbCustomerId
            // 
            this.TxbCustomerId.Location = new System.Drawing.Point(25, 144);
            this.TxbCustomerId.Name = "TxbCustomerId";
            this.TxbCustomerId.Size = new System.Drawing.Size(100, 21);
            this.TxbCustomerId.TabIndex = 4;
            // 
            // LabCustomerId
            // 
            this.LabCustomerId.AutoSize = true;
            this.LabCustomerId.Location = new System.Drawing.Point(23, 127);
            this.LabCustomerId.Name = "LabCustomerId";
            this.LabCustomerId.Size = new System.Drawing.Size(71, 13);
            this.LabCustomerId.TabIndex = 3;
            this.LabCustomerId.Text = "Customer ID:";
            // 
            // TxbEmployeeId
            // 
            this.TxbEmployeeId.Location = new System.Drawing.Point(25, 191);
            this.TxbEmployeeId.Name = "TxbEmployeeId";
            this.TxbEmployeeId.Size = new System.Drawing.Size(100, 21);
            this.TxbEmployeeId.TabIndex = 6;
            // 
            // LabEmployeeId
            // 
            this.LabEmployeeId.AutoSize = true;
            this.LabEmployeeId.Location = new System.Drawing.Point(23, 174);
            this.LabEmployeeId.Name = "LabEmployeeId";
            this.LabEmployeeId.Size = new System.Drawing.Size(71, 13);
            this.LabEmployeeId.TabIndex = 5;
            this.LabEmployeeId.Text = "Employee ID:";
            // 
            // DtpOrderDate
            // 
            this.DtpOrderDate.CustomFormat = "dd-MMM-yyyy";
            this.DtpOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpOrderDate.Location = new System.Drawing.Point(363, 93);
            this.DtpOrderDate.Name = "DtpOrderDate";
            this.DtpOrderDate.Size = new System.Drawing.Size(121, 21);
            this.DtpOrderDate.TabIndex = 7;
            // 
            // LabOrderDate
            // 
            this.LabOrderDate.AutoSize = true;
            this.LabOrderDate.Location = new System.Drawing.Point(360, 77);
            this.LabOrderDate.Name = "LabOrderDate";
            this.LabOrderDate.Size = new System.Drawing.Size(65, 13);
            this.LabOrderDate.TabIndex = 8;
            this.LabOrderDate.Text = "Order Date:";
            // 
            // LabShipDate
            // 
            this.LabShipDate.AutoSize = true;
            this.LabShipDate.Location = new System.Drawing.Point(360, 126);
            this.LabShipDate.Name = "LabShipDate";
            this.LabShipDate.Size = new System.Drawing.Size(57, 13);
            this.LabShipDate.TabIndex = 10;
            this.LabShipDate.Text = "Ship Date:";
            // 
            // DtpShipDate
            // 
            this.DtpShipDate.CustomFormat = "dd-MMM-yyyy";
            this.DtpShipDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpShipDate.Location = new System.Drawing.Point(363, 142);
            this.DtpShipDate.Name = "DtpShipDate";
            this.DtpShipDate.Size = new System.Drawing.Size(121, 21);
            this.DtpShipDate.TabIndex = 9;
            // 
            // LabFreight
            // 
            this.LabFreight.AutoSize = true;
            this.LabFreight.Location = new System.Drawing.Point(360, 173);
            this.LabFreight.Name = "LabFreight";
            this.LabFreight.Size = new System.Drawing.Size(45, 13);
            this.LabFreight.TabIndex = 11;
            this.LabFreight.Text = "Freight:";
            // 
            // NudFreight
            // 
            this.NudFreight.DecimalPlaces = 2;
            this.NudFreight.Location = new System.Drawing.Point(363, 190);
            this.NudFreight.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NudFreight.Name = "NudFreight";
            this.NudFreight.Size = new System.Drawing.Size(120, 21);
            this.NudFreight.TabIndex = 12;
            // 
            // TxbShipName
            // 
            this.TxbShipName.Location = new System.Drawing.Point(25, 235);
            this.TxbShipName.Name = "TxbShipName";
            this.TxbShipName.Size = new System.Drawing.Size(328, 21);
            this.TxbShipName.TabIndex = 14;
            // 
            // LabShipName
            // 
            this.LabShipName.AutoSize = true;
            this.LabShipName.Location = new System.Drawing.Point(23, 218);
            this.LabShipName.Name = "LabShipName";
            this.LabShipName.Size = new System.Drawing.Size(61, 13);
            this.LabShipName.TabIndex = 13;
            this.LabShipName.Text = "Ship Name:";
            // 
            // LabOrderDetails
            // 
            this.LabOrderDetails.AutoSize = true;
            this.LabOrderDetails.Location = new System.Drawing.Point(23, 268);
            this.LabOrderDetails.Name = "LabOrderDetails";
            this.LabOrderDetails.Size = new System.Drawing.Size(74, 13);
            this.LabOrderDetails.TabIndex = 15;
            this.LabOrderDetails.Text = "Order Details:";
            // 
            // ButOk
            // 
            this.ButOk.Location = new System.Drawing.Point(501, 92);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new System.Drawing.Size(75, 23);
            this.ButOk.TabIndex = 16;
            this.ButOk.Text = "Ok";
            this.ButOk.UseVisualStyleBackColor = true;
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // ButCancel
            // 
            this.ButCancel.Location = new System.Drawing.Point(501, 122);
            this.ButCancel.Name = "ButCancel";
            this.ButCancel.Size = new System.Drawing.Size(75, 23);
            this.ButCancel.TabIndex = 17;
            this.ButCancel.Text = "Cancel";
            this.ButCancel.UseVisualStyleBackColor = true;
            this.ButCancel.Click += new System.EventHandler(this.ButCancel_Click);
            // 
            // PgbLoading
            // 
            this.PgbLoading.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PgbLoading.Location = new System.Drawing.Point(0, 441);
            this.PgbLoading.Name = "PgbLoading";
            this.PgbLoading.Size = new System.Drawing.Size(604, 13);
            this.PgbLoading.TabIndex = 18;
            // 
            // TxbCustomerCompanyName
            // 
            this.TxbCustomerCompanyName.Location = new System.Drawing.Point(158, 144);
            this.TxbCustomerCompanyName.Name = "TxbCustomerCompanyName";
            this.TxbCustomerCompanyName.Size = new System.Drawing.Size(195, 21);
            this.TxbCustomerCompanyName.TabIndex = 19;
            // 
            // TxbEmployeeName
            // 
            this.TxbEmployeeName.Location = new System.Drawing.Point(158, 191);
            this.TxbEmployeeName.Name = "TxbEmployeeName";
            this.TxbEmployeeName.Size = new System.Drawing.Size(195, 21);
            this.TxbEmployeeName.TabIndex = 20;
            // 
            // ButCustomerId
            // 
            this.ButCustomerId.Location = new System.Drawing.Point(125, 143);
            this.ButCustomerId.Name = "ButCustomerId";
            this.ButCustomerId.Size = new System.Drawing.Size(31, 23);
            this.ButCustomerId.TabIndex = 21;
            this.ButCustomerId.Text = "...";
            this.ButCustomerId.UseVisualStyleBackColor = true;
            this.ButCustomerId.Click += new System.EventHandler(this.ButCustomerId_Click);
            // 
            // ButEmployeeId
            // 
            this.ButEmployeeId.Location = new System.Drawing.Point(125, 190);
            this.ButEmployeeId.Name = "ButEmployeeId";
            this.ButEmployeeId.Size = new System.Drawing.Size(31, 23);
            this.ButEmployeeId.TabIndex = 22;
            this.ButEmployeeId.Text = "...";
            this.ButEmployeeId.UseVisualStyleBackColor = true;
            this.ButEmployeeId.Click += new System.EventHandler(this.ButEmployeeId_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.panel1.Controls.Add(this.LabHeader);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(604, 50);
            this.panel1.TabIndex = 23;
            // 
            // LabHeader
            // 
            this.LabHeader.AutoSize = true;
            this.LabHeader.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabHeader.ForeColor = System.Drawing.SystemColors.Info;
            this.LabHeader.Location = new System.Drawing.Point(197, 13);
            this.LabHeader.Name = "LabHeader";
            this.LabHeader.Size = new System.Drawing.Size(225, 23);
            this.LabHeader.TabIndex = 0;
            this.LabHeader.Text = "Demo - Sales Order Entry";
            this.LabHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ButOrderId
            // 
            this.ButOrderId.Location = new System.Drawing.Point(125, 93);
            this.ButOrderId.Name = "ButOrderId";
            this.ButOrderId.Size = new System.Drawing.Size(31, 23);
            this.ButOrderId.TabIndex = 24;
            this.ButOrderId.Text = "...";
            this.ButOrderId.UseVisualStyleBackColor = true;
            this.ButOrderId.Click += new System.EventHandler(this.ButOrderId_Click);
            // 
            // FrmSalesEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(604, 454);
            this.Controls.Add(this.ButOrderId);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ButEmployeeId);
            this.Controls.Add(this.ButCustomerId);
            this.Controls.Add(this.TxbEmployeeName);
            this.Controls.Add(this.TxbCustomerCompanyName);
            this.Controls.Add(this.PgbLoading);
            this.Controls.Add(this.ButCancel);
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.LabOrderDetails);
            this.Controls.Add(this.TxbShipName);
            this.Controls.Add(this.LabShipName);
            this.Controls.Add(this.NudFreight);
            this.Controls.Add(this.LabFreight);
            this.Controls.Add(this.LabShipDate);
            this.Controls.Add(this.DtpShipDate);
            this.Controls.Add(this.LabOrderDate);
            this.Controls.Add(this.DtpOrderDate);
            this.Controls.Add(this.TxbEmployeeId);
            this.Controls.Add(this.LabEmployeeId);
            this.Controls.Add(this.TxbCustomerId);
            this.Controls.Add(this.LabCustomerId);
            this.Controls.Add(this.TxbOrderId);
            this.Controls.Add(this.LabOrderId);
            this.Controls.Add(this.DgrOrderDetails);
            this.Name = "FrmSalesEntry";
            this.Text = "Sales Entry";
            this.Shown += new System.EventHandler(this.FrmSalesEntry_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.DgrOrderDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudFreight)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button ButOrderId;
    }
}
