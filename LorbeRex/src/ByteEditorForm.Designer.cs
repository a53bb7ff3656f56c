namespace LorbeRex
{
    partial class ByteEditorForm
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
            this.Valuelabel = new System.Windows.Forms.Label();
            this.ValuenumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Okbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ValuenumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // Valuelabel
            // 
            this.Valuelabel.AutoSize = true;
            this.Valuelabel.Location = new System.Drawing.Point(19, 18);
            this.Valuelabel.Name = "Valuelabel";
            this.Valuelabel.Size = new System.Drawing.Size(40, 13);
            this.Valuelabel.TabIndex = 0;
            this.Valuelabel.Text = "Value :";
            // 
            // ValuenumericUpDown
            // 
            this.ValuenumericUpDown.Location = new System.Drawing.Point(81, 16);
            this.ValuenumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.ValuenumericUpDown.Name = "ValuenumericUpDown";
            this.ValuenumericUpDown.Size = new System.Drawing.Size(142, 20);
            this.ValuenumericUpDown.TabIndex = 1;
            // 
            // Okbutton
            // 
            this.Okbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Okbutton.Location = new System.Drawing.Point(37, 50);
            this.Okbutton.Name = "Okbutton";
            this.Okbutton.Size = new System.Drawing.Size(68, 25);
            this.Okbutton.TabIndex = 2;
            this.Okbutton.Text = "Ok";
            this.Okbutton.UseVisualStyleBackColor = true;
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(130, 50);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(73, 25);
            this.Cancelbutton.TabIndex = 3;
            this.Cancelbutton.Text = "Cancel";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            // 
            // ByteEditorForm
            // 
            this.AcceptButton = this.Okbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            this.ClientSize = new System.Drawing.Size(244, 87);
            this.Controls.Add(this.Valuelabel);
            this.Controls.Add(this.ValuenumericUpDown);
            this.Controls.Add(this.Okbutton);
            this.Controls.Add(this.Cancelbutton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ByteEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Value";
            this.Shown += new System.EventHandler(this.ByteEditorForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ValuenumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Valuelabel;
        private System.Windows.Forms.NumericUpDown ValuenumericUpDown;
        private System.Windows.Forms.Button Okbutton;
        private System.Windows.Forms.Button Cancelbutton;
    }
}
