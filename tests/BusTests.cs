/*
 * Tests of the bus set. They cover e-mail settings saved through the settings windows and read
 * back after a restart, error mails sent to a local SMTP server, logging of missing SMTP settings,
 * and the sales route. Each test starts its own agent on a fresh settings copy.
 */
using System;
using System.Data;
using System.Linq;
using netDumbster.smtp;
using Welranor.DemoDSBusComSet;
using Welranor.DemoDSBusEmailServiceContract;
using Welranor.DemoServiceContracts;
using Welranor.Framework.BaseWinForm;
using Xunit;

namespace Welranor.Tests
{
    /// <summary>The bus set Welranor.DemoDSBusComSet: e-mail settings and sending, the service interceptor and the route.</summary>
    public class BusTests
    {
        private static void SaveEmailSettings(Framework.Agent.ServiceAgent agent, string host, string port)
        {
            agent.ConfigManager.GetConfigTable("EmailServiceProvider").Rows.Add("EmailSPC", host, port, "ops@example.test", "demo@example.test");
        }

        [Fact]
        public void EmailSettingsSavedInTheSmtpSetupSurviveARestart()
        {
            var agent = Agents.Start();
            agent.ShowProperties();
            var settings = Ui.Open<FrmServiceAgent>();
            // Index 3 is the fourth container in the order the shipped settings list them, which
            // this test takes to be the e-mail container.
            Ui.Find<System.Windows.Forms.ListBox>(settings, "LstContainers").SelectedIndex = 3;
            Ui.Click(settings, "ButProperties");
            var email = Ui.Open<FrmEmail>();
            Ui.Type(email, "TxbHost", "127.0.0.1");
            Ui.Type(email, "TxbPort", "2525");
            Ui.Type(email, "TxbTo", "ops@example.test");
            Ui.Type(email, "TxbFrom", "demo@example.test");
            Ui.Click(email, "ButSave");
            settings.Close();
            // Closing the settings window is expected to also close the e-mail window it opened.
            Assert.True(email.IsDisposed);

            // The restart reuses the first agent's folder, so only what ButSave wrote to disk is
            // seen here.
            var restarted = Agents.Start(folder: agent.ConfigPath);
            DataRow row = restarted.ConfigManager.GetConfigRows("EmailServiceProvider", "EmailSPC", null, null).Single();
            Assert.Equal(new object[] { "127.0.0.1", "2525", "ops@example.test", "demo@example.test" }, new[] { row["host"], row["port"], row["to"], row["from"] });
            restarted.ShowProperties();
            var reopened = Ui.Open<FrmServiceAgent>();
            Ui.Find<System.Windows.Forms.ListBox>(reopened, "LstContainers").SelectedIndex = 3;
            Ui.Click(reopened, "ButProperties");
            Assert.Equal("127.0.0.1", Ui.Find<System.Windows.Forms.TextBox>(Ui.Open<FrmEmail>(), "TxbHost").Text);
        }

        [Fact]
        public void AFailedCallMailsTheErrorOnlyUnderTheContractTermWhileTheEmailContainerRuns()
        {
            using (var smtp = SimpleSmtpServer.Start())
            {
                var agent = Agents.Start();
                SaveEmailSettings(agent, "127.0.0.1", smtp.Configuration.Port.ToString());
                var customers = Agents.Service<ICustomers>(agent, "DemoCustomerServiceId");
                Assert.Throws<IndexOutOfRangeException>(() => customers.GetCustomerCompanyName("NONE"));
                SmtpMessage mail = smtp.ReceivedEmail.Single();
                Assert.Equal("demo@example.test", mail.FromAddress.Address);
                Assert.Equal("ops@example.test", mail.ToAddresses.Single().Address);
                Assert.Equal("System Error Notification", mail.Headers["Subject"]);
                Assert.Contains("IndexOutOfRangeException", mail.MessageParts[0].BodyData);

                agent.Stop();
                Assert.Throws<IndexOutOfRangeException>(() => customers.GetCustomerCompanyName("NONE"));
                Assert.Equal(1, smtp.ReceivedEmailCount);

                agent.ConfigManager.GetConfigTable("contractterms").Select("contract='Welranor.DemoServiceContracts.ICustomers'")[0].Delete();
                Assert.Throws<IndexOutOfRangeException>(() => customers.GetCustomerCompanyName("NONE"));
                Assert.Equal(1, smtp.ReceivedEmailCount);
                Assert.DoesNotContain("MethodName:GetCustomerCompanyName", Agents.Log(agent));
            }
        }

        [Theory]
        [InlineData(null, "Smtp not defined")]
        [InlineData("", "Smtp [host] not defined")]
        [InlineData("2525", "Smtp [to] not defined")]
        public void AMissingEmailSettingIsLoggedAndNothingIsSent(string port, string logged)
        {
            using (var smtp = SimpleSmtpServer.Start())
            {
                var agent = Agents.Start();
                if (port == "") SaveEmailSettings(agent, "", "25");
                if (port == "2525") agent.ConfigManager.GetConfigTable("EmailServiceProvider").Rows.Add("EmailSPC", "127.0.0.1", smtp.Configuration.Port.ToString(), "", "demo@example.test");
                ((IEmail)agent.GetServiceContainerService("EmailSPC", null, "SMTP")).SendMail("subject", "message");
                Assert.Contains(logged, Agents.Log(agent));
                Assert.Equal(0, smtp.ReceivedEmailCount);
            }
        }

        [Fact]
        public void OnlyWelranorMethodsAreRoutedToTheSecondConnectionPlan()
        {
            var route = new SalesCustomRoute();
            Assert.Equal("CONNPLAN1", route.ProvideCustomRoute("CONNPLAN0", "Welranor.DemoServiceContracts.ISales.GetAllOrders", null));
            Assert.Equal("CONNPLAN0", route.ProvideCustomRoute("CONNPLAN0", "HelloWorldContract.IHelloWorld.Greeting", null));
            Assert.Equal("CONNPLAN0", route.ProvideCustomRoute("CONNPLAN0", "welranor.DemoServiceContracts.ISales.GetAllOrders", null));
        }
    }
}
