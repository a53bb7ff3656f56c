/*
 * Declares the state of a Windows Forms user control that shows several PlotLab scopes alongside
 * cursor and output grids, device, ID and schema selectors, buttons and a status timer. It also
 * holds capture bookkeeping: a flag, a first-capture marker, chronometer and time-point values and
 * the current X range. Dispose releases the components container before the base control.
 */
using System.ComponentModel;
using System.Threading;
using System.Timers;
using System.Xml.XPath;

using System.Windows.Forms;

using Mitov;
using Mitov.PlotLab;
using Mitov.TimingLab;

using ConnectionClassLibrary;

using Scope.Properties;

namespace Scope
{
    public partial class ScopeControl : UserControl 
    {
        private const int MinimumYValue = 100;
        private const string ScopeXMLHeader = "Scope";
        private const int MinXDistance = 1000;
        private const int XDistanceMin = 32;

        /// <summary>
        /// Container for components that need disposal; Dispose releases it only when it is
        /// non-null.
        /// </summary>
        private IContainer components;
        private Label Schemlabel;
        public ComboBox IDcomboBox;
        private Label IDlabel;
        public ComboBox SchemacomboBox;
        private Button SSbutton;
        private Label Debuglabel;
        private Label Desclabel;
        private SplitContainer ScopessplitContainer;
        private Button Pausebutton;
        private System.Windows.Forms.Timer Statustimer;
        private Panel Temppanel;
        private Mitov.PlotLab.Scope MitovScope;
        private Mitov.PlotLab.Scope Outputsscope;
        private Button Resetbutton;
        private SplitContainer MainsplitContainer;
        private Mitov.PlotLab.Scope Fullscope;
        private SplitContainer RightPanelsplitContainer;
        private ClockGen DeviceClockGen;
        protected DataGridView CursordataGridView;
        private ContextMenuStrip CursorcontextMenuStrip;
        private ToolStripMenuItem goToolStripMenuItem;
        private ToolStripMenuItem stayInViewToolStripMenuItem;
        private ToolStripMenuItem stayInTimeToolStripMenuItem;
        private ToolStripMenuItem removeToolStripMenuItem;
        private ToolStripMenuItem removeAllToolStripMenuItem;
        private PictureBox MinimizepictureBox;
        private VScrollBar YAxisPanvScrollBar;
        protected DataGridView OutputsdataGridView;
        private VScrollBar YAxisZoomvScrollBar;
        public ComboBox DevicecomboBox;
        private Label Devicelabel;
        private Button Importbutton;
        private Button Exportbutton;
        private Button Loadbutton;
        private Button Savebutton;

        private AxisEventHandler AxisChangedHandler;
        private DeviceEventHandler DeviceChangedHandler;
        private AccessIDEventHandler AccessIDChangedHandler;

        private int CLanguageID;

        bool Capturing = false;
        private bool OnDisableCursorInsert;
        private ScopeCursor OnFullScope_CurrentSelectedCursor;
        private ScopeCursor OnMainScope_CurrentSelectedCursor;
        /// <summary>
        /// Public with a default of 32, so outside code can change this limit after construction.
        /// </summary>
        public int MaxAxis = 32;
        /// <summary>
        /// Public with a default of 32, like MaxAxis, and changeable by outside code.
        /// </summary>
        public int MaxAccessID = 32;
        byte CurrentDeviceIDValue = 0;
        public IDCase CurrentIDCase;

        public int Statustrigger;

        public short CurrentOutputs;

        public long Chronometer;
        public long RecordedMS = 0;
        long TimePoint;
        /// <summary>
        /// Starts true so code can tell the first capture apart from later ones.
        /// </summary>
        bool FirstCapture = true;
        private bool SetScopePropertiesExecute;

        public ConnectClass ConnectClass;

        /// <summary>
        /// Starts at XDistanceMin, which is 32.
        /// </summary>
        int XDistance = XDistanceMin;
        private double CurrentXMin;
        private double CurrentXMax;
        private bool IsPressed;

        /// <summary>
        /// When disposing is false, the call comes from finalization, so the managed container is
        /// left alone. The base call runs in both cases so the control's own resources are
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both conditions must hold, so a null container is simply skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
