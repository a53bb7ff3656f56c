/*
 * Shows a byte in a numeric box capped at 255 and translates the caption, label and button texts
 * for the given language. When the dialog appears, the whole number is selected, so typing
 * replaces it.
 */
using System;
using System.Windows.Forms;
using LorbeRex;

namespace LorbeRex
{
    /// <summary>
    /// Edits one SMF matrix cell (a byte). The caller reads Value after ShowDialog returns OK.
    /// </summary>
    public partial class ByteEditorForm : Form
    {
        public ByteEditorForm(byte value, int lang)
        {
            InitializeComponent();
            this.Text = FastTranslate.Translate("Edit Value", lang);
            Valuelabel.Text = FastTranslate.Translate("Value :", lang);
            Okbutton.Text = FastTranslate.Translate("Ok", lang);
            Cancelbutton.Text = FastTranslate.Translate("Cancel", lang);
            ValuenumericUpDown.Value = value;
        }

        public byte Value
        {
            // The cast cannot overflow, because Maximum is 255 and the minimum stays at its
            // default of 0.
            get { return (byte)ValuenumericUpDown.Value; }
        }

        private void ByteEditorForm_Shown(object sender, EventArgs e)
        {
            ValuenumericUpDown.Select(0, ValuenumericUpDown.Text.Length);
            ValuenumericUpDown.Focus();
        }
    }
}
