namespace Diagnosis {
    /// <summary>
    ///    Diagnoseoberfläche die die Konnfigurationsdaten anzeigt
    ///    Diagnosis suface that displays the configuration data
    /// </summary>
    public partial class DiagnosisControl {
        
        private System.Windows.Forms.Label PIIDlabel;
        private System.Windows.Forms.DataGridView PAAdataGridView;
        private System.Windows.Forms.DataGridView PAEdataGridView;
        private System.Windows.Forms.Label PITickerlabel;
        private System.Windows.Forms.DataGridView ProcessDatadataGridView;
    }
}
