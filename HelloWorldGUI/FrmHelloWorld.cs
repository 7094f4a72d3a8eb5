/*
 * Shows a one-button form whose click looks up a greeting service through the framework's service
 * agent and displays the greeting it returns in a message box. The service is looked up again on
 * every click rather than kept between clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Welranor.Framework.BaseWinForm;

using HelloWorldContract;

namespace HelloWorldGUI
{
    public partial class FrmHelloWorld : FrmBaseForm
    {

        #region Constructors

        public FrmHelloWorld()
        {
            // The designer setup below never creates a component container, so this stays null and
            // Dispose skips it.
            components = null;

            InitializeComponent();
        }

        #endregion

        #region Private and Protected Methods

        private void ButPressMe_Click(object sender, EventArgs e)
        {
            // Failures from the lookup or the remote call are not caught here and propagate out of
            // the click handler.
            MessageBox.Show(GetHelloWorldService().Greeting());
        }

        private IHelloWorld GetHelloWorldService()
        {
            // Container name and service id come from framework settings, so the target service
            // changes without rebuilding.
            string containerName = ServiceAgent.GetServiceAgentData("HelloWorldSCContainer");
            string serviceId = ServiceAgent.GetServiceAgentData("HelloWorldServiceId");

            // A wrong runtime type throws InvalidCastException here.
            return (IHelloWorld)ServiceAgent.GetServiceContainerService(
                containerName,
                serviceId,
                "RemoteServiceConsumer");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always call the base, even when not disposing, so the form releases its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the button is configured and added, then resumed without
        /// forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButPressMe = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.ButPressMe.Location = new System.Drawing.Point(65, 45);
            this.ButPressMe.Name = "ButPressMe";
            this.ButPressMe.Size = new System.Drawing.Size(75, 23);
            this.ButPressMe.TabIndex = 0;
            this.ButPressMe.Text = "Press Me";
            this.ButPressMe.UseVisualStyleBackColor = true;
            this.ButPressMe.Click += new System.EventHandler(this.ButPressMe_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(202, 122);
            this.Controls.Add(this.ButPressMe);
            this.Name = "FrmHelloWorld";
            this.Text = "Hello World";
            this.ResumeLayout(false);
        }

        #endregion

    }
}
