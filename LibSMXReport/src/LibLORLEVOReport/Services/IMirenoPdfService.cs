/*
 * Contract for tracking a PDF and notifying listeners of checkbox counts.
 */
using System;

namespace LibLORLEVOReport.Services
{
    public interface IMirenoPdfService : IDisposable
    {
        void TrackPdfFile(string path, IPdfServiceListener listener);
    }
}
