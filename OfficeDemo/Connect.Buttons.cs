/*
 * Puts four buttons (Service Agent, Login, Logout and Product) on the command bar held in
 * CmbWelranor, and keeps each button in its own field. CmbWelranor must be set before any Create
 * method runs, because every button is added to that bar's controls.
 */
using Office = Microsoft.Office.Core;

namespace OfficeDemo
{
    public partial class Connect
    {
        #region Command bar buttons
        private Office.CommandBarButton CreateButton(string caption, Office._CommandBarButtonEvents_ClickEventHandler click)
        {
            // Temporary is true, so in Office the button is not kept once the application closes.
            Office.CommandBarButton button = (Office.CommandBarButton)CmbWelranor.Controls.Add(Office.MsoControlType.msoControlButton, missing, missing, missing, true);
            button.Caption = caption;
            button.Click += click;
            return button;
        }

        private void CreateServiceAgentButton()
        {
            CbbServiceAgent = CreateButton("Service Agent", new Office._CommandBarButtonEvents_ClickEventHandler(CbbServiceAgent_Click));
        }

        private void CreateLoginButton()
        {
            CbbLogin = CreateButton("Login", new Office._CommandBarButtonEvents_ClickEventHandler(CbbLogin_Click));
        }

        private void CreateLogoutButton()
        {
            CbbLogout = CreateButton("Logout", new Office._CommandBarButtonEvents_ClickEventHandler(CbbLogout_Click));
        }

        private void CreateProductButton()
        {
            CbbProduct = CreateButton("Product", new Office._CommandBarButtonEvents_ClickEventHandler(CbbProduct_Click));
        }
        #endregion
    }
}
