// Stand-in of the browse framework (Welranor.DSBus.WinForm): a browse window over a list method of a
// service, with a search bar, an explorer bar of buttons, and the entry forms and child browses
// they open, all driven by the settings' drills table.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Welranor.DSBus.WinForm.DataEntry;
using Welranor.Framework.BaseWinForm;

namespace Welranor.DSBus.WinForm.Hyperdrill
{
    public class ExternalSearch
    {
        public string FieldName { get; set; }
        public string Oper { get; set; }
        public string ValueFrom { get; set; }
        public string ValueTo { get; set; }
    }

    /// <summary>The first four give a copy of the selected row; the others the columns with no row.</summary>
    public enum SelectMode { SelectedRow, SelectRow, Selected, AllBrowserData, BrowserDataRow, EmptyRow, New }

    /// <summary>The first three add or replace rows in the browse; the others remove them.</summary>
    public enum MergeMode { BrowserDataSet, KeepRecordsetAddNew, Add, BrowserDataRow, RemoveRecords, Delete }

    public class ExploreBarButtonPressedEventArgs : EventArgs
    {
        public string key;

        public ExploreBarButtonPressedEventArgs(string key)
        {
            this.key = key;
        }
    }

    public delegate void ExplorerBarButtonPressedEvent(object sender, ExploreBarButtonPressedEventArgs e);

