/*
 * Loads a PDF form with Spire.Pdf, counts its unchecked checkbox fields and pushes that count to
 * registered listeners. TrackPdfFile checks that the file exists, adds the listener and reports
 * the current count at once. It then replaces any earlier watcher with one on the file's
 * directory, so later writes or attribute changes run the same count again. Listeners build up
 * across calls and hear about whichever file was tracked last.
 */
using Spire.Pdf;
using Spire.Pdf.Fields;
using Spire.Pdf.Widget;
using Spire.License;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LibLORLEVOReport.Services
{
    public class MirenoPdfService : IMirenoPdfService
    {
        #region private members

        private FileSystemWatcher _trackedFileWatcher;
        private string _trackedFilePath;
        private readonly IList<IPdfServiceListener> _listeners = new List<IPdfServiceListener>();
        #endregion
      
        #region IMirenoPdfService functions

        public MirenoPdfService()
        {
            LicenseProvider.SetLicenseKey("YOUR-SPIRE-LICENSE-KEY");        
        }
        public void TrackPdfFile(string path, IPdfServiceListener listener)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException();
            }

            if (listener != null)
            {
                AddListener(listener);
            }

            _trackedFilePath = path;
            // The first count passes null event args, so a load failure here reaches the caller
            // instead of being swallowed.
            FileChanged(this, null);

            _trackedFileWatcher?.Dispose();
            // The filter is "*" plus the file name, so "a.pdf" also matches "copy_a.pdf" in the
            // same directory, and any match re-reads the tracked path.
            _trackedFileWatcher = new FileSystemWatcher
            {
                Path = Path.GetDirectoryName(_trackedFilePath),
                Filter = "*" + Path.GetFileName(path),
                NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.Attributes
            };
            _trackedFileWatcher.Changed += new FileSystemEventHandler(FileChanged);
            _trackedFileWatcher.EnableRaisingEvents = true;
        }

        private void FileChanged(object sender, FileSystemEventArgs e)
        {
            int? uncheckedCheckboxNumber;
            try
            {
                uncheckedCheckboxNumber = GetUncheckedReportCheckBoxesNumber();
            }
            catch (Exception) when (e != null)
            {
                // A file still being written is skipped; the watcher raises again on its next change.
                return;
            }
            // Null means the document had no form widget, so listeners are not called.
            if (uncheckedCheckboxNumber.HasValue)
            {
                foreach (var listener in _listeners)
                {
                    listener?.OnUncheckedCheckBoxesChanged(uncheckedCheckboxNumber.Value);
                }
            }
        }

        private int? GetUncheckedReportCheckBoxesNumber()
        {
            using (var pdfFile = new PdfDocument())
            {
                pdfFile.LoadFromFile(_trackedFilePath);
                var form = pdfFile.Form as PdfFormWidget;
                var formWidget = form?.FieldsWidget?.List?.Cast<PdfField>()?.OfType<PdfCheckBoxWidgetFieldWidget>();
                return formWidget?.Where(d => !d.Checked).Count();
            }
        }

        private void AddListener(IPdfServiceListener listener)
        {
            // A second registration of the same instance is ignored.
            if (_listeners.All(s => s != listener))
            {
                _listeners.Add(listener);
            }
        }
        #endregion

        #region IDisposable Support
        private bool _disposedValue;
        #endregion

        protected virtual void Dispose(bool disposing)
        {
            // This guard turns repeated Dispose calls into no-ops.
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _trackedFileWatcher?.Dispose();
                    _listeners?.Clear();
                }

                _disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
