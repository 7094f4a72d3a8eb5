/*
 * A fixed-size dialog asks for a date range through two date pickers in yyyy-MM-dd form. Ok and
 * Cancel set DialogResult and also answer Enter and Escape. After the dialog returns, the caller
 * reads the bounds as text from DtpFrom and DtpTo.
 */
using System;
using System.Windows.Forms;

namespace Welranor.DemoServiceConsumerComSet
{
    /// <summary>
    /// Asks for the date range of the average freight drill; the pickers' text is the range's bounds.
    /// </summary>
    public class FrmAverageFreight : Form
    {
        private Panel panel1;
        private Label LabHeader;
        private Label LabFrom;
        private Label LabTo;
        internal DatePicker DtpFrom;
        internal DatePicker DtpTo;
        private Button ButOk;
        private Button ButCancel;

        public FrmAverageFreight()
        {
            InitializeComponent();
        }

        #region Designer's Code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.LabHeader = new System.Windows.Forms.Label();
            this.LabFrom = new System.Windows.Forms.Label();
            this.LabTo = new System.Windows.Forms.Label();
            this.DtpFrom = new DatePicker();
            this.DtpTo = new DatePicker();
            this.ButOk = new System.Windows.Forms.Button();
            this.ButCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.panel1.Controls.Add(this.LabHeader);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 50);
            // 
            // LabHeader
            // 
            this.LabHeader.AutoSize = true;
            this.LabHeader.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.LabHeader.ForeColor = System.Drawing.SystemColors.Info;
            this.LabHeader.Location = new System.Drawing.Point(40, 12);
            this.LabHeader.Name = "LabHeader";
            this.LabHeader.Text = "Demo - Average Freight";
            // 
            // LabFrom
            // 
            this.LabFrom.AutoSize = true;
            this.LabFrom.Location = new System.Drawing.Point(38, 70);
            this.LabFrom.Name = "LabFrom";
            this.LabFrom.Text = "From:";
            // 
            // DtpFrom
            // 
            this.DtpFrom.CustomFormat = "yyyy-MM-dd";
            this.DtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpFrom.Location = new System.Drawing.Point(40, 87);
            this.DtpFrom.Name = "DtpFrom";
            this.DtpFrom.Size = new System.Drawing.Size(120, 21);
            this.DtpFrom.TabIndex = 0;
            // 
            // LabTo
            // 
            this.LabTo.AutoSize = true;
            this.LabTo.Location = new System.Drawing.Point(38, 115);
            this.LabTo.Name = "LabTo";
            this.LabTo.Text = "To:";
            // 
            // DtpTo
            // 
            this.DtpTo.CustomFormat = "yyyy-MM-dd";
            this.DtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DtpTo.Location = new System.Drawing.Point(40, 132);
            this.DtpTo.Name = "DtpTo";
            this.DtpTo.Size = new System.Drawing.Size(120, 21);
            this.DtpTo.TabIndex = 1;
            // 
            // ButOk
            // 
            this.ButOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButOk.Location = new System.Drawing.Point(190, 85);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new System.Drawing.Size(75, 23);
            this.ButOk.TabIndex = 2;
            this.ButOk.Text = "Ok";
            // 
            // ButCancel
            // 
            this.ButCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButCancel.Location = new System.Drawing.Point(190, 114);
            this.ButCancel.Name = "ButCancel";
            this.ButCancel.Size = new System.Drawing.Size(75, 23);
            this.ButCancel.TabIndex = 3;
            this.ButCancel.Text = "Cancel";
            // 
            // FrmAverageFreight
            // 
            this.AcceptButton = this.ButOk;
            this.CancelButton = this.ButCancel;
            this.ClientSize = new System.Drawing.Size(300, 180);
            this.Controls.Add(this.ButCancel);
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.DtpTo);
            this.Controls.Add(this.LabTo);
            this.Controls.Add(this.DtpFrom);
            this.Controls.Add(this.LabFrom);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmAverageFreight";
            this.Text = "Average Freight";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Keeps giving its text after the dialog's window is gone, when the caller reads it; Mono's
        /// picker answers "" without a window.
        /// </summary>
        internal class DatePicker : DateTimePicker
        {
            public override string Text
            {
                // Without a handle, the text is built from Value in CustomFormat, so it keeps the
                // yyyy-MM-dd form the picker showed.
                get { return IsHandleCreated ? base.Text : Value.ToString(CustomFormat); }
                set { base.Text = value; }
            }
        }
    }
}
