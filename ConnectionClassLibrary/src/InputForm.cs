using System;
using System.Windows.Forms;

namespace ConnectionClassLibrary
{
    /// <summary>
    /// One-line input prompt: the caller sets Titlelabel.Text, shows the dialog and reads
    /// InputtextBox.Text when the result is OK.
    /// </summary>
    public partial class InputForm : Form
    {
        public InputForm()
        {
            InitializeComponent();
        }
    }
}
