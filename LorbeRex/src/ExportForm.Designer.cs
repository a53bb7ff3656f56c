namespace LorbeRex
{
    partial class ExportForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PCradioButton = new System.Windows.Forms.RadioButton();
            this.PXradioButton = new System.Windows.Forms.RadioButton();
            this.EPcheckBox = new System.Windows.Forms.CheckBox();
            this.Passlabel = new System.Windows.Forms.Label();
            this.PasstextBox = new System.Windows.Forms.TextBox();
            this.CPasslabel = new System.Windows.Forms.Label();
            this.CPasstextBox = new System.Windows.Forms.TextBox();
            this.Okbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PCradioButton
            // 
            this.PCradioButton.AutoSize = true;
            this.PCradioButton.Checked = true;
            this.PCradioButton.Location = new System.Drawing.Point(19, 14);
            this.PCradioButton.Name = "PCradioButton";
            this.PCradioButton.Size = new System.Drawing.Size(170, 17);
            this.PCradioButton.TabIndex = 0;
            this.PCradioButton.TabStop = true;
            this.PCradioButton.Text = "Package container (.mireno)";
            this.PCradioButton.UseVisualStyleBackColor = true;
            this.PCradioButton.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
            // 
            // PXradioButton
            // 
            this.PXradioButton.AutoSize = true;
            this.PXradioButton.Location = new System.Drawing.Point(19, 37);
            this.PXradioButton.Name = "PXradioButton";
            this.PXradioButton.Size = new System.Drawing.Size(120, 17);
            this.PXradioButton.TabIndex = 1;
            this.PXradioButton.Text = "PeXml file (.pexml)";
            this.PXradioButton.UseVisualStyleBackColor = true;
            // 
            // EPcheckBox
            // 
            this.EPcheckBox.AutoSize = true;
            this.EPcheckBox.Location = new System.Drawing.Point(19, 66);
            this.EPcheckBox.Name = "EPcheckBox";
            this.EPcheckBox.Size = new System.Drawing.Size(140, 17);
            this.EPcheckBox.TabIndex = 2;
            this.EPcheckBox.Text = "Encrypt with password";
            this.EPcheckBox.UseVisualStyleBackColor = true;
            this.EPcheckBox.CheckedChanged += new System.EventHandler(this.Option_CheckedChanged);
            // 
            // Passlabel
            // 
            this.Passlabel.AutoSize = true;
            this.Passlabel.Location = new System.Drawing.Point(19, 94);
            this.Passlabel.Name = "Passlabel";
            this.Passlabel.Size = new System.Drawing.Size(59, 13);
            this.Passlabel.TabIndex = 3;
            this.Passlabel.Text = "Password :";
            // 
            // PasstextBox
            // 
            this.PasstextBox.Enabled = false;
            this.PasstextBox.Location = new System.Drawing.Point(90, 91);
            this.PasstextBox.Name = "PasstextBox";
            this.PasstextBox.Size = new System.Drawing.Size(142, 20);
            this.PasstextBox.TabIndex = 4;
            this.PasstextBox.UseSystemPasswordChar = true;
            // 
            // CPasslabel
            // 
            this.CPasslabel.AutoSize = true;
            this.CPasslabel.Location = new System.Drawing.Point(19, 120);
            this.CPasslabel.Name = "CPasslabel";
            this.CPasslabel.Size = new System.Drawing.Size(48, 13);
            this.CPasslabel.TabIndex = 5;
            this.CPasslabel.Text = "Confirm :";
            // 
            // CPasstextBox
            // 
            this.CPasstextBox.Enabled = false;
            this.CPasstextBox.Location = new System.Drawing.Point(90, 117);
            this.CPasstextBox.Name = "CPasstextBox";
            this.CPasstextBox.Size = new System.Drawing.Size(142, 20);
            this.CPasstextBox.TabIndex = 6;
            this.CPasstextBox.UseSystemPasswordChar = true;
            // 
            // Okbutton
            // 
            this.Okbutton.Location = new System.Drawing.Point(50, 152);
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.Size = new System.Drawing.Size(73, 25);
            this.Okbutton.TabIndex = 7;
            this.Okbutton.Text = "Ok";
            this.Okbutton.UseVisualStyleBackColor = true;
            this.Okbutton.Click += new System.EventHandler(this.Okbutton_Click);
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(140, 152);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(73, 25);
            this.Cancelbutton.TabIndex = 8;
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            // 
            // ExportForm
            // 
            this.AcceptButton = this.Okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            this.ClientSize = new System.Drawing.Size(262, 192);
            this.Controls.Add(this.PCradioButton);
            this.Controls.Add(this.PXradioButton);
            this.Controls.Add(this.EPcheckBox);
            this.Controls.Add(this.Passlabel);
            this.Controls.Add(this.PasstextBox);
            this.Controls.Add(this.CPasslabel);
            this.Controls.Add(this.CPasstextBox);
            this.Controls.Add(this.Okbutton);
            this.Controls.Add(this.Cancelbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Project";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.RadioButton PCradioButton;
        private System.Windows.Forms.RadioButton PXradioButton;
        public System.Windows.Forms.CheckBox EPcheckBox;
        private System.Windows.Forms.Label Passlabel;
        public System.Windows.Forms.TextBox PasstextBox;
        private System.Windows.Forms.Label CPasslabel;
        public System.Windows.Forms.TextBox CPasstextBox;
        public System.Windows.Forms.Button Okbutton;
        private System.Windows.Forms.Button Cancelbutton;
    }
}
