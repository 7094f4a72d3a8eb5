/*
 * Loads the OfficeDemo add-in into a window built around a spreadsheet application object and
 * presses the items of its toolbar strip one by one, checking what each press changes. After each
 * press the add-in's private static serviceAgent field is read by reflection, so login and logout
 * show as that agent offering a mail service or no longer offering it. Product is pressed twice:
 * before login it writes nothing to the console or the sheet, and after login it fills the sheet
 * with a header row and product rows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Welranor.Framework.Agent;
using Welranor.Framework.BaseWinForm;
using Xunit;

namespace Welranor.Tests
{
    /// <summary>The add-in OfficeDemo in the Excel stand-in, its buttons pressed on the bar as a user would.</summary>
    public class OfficeTests
    {
        [Fact]
        public void TheBarShowsTheSettingsLogsInFillsTheProductsAndLogsOutAndInAgain()
        {
            var excel = new Microsoft.Office.Interop.Excel.Application();
            Form window = ExcelStandIn.Program.CreateWindow(excel, ExcelStandIn.Program.LoadAddIn("OfficeDemo.Connect"));
            window.Show();
            var bar = excel.CommandBars.Single(b => b.Name == "Jalbera");
            Assert.True(bar.Visible);
            ToolStrip strip = window.Controls.OfType<ToolStrip>().Single();
            Assert.Equal(new[] { "Service Agent", "Login", "Logout", "Product" }, strip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            // Messages are pumped after each press so work started by the click finishes before
            // the checks.
            Action<string> press = caption => { strip.Items.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick(); Ui.Pump(); };
            // The field is read again on every call instead of once, so each check sees its value
            // at that moment.
            Func<ServiceAgent> agent = () => (ServiceAgent)typeof(OfficeDemo.Connect).GetField("serviceAgent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

            var console = new System.IO.StringWriter();
            System.IO.TextWriter output = Console.Out;
            // Console output is captured only around this press and restored at once, so the empty
            // result shows the press before login printed nothing.
            Console.SetOut(console);
            press("Product");
            Console.SetOut(output);
            Assert.Equal("", console.ToString());
            Assert.Null(((Microsoft.Office.Interop.Excel.Range)excel.Cells[1, 1]).Value2);

            press("Service Agent");
            Assert.Contains("OfficeServiceAgent", Ui.Open<FrmServiceAgent>().Controls.OfType<Label>().Single().Text);

            press("Login");
            Assert.NotNull(agent().GetServiceContainerService("EmailSPC", null, "SMTP"));

            press("Product");
            Assert.Equal("ProductID", ((Microsoft.Office.Interop.Excel.Range)excel.Cells[1, 1]).Value2);
            Assert.Equal("Chai", ((Microsoft.Office.Interop.Excel.Range)excel.Cells[2, 2]).Value2);
            Assert.Equal(18m, ((Microsoft.Office.Interop.Excel.Range)excel.Cells[2, 6]).Value2);

            press("Logout");
            Assert.Null(agent().GetServiceContainerService("EmailSPC", null, "SMTP"));
            press("Login");
            Assert.NotNull(agent().GetServiceContainerService("EmailSPC", null, "SMTP"));
            window.Close();
        }
    }
}
