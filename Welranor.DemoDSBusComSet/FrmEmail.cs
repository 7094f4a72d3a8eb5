/*
 * A dialog that reads and writes the current container's mail settings row: host, port, to and
 * from. On load, PopulateData copies the first matching row into the four text boxes. Save runs
 * SaveData, which writes the boxes back, calls SaveConfig and closes the form. Cancel closes the
 * form without writing anything. SmtpClientService reads the same table and column names, so
 * renaming a column here breaks sending there.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Welranor.Framework.BaseWinForm;


namespace Welranor.DemoDSBusComSet
{
	/// <summary>
	/// Edits this container's row in EmailServiceProvider. ServiceAgent and ContainerId must be set
	/// before the form loads.
	/// </summary>
	public class FrmEmail : FrmBaseForm
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label LabHeader;
		private System.Windows.Forms.Label LabHost;
		private System.Windows.Forms.TextBox TxbHost;
		private System.Windows.Forms.TextBox TxbPort;
		private System.Windows.Forms.Label LabPort;
		private System.Windows.Forms.TextBox TxbTo;
		private System.Windows.Forms.Label LabTo;
		private System.Windows.Forms.Button ButSave;
		private System.Windows.Forms.Button ButCancel;
		private System.Windows.Forms.TextBox TxbFrom;
		private System.Windows.Forms.Label LabFrom;
		

		/// <summary>
		/// InitializeComponent never assigns this, so Dispose's null check skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmEmail()
		{
			InitializeComponent();
		}
			
		
		/// <summary>
		/// InitializeComponent wires this to Load, so the boxes are filled before the form first
		/// appears.
		/// </summary>
		private void FrmEmail_Load(object sender, System.EventArgs e)
		{
			PopulateData();
		}

		private void ButSave_Click(object sender, System.EventArgs e)
		{
			// The form closes after saving, and Cancel closes without saving.
			SaveData();

			this.Close();
		}

		private void ButCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void PopulateData()
		{
			System.Data.DataRow[] rows= this.ServiceAgent.ConfigManager.GetConfigRows("EmailServiceProvider", this.ContainerId,null,null);
			
			// With no row the boxes stay empty, and only the first row is shown.
			if(rows.Length>0)
			{
				this.TxbHost.Text = Convert.ToString(rows[0]["host"]);
				this.TxbPort.Text = Convert.ToString(rows[0]["port"]);
				this.TxbTo.Text = Convert.ToString(rows[0]["to"]);
				this.TxbFrom.Text = Convert.ToString(rows[0]["from"]);
			}
		}

		/// <summary>
		/// Adds a row when this container has none; otherwise it overwrites the first one. Text is
		/// stored as typed, and port is only parsed when mail is sent.
		/// </summary>
		private void SaveData()
		{
			// The rows are queried again rather than reused from load, so a row added since then
			// is updated instead of duplicated.
			System.Data.DataRow[] rows= this.ServiceAgent.ConfigManager.GetConfigRows("EmailServiceProvider", this.ContainerId,null,null);
			
			if(rows.Length==0)
			{
				System.Data.DataTable table =this.ServiceAgent.ConfigManager.GetConfigTable("EmailServiceProvider");
				
				System.Data.DataRow newRow=table.NewRow();

				// Setting containerid lets later GetConfigRows calls for this container find the
				// new row.
				newRow["containerid"]=this.ContainerId;
				newRow["host"]=this.TxbHost.Text;
				newRow["port"]=this.TxbPort.Text;
				newRow["to"]=this.TxbTo.Text;
				newRow["from"]=this.TxbFrom.Text;

				// The row only joins the in-memory table here; SaveConfig below persists it.
				table.Rows.Add(newRow);
			}
			else
			{
				// Existing rows keep their containerid, so only the four edited fields are
				// overwritten.
				rows[0]["host"]=this.TxbHost.Text;
				rows[0]["port"]=this.TxbPort.Text;
				rows[0]["to"]=this.TxbTo.Text;
				rows[0]["from"]=this.TxbFrom.Text;
			}
			
			// Both branches end here, so a new row and an edited one are both persisted.
			this.ServiceAgent.ConfigManager.SaveConfig();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{

				if( components != null )
				{
					components.Dispose();
				}
				
			}
			
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.LabHeader = new System.Windows.Forms.Label();
			this.LabHost = new System.Windows.Forms.Label();
			this.TxbHost = new System.Windows.Forms.TextBox();
			this.TxbPort = new System.Windows.Forms.TextBox();
			this.LabPort = new System.Windows.Forms.Label();
			this.TxbTo = new System.Windows.Forms.TextBox();
			this.LabTo = new System.Windows.Forms.Label();
			this.ButSave = new System.Windows.Forms.Button();
			this.ButCancel = new System.Windows.Forms.Button();
			this.TxbFrom = new System.Windows.Forms.TextBox();
			this.LabFrom = new System.Windows.Forms.Label();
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
			this.panel1.Size = new System.Drawing.Size(324, 50);
			this.panel1.TabIndex = 12;
			// 
			// LabHeader
			// 
			this.LabHeader.AutoSize = true;
			this.LabHeader.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LabHeader.ForeColor = System.Drawing.SystemColors.Info;
			this.LabHeader.Location = new System.Drawing.Point(65, 12);
			this.LabHeader.Name = "LabHeader";
			this.LabHeader.Size = new System.Drawing.Size(177, 23);
			this.LabHeader.TabIndex = 0;
			this.LabHeader.Text = "Demo - Smtp Setup";
			this.LabHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LabHost
			// 
			this.LabHost.AutoSize = true;
			this.LabHost.Location = new System.Drawing.Point(34, 79);
			this.LabHost.Name = "LabHost";
			this.LabHost.Size = new System.Drawing.Size(33, 13);
			this.LabHost.TabIndex = 13;
			this.LabHost.Text = "Host:";
			// 
			// TxbHost
			// 
			this.TxbHost.Location = new System.Drawing.Point(37, 96);
			this.TxbHost.Name = "TxbHost";
			this.TxbHost.Size = new System.Drawing.Size(173, 21);
			this.TxbHost.TabIndex = 14;
			// 
			// TxbPort
			// 
			this.TxbPort.Location = new System.Drawing.Point(37, 148);
			this.TxbPort.Name = "TxbPort";
			this.TxbPort.Size = new System.Drawing.Size(173, 21);
			this.TxbPort.TabIndex = 16;
			// 
			// LabPort
			// 
			this.LabPort.AutoSize = true;
			this.LabPort.Location = new System.Drawing.Point(34, 131);
			this.LabPort.Name = "LabPort";
			this.LabPort.Size = new System.Drawing.Size(31, 13);
			this.LabPort.TabIndex = 15;
			this.LabPort.Text = "Port:";
			// 
			// TxbTo
			// 
			this.TxbTo.Location = new System.Drawing.Point(37, 197);
			this.TxbTo.Name = "TxbTo";
			this.TxbTo.Size = new System.Drawing.Size(173, 21);
			this.TxbTo.TabIndex = 18;
			// 
			// LabTo
			// 
			this.LabTo.AutoSize = true;
			this.LabTo.Location = new System.Drawing.Point(34, 180);
			this.LabTo.Name = "LabTo";
			this.LabTo.Size = new System.Drawing.Size(23, 13);
			this.LabTo.TabIndex = 17;
			this.LabTo.Text = "To:";
			// 
			// ButSave
			// 
			this.ButSave.Location = new System.Drawing.Point(224, 94);
			this.ButSave.Name = "ButSave";
			this.ButSave.Size = new System.Drawing.Size(75, 23);
			this.ButSave.TabIndex = 19;
			this.ButSave.Text = "Save";
			this.ButSave.UseVisualStyleBackColor = true;
			this.ButSave.Click += new System.EventHandler(this.ButSave_Click);
			// 
			// ButCancel
			// 
			this.ButCancel.Location = new System.Drawing.Point(224, 119);
			this.ButCancel.Name = "ButCancel";
			this.ButCancel.Size = new System.Drawing.Size(75, 23);
			this.ButCancel.TabIndex = 20;
			this.ButCancel.Text = "Canel";
			this.ButCancel.UseVisualStyleBackColor = true;
			this.ButCancel.Click += new System.EventHandler(this.ButCancel_Click);
			// 
			// TxbFrom
			// 
			this.TxbFrom.Location = new System.Drawing.Point(37, 246);
			this.TxbFrom.Name = "TxbFrom";
			this.TxbFrom.Size = new System.Drawing.Size(173, 21);
			this.TxbFrom.TabIndex = 22;
			// 
			// LabFrom
			// 
			this.LabFrom.AutoSize = true;
			this.LabFrom.Location = new System.Drawing.Point(34, 229);
			this.LabFrom.Name = "LabFrom";
			this.LabFrom.Size = new System.Drawing.Size(35, 13);
			this.LabFrom.TabIndex = 21;
			this.LabFrom.Text = "From:";
			// 
			// FrmEmail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(324, 305);
			this.Controls.Add(this.TxbFrom);
			this.Controls.Add(this.LabFrom);
			this.Controls.Add(this.ButCancel);
			this.Controls.Add(this.ButSave);
			this.Controls.Add(this.TxbTo);
			this.Controls.Add(this.LabTo);
			this.Controls.Add(this.TxbPort);
			this.Controls.Add(this.LabPort);
			this.Controls.Add(this.TxbHost);
			this.Controls.Add(this.LabHost);
			this.Controls.Add(this.panel1);
			this.Name = "FrmEmail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Smtp Setup";
			this.Load += new System.EventHandler(this.FrmEmail_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
