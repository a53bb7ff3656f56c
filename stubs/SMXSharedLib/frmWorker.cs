// Stand-in for SMXSharedLib.Controls.frmWorker (the progress window of the device libraries, not
// available here): shows a progress bar while a BackgroundWorker runs the report generator's
// RunPDF or RunExcel, passes the progress to the generator's ProgressPercentageValue, and gives
// 1 when the run ended without error and with an output stream, else 0. The generator is
// reached late-bound, because this library sits below LibSMXReport.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SMXSharedLib.SharedEnums;

namespace SMXSharedLib.Controls
{
    public partial class frmWorker : Form
    {
        private dynamic Generator;
        private bool Logging;
        private ReportFileType? FileType;
        private BackgroundWorker Worker;
        private int Result;

        public frmWorker(object generator, string caption, bool log)
        {
            InitializeComponent();
            Generator = generator;
            Logging = log;
            Text = caption;
            Result = 0;
        }

        public void Run(ReportFileType? fileType)
        {
            FileType = fileType;
            Worker = new BackgroundWorker();
            Worker.WorkerReportsProgress = true;
            Worker.DoWork += Worker_DoWork;
            Worker.ProgressChanged += Worker_ProgressChanged;
            Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            Generator.SetWorker(ref Worker);
            Shown += (s, e) => Worker.RunWorkerAsync();
            ShowDialog();
        }

        public int GetResult()
        {
            return Result;
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            StreamWriter log = null;
            if (Logging)
            {
                log = new StreamWriter(Path.Combine(Path.GetTempPath(), "Report.log"));
                Generator.SetLog(log);
            }
            try
            {
                bool excel = FileType.HasValue
                    ? FileType.Value == ReportFileType.Excel
                    : Generator.GetReportType().ToString() == "excel";
                if (excel)
                    Generator.RunExcel();
                else
                    Generator.RunPDF();
            }
            catch (Exception ex)
            {
                Generator.AddError(ex);
            }
            finally
            {
                if (log != null)
                    log.Close();
            }
            e.Result = (Generator.GetErrorCount() == 0 && Generator.OutStream != null) ? 1 : 0;
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Generator.ProgressPercentageValue = e.ProgressPercentage;
            progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Result = (e.Error == null && e.Result != null) ? (int)e.Result : 0;
            Close();
        }
    }
}
