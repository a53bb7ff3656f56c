/*
 * Asks the user to pick one output. SelectedOutput holds the combo index, where 0 is "None" and -1
 * means nothing was chosen.
 */
using System;
using System.Windows.Forms;

namespace Scope
{
    public partial class SelectOutputForm : Form
    {
        public int SelectedOutput;
        public SelectOutputForm()
        {
            InitializeComponent();
        }

        private void ComfirmButton_Click(object sender, EventArgs e)
        {
            this.SelectedOutput = this.OutputCombo.SelectedIndex;
            this.Close();
        }
    }
}