    public class FrmHyperdrill : FrmBaseForm
    {
        internal readonly ComboBox CmbField = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        internal readonly ComboBox CmbOper = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 70 };
        internal readonly TextBox TxbValueFrom = new TextBox();
        internal readonly TextBox TxbValueTo = new TextBox();
        internal readonly FlowLayoutPanel ExplorerBar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
        internal readonly DataGridView DgrBrowser = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
        };
        internal DataRow Drill;

        public FrmHyperdrill()
        {
            Width = 700;
            Height = 450;
            CmbOper.Items.AddRange(new object[] { "=", "<>", "<", ">", "<=", ">=", "like", "between" });
            CmbOper.SelectedIndex = 0;
            Button search = new Button { Text = "Search", Name = "ButSearch" };
            search.Click += (s, e) => HyperdrillService.LoadBrowserData();
            FlowLayoutPanel searchBar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            searchBar.Controls.AddRange(new Control[] { CmbField, CmbOper, TxbValueFrom, TxbValueTo, search });
            Controls.Add(DgrBrowser);
            Controls.Add(ExplorerBar);
            Controls.Add(searchBar);
        }

        public string DrillCode { get; set; }
        public int UserAccessRight { get; set; }
        public FrmHyperdrill ParentDrillForm { get; set; }
        public List<ExternalSearch> ExternalSearchs { get; } = new List<ExternalSearch>();
        public HyperdrillService HyperdrillService { get; private set; }

        /// <summary>
        /// The drill's service starts before the window is first shown, and a drill whose service does
        /// not initialize is never shown: Mono cannot close an MDI child inside its own Show().
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value && HyperdrillService == null && !StartService())
            {
                Dispose();
                return;
            }
            base.SetVisibleCore(value);
        }

        private bool StartService()
        {
            Drill = ServiceAgent.ConfigManager.GetConfigTable("drills").Select("drillcode='" + DrillCode.Replace("'", "''") + "'")[0];
            Text = (string)Drill["title"];
            string serviceType = Convert.ToString(Drill["hyperdrillservice"]);
            HyperdrillService = serviceType == "" ? new HyperdrillService() : (HyperdrillService)Activator.CreateInstance(Type.GetType(serviceType, true));
            HyperdrillService.FrmHyperdrill = this;
            if (!HyperdrillService.Initialize()) return false;

            bool entryForm = Convert.ToString(Drill["entryform"]) != "";
            AddButton("add", entryForm && (UserAccessRight & AccessRight.Add) != 0);
            AddButton("update", entryForm && (UserAccessRight & AccessRight.Update) != 0);
            AddButton("delete", entryForm && (UserAccessRight & AccessRight.Delete) != 0);
            AddButton("ok", (UserAccessRight & AccessRight.Ok) != 0);
            AddButton(Convert.ToString(Drill["childdrill"]), Convert.ToString(Drill["childdrill"]) != "");
            return true;
        }

        private void AddButton(string key, bool allowed)
        {
            if (!allowed) return;
            Button button = new Button { Text = key, Name = key, AutoSize = true };
            button.Click += (s, e) => HyperdrillService.PressButton(key);
            ExplorerBar.Controls.Add(button);
        }
    }

    /// <summary>Reads a drill's data through the consumer container and answers its entry forms.</summary>
    public class HyperdrillService
    {
        private object service;
        private Type contract;
        private DataTable browse;

        public FrmHyperdrill FrmHyperdrill { get; set; }
        public string ExplorerBarKeyPressed { get; private set; }
        public event ExplorerBarButtonPressedEvent ExplorerBarButtonPressed;

        public virtual bool Initialize()
        {
            DataRow drill = FrmHyperdrill.Drill;
            service = FrmHyperdrill.ServiceAgent.GetServiceContainerService((string)drill["container"], (string)drill["serviceid"], "RemoteServiceConsumer");
            DataTable services = FrmHyperdrill.ServiceAgent.ConfigManager.GetConfigTable("services");
            contract = Type.GetType((string)services.Select("serviceid='" + drill["serviceid"] + "'")[0]["contract"], true);
            string schemaMethod = Convert.ToString(drill["schemamethod"]);
            if (schemaMethod != "")
            {
                DataSet schema = new DataSet();
                schema.ReadXmlSchema(new StringReader((string)contract.GetMethod(schemaMethod).Invoke(service, null)));
                SetSearchFields(schema.Tables[0]);
            }
            LoadBrowserData();
            return true;
        }

        public DataSet GetBrowserData(SelectMode mode)
        {
            DataSet data = new DataSet();
            DataTable copy = browse.Clone();
            data.Tables.Add(copy);
            DataRowView current = FrmHyperdrill.DgrBrowser.CurrentRow?.DataBoundItem as DataRowView;
            if (mode <= SelectMode.AllBrowserData && current != null) copy.ImportRow(current.Row);
            return data;
        }

        public void MergeBrowserData(DataSet data, MergeMode mode)
        {
            DataTable source = data.Tables[browse.TableName] ?? data.Tables[0];
            foreach (DataRow row in source.Rows)
            {
                if (mode <= MergeMode.Add) browse.LoadDataRow(row.ItemArray, true);
                else browse.Rows.Find(row[browse.PrimaryKey[0].ColumnName])?.Delete();
            }
            browse.AcceptChanges();
        }

        internal void LoadBrowserData()
        {
            DataRow drill = FrmHyperdrill.Drill;
            MethodInfo method = contract.GetMethod((string)drill["method"]);
            DataSet data = (DataSet)method.Invoke(service, method.GetParameters().Length == 0 ? null : new object[] { CreateSearch() });
            browse = data.Tables[0];
            browse.TableName = (string)drill["table"];
            string keyField = Convert.ToString(drill["keyfield"]);
            if (keyField != "") browse.PrimaryKey = new[] { browse.Columns[keyField] };
            if (FrmHyperdrill.CmbField.Items.Count == 0) SetSearchFields(browse);
            FrmHyperdrill.DgrBrowser.DataSource = browse;
        }

        internal void PressButton(string key)
        {
            ExplorerBarKeyPressed = key;
            ExplorerBarButtonPressed?.Invoke(this, new ExploreBarButtonPressedEventArgs(key));
            DataRow drill = FrmHyperdrill.Drill;
            FrmBaseForm form;
            if (key == Convert.ToString(drill["childdrill"]))
            {
                form = new FrmHyperdrill { DrillCode = key, ParentDrillForm = FrmHyperdrill, UserAccessRight = FrmHyperdrill.UserAccessRight };
            }
            else if (key == "add" || key == "update" || key == "delete")
            {
                FrmBaseDataEntry entry = (FrmBaseDataEntry)Activator.CreateInstance(Type.GetType((string)drill["entryform"], true));
                entry.HyperdrillService = this;
                form = entry;
            }
            else
            {
                return;
            }
            form.ServiceAgent = FrmHyperdrill.ServiceAgent;
            form.MdiParent = FrmHyperdrill.MdiParent;
            form.Show();
        }

        private void SetSearchFields(DataTable table)
        {
            FrmHyperdrill.CmbField.Items.Add("");
            foreach (DataColumn column in table.Columns) FrmHyperdrill.CmbField.Items.Add(column.ColumnName);
        }

        /// <summary>The drillsearch set: the search bar in row 0, then each external search.</summary>
        private DataSet CreateSearch()
        {
            DataSet search = new DataSet();
            DataTable table = search.Tables.Add("drillsearch");
            foreach (string column in new[] { "drsfieldname", "drsoperator", "drsvaluefrom", "drsvalueto" }) table.Columns.Add(column);
            table.Rows.Add(FrmHyperdrill.CmbField.Text, FrmHyperdrill.CmbOper.Text, FrmHyperdrill.TxbValueFrom.Text, FrmHyperdrill.TxbValueTo.Text);
            foreach (ExternalSearch external in FrmHyperdrill.ExternalSearchs) table.Rows.Add(external.FieldName, external.Oper, external.ValueFrom, external.ValueTo);
            return search;
        }
    }
}

