using System;
using Office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Extensibility;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OfficeDemo
{
    /// <summary>
    /// Office demo tool
    /// </summary>
    [GuidAttribute("37FA6AC9-4C1D-4C53-9FB3-9E7AA12FAE52"), ProgId("OfficeDemo.Connect")]
    public partial class Connect : IDTExtensibility2
    {
        /// <summary>
        /// constructor
        /// </summary>
        public Connect()
        {
        }

        /// <summary>
        /// Implements the OnConnection method of the IDTExtensibility2 interface.
        /// Receives notification that the Add-in is being loaded.
        /// </summary>
        /// <param term='application'>Root object of the Excel application.</param>
        /// <param term='connectMode'>Describes how the Add-in is being loaded.</param>
        /// <param term='addInInst'>Object representing this Add-in.</param>
        /// <param term='custom'>Not used.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnConnection(object application, Extensibility.ext_ConnectMode connectMode, object addInInst, ref System.Array custom)
        {
            applicationObject = application;
            addInInstance = addInInst;
            // Kept as a typed reference so the command bar and cell writes can go through it.
            excelApp = (Excel.Application)application;
        }

        /// <summary>
        /// Implements the OnDisconnection method of the IDTExtensibility2 interface.
        /// Receives notification that the Add-in is being unloaded.
        /// </summary>
        /// <param term='disconnectMode'>Describes how the Add-in is being unloaded.</param>
        /// <param term='custom'>Not used.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnDisconnection(Extensibility.ext_DisconnectMode disconnectMode, ref System.Array custom)
        {
        }

        /// <summary>
        /// Implements the OnAddInsUpdate method of the IDTExtensibility2 interface.
        /// Receives notification that the collection of Add-ins has changed.
        /// </summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnAddInsUpdate(ref System.Array custom)
        {
        }

        /// <summary>
        /// Implements the OnStartupComplete method of the IDTExtensibility2 interface.
        /// Receives notification that the host application has completed loading.
        /// </summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnStartupComplete(ref System.Array custom)
        {
            // The bar must exist before the buttons are added to it, and it is shown only once all
            // four are in place.
            CmbWelranor = CreateCommandBar();
            CreateServiceAgentButton();
            CreateLoginButton();
            CreateLogoutButton();
            CreateProductButton();

            CmbWelranor.Visible = true;
        }

        /// <summary>
        /// Implements the OnBeginShutdown method of the IDTExtensibility2 interface.
        /// Receives notification that the host application is being unloaded.
        /// </summary>
        /// <param term='custom'>Array of parameters that are host application specific.</param>
        /// <seealso class='IDTExtensibility2' />
        public void OnBeginShutdown(ref System.Array custom)
        {
        }

        #region Commands
        private Office.CommandBar CreateCommandBar()
        {
            // The final true makes the bar temporary, so Excel drops it on exit and it is built
            // again on each startup; missing leaves the menu bar argument at its default.
            return excelApp.CommandBars.Add("Jalbera", Office.MsoBarPosition.msoBarTop, missing, true);
        }

        private Office.CommandBar CmbWelranor = null;

        // service agent
        private Office.CommandBarButton CbbServiceAgent = null;

        private void CbbServiceAgent_Click(Microsoft.Office.Core.CommandBarButton barButton, ref bool cancelDefault)
        {
            ShowServiceAgent();
        }

        // login
        private Office.CommandBarButton CbbLogin = null;
        private void CbbLogin_Click(Microsoft.Office.Core.CommandBarButton barButton, ref bool cancelDefault)
        {
            ProcessLogin();
        }

        // logout
        private Office.CommandBarButton CbbLogout = null;
        private void CbbLogout_Click(Microsoft.Office.Core.CommandBarButton barButton, ref bool cancelDefault)
        {
            ProcessLogout();
        }

        // product
        private Office.CommandBarButton CbbProduct = null;
        private void CbbProduct_Click(Microsoft.Office.Core.CommandBarButton barButton, ref bool cancelDefault)
        {
            ProcessProduct();
        }
        #endregion

        #region Logic
        private void StartServiceAgent(bool start)
        {
            // The agent is created and initialized only once; each call with start set starts it,
            // also after the settings were shown or after a logout.
            if (serviceAgent == null)
            {
                serviceAgent = new Welranor.Framework.Agent.ServiceAgent();
                // The agent reads its configuration from the folder that holds this assembly.
                serviceAgent.ConfigPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                serviceAgent.Name = "OfficeServiceAgent";
                serviceAgent.ApplicationId = "OfficeAutomation";
                serviceAgent.ModuleId = "OfficeDemo";

                serviceAgent.Initialize();
            }

            // Showing the settings initializes the agent without starting it.
            if (start) { serviceAgent.Start(); }
        }

        private void ShowServiceAgent()
        {
            StartServiceAgent(false);
            serviceAgent.ShowProperties();
        }

        private void ProcessLogin()
        {
            StartServiceAgent(true);
        }

        private void ProcessLogout()
        {
            // Logging out before any agent exists does nothing, and the agent is kept after Stop
            // for a later login to start again.
            if (serviceAgent != null)
            {
                serviceAgent.Stop();
            }
        }

        /// <summary>
        /// Needs serviceAgent set by a login or by showing its settings; before either it does
        /// nothing.
        /// </summary>
        private void ProcessProduct()
        {
            if (serviceAgent == null) { return; }
            string scContainerId = serviceAgent.GetServiceAgentData("DemoSCContainer");
            string productServiceId = serviceAgent.GetServiceAgentData("DemoProductServiceId");
            Welranor.DemoServiceContracts.IProducts products = (Welranor.DemoServiceContracts.IProducts)
                serviceAgent.GetServiceContainerService(scContainerId, productServiceId, "RemoteServiceConsumer");
            System.Data.DataSet productSet = products.GetAllProducts(null);
            int i = 1;
            // Row 1 takes one caption per column, written left to right from Excel column 1,
            // because worksheet cells are 1-based.
            foreach (System.Data.DataColumn dataColumn in productSet.Tables["products"].Columns)
            {
                ((Excel.Range)excelApp.Cells[1, i]).Value2 = dataColumn.Caption;
                i = i + 1;
            }

            // fill data
            int rowIndex;
            int colCount;
            // Data starts on row 2, below the caption row; a table with 5 rows fills rows 2 to 6.
            rowIndex = 2;
            colCount = productSet.Tables["products"].Columns.Count;
            // Cells are written one by one and only overwritten, so rows left over from an earlier
            // and longer load stay on the sheet.
            foreach (System.Data.DataRow dataRow in productSet.Tables["products"].Rows)
            {
                // Excel columns run from 1 to colCount while DataRow items run from 0, hence index
                // - 1; with 3 columns, cells 1..3 take items 0..2.
                for (int index = 1; index < colCount + 1; index++)
                {
                    ((Excel.Range)excelApp.Cells[rowIndex, index]).Value2 = dataRow[index - 1];
                }

                rowIndex = rowIndex + 1;
            }
            
        }
        #endregion

        #region Implicit members
        private object applicationObject;
        private object addInInstance;
        /// <summary>
        /// Passed for optional COM arguments that are left at their defaults.
        /// </summary>
        private object missing = System.Reflection.Missing.Value;
        #endregion

        #region Variables
        /// <summary>
        /// Static fields, so every instance of this add-in shares the same Excel application and
        /// agent.
        /// </summary>
        private static Microsoft.Office.Interop.Excel.Application excelApp = null;
        private static global::Welranor.Framework.Agent.ServiceAgent serviceAgent = null;
        #endregion
    }
}
