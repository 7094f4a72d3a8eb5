// Stand-in of the framework's host program: starts a service agent from the settings beside it and
// opens the forms and browses of the settings' menu in one MDI window.
using System;
using System.Data;
using System.Windows.Forms;
using Welranor.Framework.Agent;
using Welranor.DSBus.WinForm.Hyperdrill;
using Welranor.Framework.BaseWinForm;

namespace WelranorShell
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            ServiceAgent agent = new ServiceAgent { ConfigPath = AppDomain.CurrentDomain.BaseDirectory, Name = "WelranorShell", ApplicationId = "Demo", ModuleId = "Shell" };
            agent.Initialize();
            agent.Start();
            Application.Run(CreateMainForm(agent));
            agent.Stop();
        }

        public static Form CreateMainForm(ServiceAgent agent)
        {
            Form main = new Form { Text = "Welranor Demo", IsMdiContainer = true, Width = 1000, Height = 700 };
            ToolStripMenuItem menu = new ToolStripMenuItem("Menu");
            foreach (DataRow row in agent.ConfigManager.GetConfigTable("menu").Rows)
            {
                DataRow item = row;
                menu.DropDownItems.Add((string)item["text"], null, (s, e) => Open(agent, main, item));
            }
            menu.DropDownItems.Add("Service Agent", null, (s, e) => agent.ShowProperties());
            MenuStrip strip = new MenuStrip();
            strip.Items.Add(menu);
            main.MainMenuStrip = strip;
            main.Controls.Add(strip);
            return main;
        }

        private static void Open(ServiceAgent agent, Form main, DataRow item)
        {
            string drillCode = Convert.ToString(item["drillcode"]);
            FrmBaseForm form = drillCode != ""
                ? new FrmHyperdrill { DrillCode = drillCode, UserAccessRight = Convert.ToInt32(item["rights"]) }
                : (FrmBaseForm)Activator.CreateInstance(Type.GetType((string)item["form"], true));
            form.ServiceAgent = agent;
            form.MdiParent = main;
            form.Show();
        }
    }
}