namespace Welranor.DSBus.WinForm.DataEntry
{
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Threading;

    public class FrmBaseDataEntry : FrmBaseForm
    {
        public Welranor.DSBus.WinForm.Hyperdrill.HyperdrillService HyperdrillService { get; set; }

        private CultureInfo previousCulture;

        /// <summary>
        /// Mono's date picker takes bound text only in its own custom format, so the thread's short
        /// date pattern becomes that format while the form is open; Mono finds a binding's change
        /// event only under the property's exact name ("Value", not "VALUE"), so the bindings that
        /// update on change are hooked once the form has bound them; and Mono's grid loses the rows
        /// typed into it while it is bound, so a bound grid is shown unbound and writes each edit back.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            previousCulture = Thread.CurrentThread.CurrentCulture;
            foreach (DateTimePicker picker in Descendants(this).OfType<DateTimePicker>().Where(p => p.Format == DateTimePickerFormat.Custom))
            {
                CultureInfo culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
                culture.DateTimeFormat.ShortDatePattern = picker.CustomFormat;
                Thread.CurrentThread.CurrentCulture = culture;
            }
            base.OnShown(e);
            foreach (Control control in Descendants(this))
            {
                foreach (Binding binding in control.DataBindings)
                {
                    if (binding.DataSourceUpdateMode != DataSourceUpdateMode.OnPropertyChanged) continue;
                    Binding changed = binding;
                    TypeDescriptor.GetEvents(control).Find(binding.PropertyName + "Changed", true)?.AddEventHandler(control, new EventHandler((s, a) => changed.WriteValue()));
                }
            }
            foreach (DataGridView grid in Descendants(this).OfType<DataGridView>().Where(g => g.DataSource is DataSet)) Unbind(grid);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = previousCulture;
            base.OnFormClosed(e);
        }

        private static void Unbind(DataGridView grid)
        {
            DataTable table = ((DataSet)grid.DataSource).Tables[grid.DataMember];
            grid.DataSource = null;
            foreach (DataGridViewColumn column in grid.Columns) column.ValueType = table.Columns[column.DataPropertyName].DataType;
            foreach (DataRow row in table.Rows) grid.Rows[grid.Rows.Add(grid.Columns.Cast<DataGridViewColumn>().Select(c => row[c.DataPropertyName]).ToArray())].Tag = row;
            grid.CellEndEdit += (s, e) =>
            {
                DataGridViewRow gridRow = grid.Rows[e.RowIndex];
                if (gridRow.Tag == null) table.Rows.Add((DataRow)(gridRow.Tag = table.NewRow()));
                foreach (DataGridViewCell cell in gridRow.Cells) ((DataRow)gridRow.Tag)[grid.Columns[cell.ColumnIndex].DataPropertyName] = cell.Value ?? DBNull.Value;
            };
            grid.UserDeletingRow += (s, e) => ((DataRow)e.Row.Tag)?.Delete();
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in Descendants(control)) yield return child;
            }
        }
    }
}
