// Stand-in of Excel's window: loads the add-in whose ProgId is OfficeDemo.Connect from this folder,
// shows its visible command bars as tool strips and the sheet as a grid.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Extensibility;
using Microsoft.Office.Core;

namespace ExcelStandIn
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            System.Windows.Forms.Application.Run(CreateWindow(new Microsoft.Office.Interop.Excel.Application(), LoadAddIn("OfficeDemo.Connect")));
        }

        public static IDTExtensibility2 LoadAddIn(string progId)
        {
            // Add-ins are found by scanning this folder's assemblies for the ProgId, not through
            // the registry as Excel does.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Type[] types;
                try { types = Assembly.LoadFrom(file).GetTypes(); }
                catch (Exception) { continue; }
                foreach (Type type in types)
                {
                    ProgIdAttribute attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
                    if (attribute != null && attribute.Value == progId) return (IDTExtensibility2)Activator.CreateInstance(type);
                }
            }
            throw new FileNotFoundException("No add-in with ProgId " + progId);
        }

        public static Form CreateWindow(Microsoft.Office.Interop.Excel.Application excel, IDTExtensibility2 addIn)
        {
            Form window = new Form { Text = "Excel (stand-in)", Width = 1000, Height = 600 };
            DataGridView sheet = new DataGridView { Dock = DockStyle.Fill, ColumnCount = 12, RowCount = 40, AllowUserToAddRows = false };
            excel.CellChanged += (row, column, value) =>
            {
                if (column > sheet.ColumnCount) sheet.ColumnCount = column;
                if (row > sheet.RowCount) sheet.RowCount = row;
                sheet[column - 1, row - 1].Value = value;
            };
            window.Controls.Add(sheet);

            Array custom = new object[0];
            // addInInst is null here, while Excel passes the add-in's COMAddIn object.
            addIn.OnConnection(excel, ext_ConnectMode.ext_cm_Startup, null, ref custom);
            addIn.OnStartupComplete(ref custom);
            // The bars become tool strips only once, after startup, so a bar added or shown later
            // does not appear, unlike in Excel.
            foreach (CommandBar bar in excel.CommandBars)
            {
                if (!bar.Visible) continue;
                ToolStrip strip = new ToolStrip { Name = bar.Name };
                foreach (CommandBarButton button in bar.Controls)
                {
                    CommandBarButton pressed = button;
                    strip.Items.Add(button.Caption, null, (s, e) => pressed.Execute());
                }
                window.Controls.Add(strip);
            }
            window.FormClosed += (s, e) =>
            {
                addIn.OnBeginShutdown(ref custom);
                addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            };
            return window;
        }
    }
}
