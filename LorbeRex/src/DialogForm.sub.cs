/*
 * Builds the diagnosis and scope tab pages of the dialog form. Each init method first checks its
 * startup parameter. If the page is disabled, it returns true without creating a control.
 * Otherwise it creates the control, adds it to its tab page, sets its layout, subscribes this
 * form's handlers to its device and axis change events, and gives it the form's ConnectClass. Any
 * exception is caught and reported only as a false return value. The caller gets no exception
 * details.
 */
using System.Windows.Forms;
using Diagnosis;
using Scope;
using LibSMXReport;

using System.Drawing;

namespace LorbeRex
{
    /// <summary>
    /// Controls the Dialog-Form
    /// </summary>
    public partial class DialogForm : Form
    {
        #region Inits

        /// <summary>
        /// Initialise the Diagnosis Tabpage
        /// </summary>
        public bool InitDiagnosisControl()
        {
            // A disabled page still counts as success, so callers cannot tell it apart from a
            // built page; DiagnosisControl stays unassigned in that case.
            if (this.MyParentClass.StartupParameter.DisableDiagnosis) return true;

            try
            {
                // The encoder-disable startup flag is passed into the control's constructor, so it
                // cannot be changed after construction here.
                this.DiagnosisControl = new DiagnosisControl(MyParentClass.StartupParameter.DisableDiagnosisEncoders);
                this.DiagtabPage.Controls.Add(this.DiagnosisControl);
                this.DiagnosisControl.CurrentAxis = 1;
                this.DiagnosisControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this.DiagnosisControl.LanguageID = 0;
                this.DiagnosisControl.Location = new System.Drawing.Point(3, 3);
                this.DiagnosisControl.Name = "DiagnosisControl";
                this.DiagnosisControl.Size = new System.Drawing.Size(1022, 517);
                this.DiagnosisControl.OnDeviceChange += new Diagnosis.DiagnosisControl.DeviceEventHandler(this.DiagnosisControl_OnDeviceChange);
                this.DiagnosisControl.OnAxisChange += new Diagnosis.DiagnosisControl.AxisEventHandler(this.DiagnosisControl_OnAxisChange);
                this.DiagnosisControl.TabIndex = 0;
                // The shared connection is handed over after the event handlers are attached.
                this.DiagnosisControl.SetConnection = this.ConnectClass;

                // Function block activation, the block listener and registration in the parent's
                // DiagControls list apply only when the form is shown for a device.
                if (Config.FormCase == Config.ShowingCase.Device)
                {
                    if (MyParentClass.ActiveFunctionBlock) this.DiagnosisControl.ActivateFunctionBlock();
                    // The listener is attached only if the parent actually has a block event
                    // handler.
                    if (MyParentClass.BlockEventHandler != null) this.DiagnosisControl.BlockValueAddListener(MyParentClass.BlockEventHandler);

                    this.MyParentClass.DiagControls.Add(this.DiagnosisControl);

                }

                // Set LogBook is in a CL150 and activate LogBook

                if (MyParentClass.Device_Type == ConnectionClassLibrary.ConnectionConfig.Connected_Device_Type.SCP)
                {
                    // An SCP device type enables both the logbook and the FBus features.
                    this.DiagnosisControl.ActivateLogBook();
                    this.DiagnosisControl.ActivateFBus();
                }

                return true;
            }
            catch
            {
                // If a step after the Controls.Add call throws, the control remains on the tab
                // page, even though the method returns false.
                return false;
            }
        }

        /// <summary>
        /// Initialise the Scope Tabpage
        /// </summary>
        public bool initScopeControl(bool InAnalogFunctions = true)
        {
            // This follows the same disable check as the diagnosis page, returning true without
            // building anything.
            if (this.MyParentClass.StartupParameter.DisableScope) return true;

            try
            {
                // InAnalogFunctions defaults to true and is passed to the constructor.
                this.ScopeControl = new ScopeControl(InAnalogFunctions);
                this.ScopetabPage.Controls.Add(this.ScopeControl);
                this.ScopeControl.CurrentAccessID = 1;
                this.ScopeControl.CurrentAxis = 1;
                // Scope's ScopeType has no Configuration; Scope's own ScopeForm starts with eSpeedEncoder, the
                // schema its setter also falls back to.
                this.ScopeControl.CurrentSchema = ScopeControl.ScopeType.eSpeedEncoder;
                this.ScopeControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this.ScopeControl.LanguageID = 0;
                this.ScopeControl.Location = new System.Drawing.Point(0, 0);
                this.ScopeControl.Name = "ScopeControl";
                this.ScopeControl.Size = new System.Drawing.Size(1028, 523);
                this.ScopeControl.SplitterDistance = 291;
                this.ScopeControl.TabIndex = 0;

                // The scope control also reports access ID changes, so it gets three handlers
                // instead of two.
                this.ScopeControl.OnDeviceChange += new Scope.ScopeControl.DeviceEventHandler(this.ScopeControl_OnDeviceChange);
                this.ScopeControl.OnAxisChange += new Scope.ScopeControl.AxisEventHandler(this.ScopeControl_OnAxisChange);
                this.ScopeControl.OnAccessIDChange += new Scope.ScopeControl.AccessIDEventHandler(this.ScopeControl_OnAccessIDChange);

                this.ScopeControl.SetConnection = this.ConnectClass;

                return true;
            }
            catch
            {
                // As with the diagnosis page, a partly configured control may stay on the scope
                // tab page.
                return false;
            }
        }

        #endregion
    }
}
