// Stand-in of Excel for the add-in OfficeDemo: the add-in interface, command bars with buttons, and one
// sheet of cells. Excel itself is not rebuilt; Program.cs beside this file plays its window.
using System;
using System.Collections.Generic;

namespace Extensibility
{
    /// <summary>
    /// Only two connect modes, unlike the Extensibility library, which also has modes such as
    /// ext_cm_External and ext_cm_CommandLine.
    /// </summary>
    public enum ext_ConnectMode { ext_cm_AfterStartup, ext_cm_Startup }

    public enum ext_DisconnectMode { ext_dm_HostShutdown, ext_dm_UserClosed }

    public interface IDTExtensibility2
    {
        void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom);
        void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom);
        void OnAddInsUpdate(ref Array custom);
        void OnStartupComplete(ref Array custom);
        void OnBeginShutdown(ref Array custom);
    }
}

namespace Microsoft.Office.Core
{
    public enum MsoBarPosition { msoBarLeft, msoBarTop, msoBarRight, msoBarBottom }

    public enum MsoControlType { msoControlButton = 1 }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars : List<CommandBar>
    {
        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            CommandBar bar = new CommandBar { Name = (string)Name };
            base.Add(bar);
            return bar;
        }
    }

    public class CommandBar
    {
        public string Name { get; set; }
        public bool Visible { get; set; }
        public CommandBarControls Controls { get; } = new CommandBarControls();
    }

    public class CommandBarControls : List<CommandBarButton>
    {
        /// <summary>
        /// Every argument is ignored here and a plain button is appended at the end, unlike Office,
        /// where Type chooses the kind of control and Before sets its position.
        /// </summary>
        public CommandBarButton Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            CommandBarButton button = new CommandBarButton();
            base.Add(button);
            return button;
        }
    }

    public class CommandBarButton
    {
        public string Caption { get; set; }
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        /// <summary>What Excel does when the button is pressed: what the add-in throws is reported and Excel keeps running.</summary>
        public void Execute()
        {
            bool cancelDefault = false;
            try
            {
                Click?.Invoke(this, ref cancelDefault);
            }
            catch (Exception error)
            {
                Console.WriteLine(error);
            }
        }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Microsoft.Office.Core.CommandBars CommandBars { get; } = new Microsoft.Office.Core.CommandBars();
        public Range Cells => new Range(this, 0, 0);

        /// <summary>The sheet: cell values by (row, column), both from 1.</summary>
        public Dictionary<Tuple<int, int>, object> Sheet { get; } = new Dictionary<Tuple<int, int>, object>();
        public event Action<int, int, object> CellChanged;

        internal void SetCell(int row, int column, object value)
        {
            Sheet[Tuple.Create(row, column)] = value;
            CellChanged?.Invoke(row, column, value);
        }
    }

    public class Range
    {
        private readonly Application application;
        private readonly int row;
        private readonly int column;

        internal Range(Application application, int row, int column)
        {
            this.application = application;
            this.row = row;
            this.column = column;
        }

        public object this[object row, object column] => new Range(application, Convert.ToInt32(row), Convert.ToInt32(column));

        public object Value2
        {
            get { object value; application.Sheet.TryGetValue(Tuple.Create(row, column), out value); return value; }
            set { application.SetCell(row, column, value); }
        }
    }
}
