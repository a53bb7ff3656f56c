/*
 * Modal password prompt whose captions follow a language ID, which is applied through
 * FastTranslate each time LanguageID is set. Enter or Escape in the text box sets DialogResult,
 * which closes a dialog opened with ShowDialog. The entered text is read through the public
 * PasstextBox.
 */
using System;
using System.Windows.Forms;
using LorbeRex;
using LorbeRex.Tools;

namespace LorbeRex
{
    public partial class PasswordForm : Form
    {
        int CLanguageID;
        public PasswordForm(int LanID)
        {
            InitializeComponent();
            LanguageID = LanID;
        }
        /// <summary>
        /// Leaves the designer captions untranslated, because LanguageID is never set.
        /// </summary>
        public PasswordForm()
        {
            InitializeComponent();
        }

        public int LanguageID
        {
            get { return CLanguageID; }
            // InitializeComponent must run first, since this setter writes to the controls.
            set
            {
                CLanguageID = value;
                this.Text     = FastTranslate.Translate("Input Password", CLanguageID);
                Okbutton.Text = FastTranslate.Translate("Ok", CLanguageID);
                Cancelbutton.Text = FastTranslate.Translate("Cancel", CLanguageID);
                Passlabel.Text = FastTranslate.Translate("Password :", CLanguageID);
            }
        }
        private void PasstextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode ) DialogResult = DialogResult.OK;
            if (Keys.Escape == e.KeyCode ) DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Selects any preset text so that typing replaces it.
        /// </summary>
        private void PasswordForm_Shown(object sender, EventArgs e)
        {
            PasstextBox.SelectAll();
            PasstextBox.Focus();
        }
    }
}
