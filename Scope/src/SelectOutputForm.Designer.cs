namespace Scope
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class SelectOutputForm
    {
        private IContainer components = null;
        private Button ComfirmButton;
        private Label label1;
        private ComboBox OutputCombo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OutputCombo = new ComboBox();
            this.label1 = new Label();
            this.ComfirmButton = new Button();
            base.SuspendLayout();
            this.OutputCombo.FormattingEnabled = true;
            this.OutputCombo.Items.AddRange(new object[] { "None", "AD0.0_P", "AD0.0_M", "AD0.1_P", "AD0.1_M", "AK0.1", "AK0.2", "A0.1", "A0.2" });
            this.OutputCombo.Location = new Point(0x3d, 0x83);
            this.OutputCombo.Name = "OutputCombo";
            this.OutputCombo.Size = new Size(0x79, 21);
            this.OutputCombo.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(12, 0x15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xd8, 0x30);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please select one output\r\nfor export ";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            this.ComfirmButton.Location = new Point(0x52, 0xc3);
            this.ComfirmButton.Name = "ComfirmButton";
            this.ComfirmButton.Size = new Size(0x4b, 0x17);
            this.ComfirmButton.TabIndex = 2;
            this.ComfirmButton.Text = "OK";
            this.ComfirmButton.UseVisualStyleBackColor = true;
            this.ComfirmButton.Click += new EventHandler(this.ComfirmButton_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0xf2, 230);
            base.Controls.Add(this.ComfirmButton);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.OutputCombo);
            base.Name = "SelectOutputForm";
            this.Text = "SelectOutputForm";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
