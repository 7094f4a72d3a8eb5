namespace Welranor.DemoServiceConsumerComSet
{
    partial class FrmCustomer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TxbFax = new System.Windows.Forms.TextBox();
            this.ButCancel = new System.Windows.Forms.Button();
            this.LabFax = new System.Windows.Forms.Label();
            this.ButOk = new System.Windows.Forms.Button();
            this.TxbPhone = new System.Windows.Forms.TextBox();
            this.LabPhone = new System.Windows.Forms.Label();
            this.TxbCountry = new System.Windows.Forms.TextBox();
            this.LabCountry = new System.Windows.Forms.Label();
            this.TxbPostalCode = new System.Windows.Forms.TextBox();
            this.LabPostalCode = new System.Windows.Forms.Label();
            this.TxbRegion = new System.Windows.Forms.TextBox();
            this.LabRegion = new System.Windows.Forms.Label();
            this.TxbCity = new System.Windows.Forms.TextBox();
            this.LabCity = new System.Windows.Forms.Label();
            this.TxbAddress = new System.Windows.Forms.TextBox();
            this.LabAddress = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LabHeader = new System.Windows.Forms.Label();
            this.TxbContactTitle = new System.Windows.Forms.TextBox();
            this.LabContactTitle = new System.Windows.Forms.Label();
            this.TxbContactName = new System.Windows.Forms.TextBox();
            this.LabContactName = new System.Windows.Forms.Label();
            this.PgbLoading = new System.Windows.Forms.ProgressBar();
            this.TxbCompanyName = new System.Windows.Forms.TextBox();
            this.LabCompanyName = new System.Windows.Forms.Label();
            this.TxbCustomerId = new System.Windows.Forms.TextBox();
            this.LabCustomerId = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TxbFax
            // 
            this.TxbFax.Location = new System.Drawing.Point(256, 359);
            this.TxbFax.Name = "TxbFax";
            this.TxbFax.Size = new System.Drawing.Size(106, 21);
            this.TxbFax.TabIndex = 25;
            // 
            // ButCancel
            // 
            this.ButCancel.Location = new System.Drawing.Point(322, 79);
            this.ButCancel.Name = "ButCancel";
            this.ButCancel.Size = new System.Drawing.Size(75, 23);
            this.ButCancel.TabIndex = 5;
            this.ButCancel.Text = "Cancel";
            this.ButCancel.UseVisualStyleBackColor = true;
            this.ButCancel.Click += new System.EventHandler(this.ButCancel_Click);
            // 
            // LabFax
            // 
            this.LabFax.AutoSize = true;
            this.LabFax.Location = new System.Drawing.Point(254, 344);
            this.LabFax.Name = "LabFax";
            this.LabFax.Size = new System.Drawing.Size(29, 13);
            this.LabFax.TabIndex = 24;
            this.LabFax.Text = "Fax:";
            // 
            // ButOk
            // 
            this.ButOk.Location = new System.Drawing.Point(322, 56);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new System.Drawing.Size(75, 23);
            this.ButOk.TabIndex = 4;
            this.ButOk.Text = "Ok";
            this.ButOk.UseVisualStyleBackColor = true;
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // TxbPhone
            // 
            this.TxbPhone.Location = new System.Drawing.Point(256, 313);
            this.TxbPhone.Name = "TxbPhone";
            this.TxbPhone.Size = new System.Drawing.Size(106, 21);
            this.TxbPhone.TabIndex = 23;
            // 
            // LabPhone
            // 
            this.LabPhone.AutoSize = true;
            this.LabPhone.Location = new System.Drawing.Point(254, 298);
            this.LabPhone.Name = "LabPhone";
            this.LabPhone.Size = new System.Drawing.Size(41, 13);
            this.LabPhone.TabIndex = 22;
            this.LabPhone.Text = "Phone:";
            // 
            // TxbCountry
            // 
            this.TxbCountry.Location = new System.Drawing.Point(256, 269);
            this.TxbCountry.Name = "TxbCountry";
            this.TxbCountry.Size = new System.Drawing.Size(106, 21);
            this.TxbCountry.TabIndex = 21;
            // 
            // LabCountry
            // 
            this.LabCountry.AutoSize = true;
            this.LabCountry.Location = new System.Drawing.Point(254, 254);
            this.LabCountry.Name = "LabCountry";
            this.LabCountry.Size = new System.Drawing.Size(50, 13);
            this.LabCountry.TabIndex = 20;
            this.LabCountry.Text = "Country:";
            // 
            // TxbPostalCode
            // 
            this.TxbPostalCode.Location = new System.Drawing.Point(257, 224);
            this.TxbPostalCode.Name = "TxbPostalCode";
            this.TxbPostalCode.Size = new System.Drawing.Size(106, 21);
            this.TxbPostalCode.TabIndex = 19;
            // 
            // LabPostalCode
            // 
            this.LabPostalCode.AutoSize = true;
            this.LabPostalCode.Location = new System.Drawing.Point(255, 209);
            this.LabPostalCode.Name = "LabPostalCode";
            this.LabPostalCode.Size = new System.Drawing.Size(68, 13);
            this.LabPostalCode.TabIndex = 18;
            this.LabPostalCode.Text = "Postal Code:";
            // 
            // TxbRegion
            // 
            this.TxbRegion.Location = new System.Drawing.Point(257, 179);
            this.TxbRegion.Name = "TxbRegion";
            this.TxbRegion.Size = new System.Drawing.Size(106, 21);
            this.TxbRegion.TabIndex = 17;
            // 
            // LabRegion
            // 
            this.LabRegion.AutoSize = true;
            this.LabRegion.Location = new System.Drawing.Point(255, 162);
            this.LabRegion.Name = "LabRegion";
            this.LabRegion.Size = new System.Drawing.Size(44, 13);
            this.LabRegion.TabIndex = 16;
            this.LabRegion.Text = "Region:";
            // 
            // TxbCity
            // 
            this.TxbCity.Location = new System.Drawing.Point(257, 134);
            this.TxbCity.Name = "TxbCity";
            this.TxbCity.Size = new System.Drawing.Size(106, 21);
            this.TxbCity.TabIndex = 15;
            // 
            // LabCity
            // 
            this.LabCity.AutoSize = true;
            this.LabCity.Location = new System.Drawing.Point(255, 118);
            this.LabCity.Name = "LabCity";
            this.LabCity.Size = new System.Drawing.Size(30, 13);
            this.LabCity.TabIndex = 14;
            this.LabCity.Text = "City:";
            // 
            // TxbAddress
            // 
            this.TxbAddress.Location = new System.Drawing.Point(40, 269);
            this.TxbAddress.Multiline = true;
            this.TxbAddress.Name = "TxbAddress";
            this.TxbAddress.Size = new System.Drawing.Size(213, 111);
            this.TxbAddress.TabIndex = 13;
            // 
            // LabAddress
            // 
            this.LabAddress.AutoSize = true;
            this.LabAddress.Location = new System.Drawing.Point(38, 254);
            this.LabAddress.Name = "LabAddress";
            this.LabAddress.Size = new System.Drawing.Size(50, 13);
            this.LabAddress.TabIndex = 12;
            this.LabAddress.Text = "Address:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.panel1.Controls.Add(this.LabHeader);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 50);
            this.panel1.TabIndex = 11;
            // 
            // LabHeader
            // 
            this.LabHeader.AutoSize = true;
            this.LabHeader.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabHeader.ForeColor = System.Drawing.SystemColors.Info;
            this.LabHeader.Location = new System.Drawing.Point(99, 13);
            this.LabHeader.Name = "LabHeader";
            this.LabHeader.Size = new System.Drawing.Size(207, 23);
            this.LabHeader.TabIndex = 0;
            this.LabHeader.Text = "Demo - Customer Entry";
            this.LabHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxbContactTitle
            // 
            this.TxbContactTitle.Location = new System.Drawing.Point(40, 224);
            this.TxbContactTitle.Name = "TxbContactTitle";
            this.TxbContactTitle.Size = new System.Drawing.Size(214, 21);
            this.TxbContactTitle.TabIndex = 10;
            // 
            // LabContactTitle
            // 
            this.LabContactTitle.AutoSize = true;
            this.LabContactTitle.Location = new System.Drawing.Point(38, 209);
            this.LabContactTitle.Name = "LabContactTitle";
            this.LabContactTitle.Size = new System.Drawing.Size(72, 13);
            this.LabContactTitle.TabIndex = 9;
            this.LabContactTitle.Text = "Contact Title:";
            // 
            // TxbContactName
            // 
            this.TxbContactName.Location = new System.Drawing.Point(40, 179);
            this.TxbContactName.Name = "TxbContactName";
            this.TxbContactName.Size = new System.Drawing.Size(214, 21);
            this.TxbContactName.TabIndex = 8;
            // 
            // LabContactName
            // 
            this.LabContactName.AutoSize = true;
            this.LabContactName.Location = new System.Drawing.Point(37, 163);
            this.LabContactName.Name = "LabContactName";
            this.LabContactName.Size = new System.Drawing.Size(79, 13);
            this.LabContactName.TabIndex = 7;
            this.LabContactName.Text = "Contact Name:";
            // 
            // PgbLoading
            // 
            this.PgbLoading.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PgbLoading.Location = new System.Drawing.Point(0, 397);
            this.PgbLoading.Name = "PgbLoading";
            this.PgbLoading.Size = new System.Drawing.Size(400, 15);
            this.PgbLoading.TabIndex = 6;
            // 
            // TxbCompanyName
            // 
            this.TxbCompanyName.Location = new System.Drawing.Point(40, 134);
            this.TxbCompanyName.Name = "TxbCompanyName";
            this.TxbCompanyName.Size = new System.Drawing.Size(214, 21);
            this.TxbCompanyName.TabIndex = 3;
            // 
            // LabCompanyName
            // 
            this.LabCompanyName.AutoSize = true;
            this.LabCompanyName.Location = new System.Drawing.Point(38, 117);
            this.LabCompanyName.Name = "LabCompanyName";
            this.LabCompanyName.Size = new System.Drawing.Size(86, 13);
            this.LabCompanyName.TabIndex = 2;
            this.LabCompanyName.Text = "Company Name:";
            // 
            // TxbCustomerId
            // 
            this.TxbCustomerId.Location = new System.Drawing.Point(40, 91);
            this.TxbCustomerId.Name = "TxbCustomerId";
            this.TxbCustomerId.Size = new System.Drawing.Size(100, 21);
            this.TxbCustomerId.TabIndex = 1;
            // 
            // LabCustomerId
            // 
            this.LabCustomerId.AutoSize = true;
            this.LabCustomerId.Location = new System.Drawing.Point(38, 76);
            this.LabCustomerId.Name = "LabCustomerId";
            this.LabCustomerId.Size = new System.Drawing.Size(71, 13);
            this.LabCustomerId.TabIndex = 0;
            this.LabCustomerId.Text = "Customer ID:";
            // 
            // FrmCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(400, 412);
            this.Controls.Add(this.TxbFax);
            this.Controls.Add(this.ButCancel);
            this.Controls.Add(this.LabFax);
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.TxbPhone);
            this.Controls.Add(this.LabPhone);
            this.Controls.Add(this.TxbCountry);
            this.Controls.Add(this.LabCountry);
            this.Controls.Add(this.TxbPostalCode);
            this.Controls.Add(this.LabPostalCode);
            this.Controls.Add(this.TxbRegion);
            this.Controls.Add(this.LabRegion);
            this.Controls.Add(this.TxbCity);
            this.Controls.Add(this.LabCity);
            this.Controls.Add(this.TxbAddress);
            this.Controls.Add(this.LabAddress);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TxbContactTitle);
            this.Controls.Add(this.LabContactTitle);
            this.Controls.Add(this.TxbContactName);
            this.Controls.Add(this.LabContactName);
            this.Controls.Add(this.PgbLoading);
            this.Controls.Add(this.TxbCompanyName);
            this.Controls.Add(this.LabCompanyName);
            this.Controls.Add(this.TxbCustomerId);
            this.Controls.Add(this.LabCustomerId);
            this.Name = "FrmCustomer";
            this.Text = "Customer Entry";
            this.Shown += new System.EventHandler(this.FrmCustomer_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LabCustomerId;
        private System.Windows.Forms.TextBox TxbCustomerId;
        private System.Windows.Forms.TextBox TxbCompanyName;
        private System.Windows.Forms.Label LabCompanyName;
        private System.Windows.Forms.Button ButOk;
        private System.Windows.Forms.Button ButCancel;
        private System.Windows.Forms.ProgressBar PgbLoading;
        private System.Windows.Forms.TextBox TxbContactName;
        private System.Windows.Forms.Label LabContactName;
        private System.Windows.Forms.TextBox TxbContactTitle;
        private System.Windows.Forms.Label LabContactTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LabHeader;
        private System.Windows.Forms.TextBox TxbAddress;
        private System.Windows.Forms.Label LabAddress;
        private System.Windows.Forms.TextBox TxbCity;
        private System.Windows.Forms.Label LabCity;
        private System.Windows.Forms.TextBox TxbRegion;
        private System.Windows.Forms.Label LabRegion;
        private System.Windows.Forms.TextBox TxbPostalCode;
        private System.Windows.Forms.Label LabPostalCode;
        private System.Windows.Forms.TextBox TxbCountry;
        private System.Windows.Forms.Label LabCountry;
        private System.Windows.Forms.TextBox TxbPhone;
        private System.Windows.Forms.Label LabPhone;
        private System.Windows.Forms.TextBox TxbFax;
        private System.Windows.Forms.Label LabFax;
    }
}
