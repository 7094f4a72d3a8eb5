namespace HelloWorldGUI
{
    partial class FrmHelloWorld
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button ButPressMe;
    }
}
