/*
 * Starts an agent under a given name, opens the hello-world window from the shell's first menu as
 * an MDI child, and expects its button's message box to greet with that name.
 */
using System.Linq;
using System.Windows.Forms;
using HelloWorldGUI;
using Xunit;

namespace Welranor.Tests
{
    public class HelloWorldTests
    {
        [Fact]
        public void TheShellMenuOpensHelloWorldWhoseButtonGreetsFromTheAgent()
        {
            var agent = Agents.Start("Agent42");
            Form main = WelranorShell.Program.CreateMainForm(agent);
            main.Show();
            var menu = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Hello World").PerformClick();
            var hello = Ui.Open<FrmHelloWorld>();
            Assert.Same(main, hello.MdiParent);
            Assert.Equal("Hello From Agent42", Ui.Click(hello, "ButPressMe"));
            main.Close();
        }
    }
}
