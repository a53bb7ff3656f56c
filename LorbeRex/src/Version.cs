/*
 * Shows a fixed dialog that lists program components and their version strings in a two-column
 * grid that cannot be edited or selected. The constructor only builds the controls, so the grid
 * stays empty until the caller runs Setting. Setting clears the rows first, so calling it again
 * replaces the list instead of adding to it. The dialog closes with DialogResult OK through the Ok
 * button, which is also the AcceptButton, or through Return or Escape.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LorbeRex
{
    //! @brief Version form shows all program versions.
    public class Version : Form
    {
        private System.Windows.Forms.Button Okbutton;
        private System.Windows.Forms.DataGridView VersiondataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComponentdataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn VersiondataGridViewTextBoxColumn;

        //! @brief Required designer variable.
        private System.ComponentModel.IContainer components = null;

        //! @brief Initializes a new instance of the Version class.
        //! @return void
        public Version()
        {
            InitializeComponent();
        }

        //! @brief Clean up any resources being used.
        //! @param disposing True if managed resources should be disposed.
        //! @return void
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //! @brief Required method for designer support.
        //! @return void
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Okbutton = new System.Windows.Forms.Button();
            this.VersiondataGridView = new System.Windows.Forms.DataGridView();
            this.ComponentdataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VersiondataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.VersiondataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // Okbutton
            // 
            this.Okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Okbutton.Location = new System.Drawing.Point(128, 222);
            this.Okbutton.Margin = new System.Windows.Forms.Padding(2);
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.Size = new System.Drawing.Size(68, 25);
            this.Okbutton.TabIndex = 3;
            this.Okbutton.Text = "Ok";
            this.Okbutton.UseVisualStyleBackColor = true;
            // 
            // VersiondataGridView
            // 
            this.VersiondataGridView.AllowUserToAddRows = false;
            this.VersiondataGridView.AllowUserToDeleteRows = false;
            this.VersiondataGridView.AllowUserToResizeColumns = false;
            this.VersiondataGridView.AllowUserToResizeRows = false;
            this.VersiondataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.VersiondataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.VersiondataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.VersiondataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ComponentdataGridViewTextBoxColumn,
            this.VersiondataGridViewTextBoxColumn});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.VersiondataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.VersiondataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.VersiondataGridView.Enabled = false;
            this.VersiondataGridView.Location = new System.Drawing.Point(11, 11);
            this.VersiondataGridView.Margin = new System.Windows.Forms.Padding(2);
            this.VersiondataGridView.Name = "VersiondataGridView";
            this.VersiondataGridView.ReadOnly = true;
            this.VersiondataGridView.RowHeadersVisible = false;
            this.VersiondataGridView.RowTemplate.Height = 20;
            this.VersiondataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.VersiondataGridView.ShowEditingIcon = false;
            this.VersiondataGridView.Size = new System.Drawing.Size(302, 201);
            this.VersiondataGridView.TabIndex = 5;
            // 
            // ComponentdataGridViewTextBoxColumn
            // 
            this.ComponentdataGridViewTextBoxColumn.HeaderText = "Component";
            this.ComponentdataGridViewTextBoxColumn.Name = "ComponentdataGridViewTextBoxColumn";
            this.ComponentdataGridViewTextBoxColumn.ReadOnly = true;
            this.ComponentdataGridViewTextBoxColumn.Width = 150;
            // 
            // VersiondataGridViewTextBoxColumn
            // 
            this.VersiondataGridViewTextBoxColumn.HeaderText = "Version";
            this.VersiondataGridViewTextBoxColumn.Name = "VersiondataGridViewTextBoxColumn";
            this.VersiondataGridViewTextBoxColumn.ReadOnly = true;
            this.VersiondataGridViewTextBoxColumn.Width = 150;
            // 
            // Version
            // 
            this.AcceptButton = this.Okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 254);
            this.ControlBox = false;
            this.Controls.Add(this.VersiondataGridView);
            this.Controls.Add(this.Okbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Version";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Version";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Version_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.VersiondataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        //! @brief Setup the class.
        //! @param MyParentClass The main class.
        //! @param ConnectClassGetVersion connect class version.
        //! @param XDVersion XD version.
        //! @return void
        public void Setting(Device MyParentClass,string ConnectClassGetVersion,string XDVersion)
        {
            // The column lookups use the Name values set in InitializeComponent, so renaming a
            // column there means changing these strings too.
            VersiondataGridView.Columns["ComponentdataGridViewTextBoxColumn"].HeaderText = FastTranslate.Translate("Component", MyParentClass.languageID);
            VersiondataGridView.Columns["VersiondataGridViewTextBoxColumn"].HeaderText = FastTranslate.Translate("Version", MyParentClass.languageID);
			
            // Clearing first keeps a repeated Setting call from listing every component twice.
            VersiondataGridView.Rows.Clear();

            string pgmname = "";
            // The first row's label depends on the mode; for ShowingCase.None, or any mode not
            // listed, the label stays empty.
            switch (Config.FormCase)
            {
                case Config.ShowingCase.Export: pgmname = FastTranslate.Translate("Parameter Export", MyParentClass.languageID);
                    break;
                case Config.ShowingCase.MIRENO: 
                    // A VendorID of 9 selects the alternative editor title; any other value gets
                    // the default title.
                    if (MyParentClass.VendorID == 9) pgmname = FastTranslate.Translate("Zallevia Parameter Editor For CMGA",MyParentClass.languageID);
                    else pgmname = FastTranslate.Translate("SafeMIRENO Parameter Editor",MyParentClass.languageID);
                    break;
                case Config.ShowingCase.Device: pgmname = FastTranslate.Translate("Device Interface", MyParentClass.languageID); break;
                case Config.ShowingCase.None: pgmname = ""; break;
            }
            VersiondataGridView.Rows.Add(pgmname, MyParentClass.GetProgramVersion());
            VersiondataGridView.Rows.Add(FastTranslate.Translate("XD Version", MyParentClass.languageID), XDVersion);

            VersiondataGridView.Rows.Add("ConnectionClassLibrary.dll", ConnectClassGetVersion);
            // Diagnosis and Scope versions are listed only in MIRENO mode or debug mode.
            if (Config.FormCase == Config.ShowingCase.MIRENO || Device.DebugMode)
            {
                VersiondataGridView.Rows.Add("Diagnosis.dll", Diagnosis.DiagnosisClass.GetVersion());
                VersiondataGridView.Rows.Add("Scope.dll", Scope.ScopeClass.GetVersion());
            }

            // This row appears only if the DLL sits next to the executable; its version is read
            // from the assembly name, which requires loading the file.
            if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\SimplePackage.dll"))
            {
                System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\SimplePackage.dll");
                VersiondataGridView.Rows.Add("SimplePackage.dll", assembly.GetName().Version.ToString());
            }

            // This row is always added, with no file check, so building the report generator must
            // work wherever this dialog opens.
            LibSMXReport.ReportGenerator rg = new LibSMXReport.ReportGenerator();
            VersiondataGridView.Rows.Add("LibSMXReport.dll", rg.GetVersionString());

            if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\dllAxisCfg.dll"))
            {
                // The 100-byte buffer and the length 100 passed with it must stay equal; the text
                // is then read starting at offset 0.
                byte[] vkey = new byte[100];
                DataClass.dllAxisCfgGetVersionKey(vkey, 100);
                VersiondataGridView.Rows.Add("dllAxisCfg.dll", Config.cstr_to_string(vkey, 0));
            }
            if (System.IO.File.Exists(System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\dllsp100Norm.dll"))
            {
                byte[] vkey = new byte[100];
                DataClass.dllNormGetVersionKey(vkey, 100);
                VersiondataGridView.Rows.Add("dllsp100Norm.dll", Config.cstr_to_string(vkey, 0));
            }

        }

        //! @brief If the return or escape key was pressed, the dialog will be closed.
        //! @param sender The object of the event.
        //! @param e The arguments of the event.
        //! @return void
        private void Version_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys first; setting DialogResult closes the
            // dialog when it is shown modally.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape) this.DialogResult = DialogResult.OK;
        }
    }
}
