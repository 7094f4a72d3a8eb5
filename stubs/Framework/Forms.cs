// Stand-in of the service framework's window classes (Welranor.Framework.BaseWinForm).
using System.Windows.Forms;
using Welranor.Framework.ServiceContainer;

namespace Welranor.Framework.BaseWinForm
{
    public class FrmBaseForm : Form
    {
        public Agent.ServiceAgent ServiceAgent { get; set; }
        public string ContainerId { get; set; }
    }

    /// <summary>Rights of a user on a browse: which explorer bar buttons it shows.</summary>
    public static class AccessRight
    {
        public const int Add = 1;
        public const int Update = 2;
        public const int Delete = 4;
        public const int Ok = 8;
    }

    /// <summary>The agent's settings: its names, its data, and the properties of each container.</summary>
    public class FrmServiceAgent : Form
    {
        public FrmServiceAgent(Agent.ServiceAgent agent)
        {
            Text = "Service Agent";
            Width = 520;
            Height = 420;
            ListBox containers = new ListBox { Dock = DockStyle.Bottom, Height = 110, DisplayMember = "Id", Name = "LstContainers" };
            foreach (BaseServiceContainer container in agent.Containers) containers.Items.Add(container);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            Button properties = new Button { Text = "Properties", Name = "ButProperties" };
            properties.Click += (s, e) => ((BaseServiceContainer)containers.SelectedItem)?.ShowProperties();
            Button save = new Button { Text = "Save", Name = "ButSave" };
            save.Click += (s, e) => agent.ConfigManager.SaveConfig();
            buttons.Controls.AddRange(new Control[] { properties, save });
            Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = agent.ConfigManager.GetConfigTable("agentdata") });
            Controls.Add(containers);
            Controls.Add(buttons);
            Controls.Add(new Label { Dock = DockStyle.Top, Text = "Name: " + agent.Name + "   Application: " + agent.ApplicationId + "   Module: " + agent.ModuleId });
        }
    }
}
