using System;
using System.Windows.Forms;
using LorbeRex;

namespace LorbeRex
{
    /// <summary>
    /// Save choice for a project: package container (.mireno) or plain PeXml, and an optional
    /// password for the container. DataClass.SaveProject reads the controls after ShowDialog.
    /// </summary>
    public partial class ExportForm : Form
    {
        int CLanguageID;
        public ExportForm()
        {
            InitializeComponent();
        }

        public int LanguageID
        {
            get { return CLanguageID; }
            set
            {
                CLanguageID = value;
                this.Text = FastTranslate.Translate("Save Project", CLanguageID);
                PCradioButton.Text = FastTranslate.Translate("Package container (.mireno)", CLanguageID);
                PXradioButton.Text = FastTranslate.Translate("PeXml file (.pexml)", CLanguageID);
                EPcheckBox.Text = FastTranslate.Translate("Encrypt with password", CLanguageID);
                Passlabel.Text = FastTranslate.Translate("Password :", CLanguageID);
                CPasslabel.Text = FastTranslate.Translate("Confirm :", CLanguageID);
                Cancelbutton.Text = FastTranslate.Translate("Cancel", CLanguageID);
            }
        }

        private void Option_CheckedChanged(object sender, EventArgs e)
        {
            // A password only applies to the package container.
            EPcheckBox.Enabled = PCradioButton.Checked;
            PasstextBox.Enabled = CPasstextBox.Enabled = PCradioButton.Checked && EPcheckBox.Checked;
        }

        private void Okbutton_Click(object sender, EventArgs e)
        {
            // The password has to be typed twice alike; otherwise the dialog stays open.
            if (PCradioButton.Checked && EPcheckBox.Checked && PasstextBox.Text != CPasstextBox.Text)
            {
                MessageBox.Show(FastTranslate.Translate("Passwords do not match!", CLanguageID), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
