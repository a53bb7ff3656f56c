using System;
using LibSMXReport.Handler.SMF;

namespace LibSMXReport.Handler
{
    /// <summary>
    /// Holds the PRF position table and the SMF matrix of the report binaries. A table that could
    /// not be read stays null, and the error is returned to the caller.
    /// </summary>
    class PrfSmfHandler
    {
        public PrfTable Prf;
        public tSmfTransferType? Smf;

        public PrfSmfHandler()
        {
            Prf = null;
            Smf = null;
        }

        public Exception LoadPrf(byte[] data)
        {
            PrfTable prf = new PrfTable();
            Exception ex = prf.Load(data);
            if (ex == null)
                Prf = prf;
            return ex;
        }

        public Exception LoadSmf(byte[] data)
        {
            try
            {
                Smf = StructWrapper.GetStruct<tSmfTransferType>(data);
            }
            catch (Exception ex)
            {
                return ex;
            }
            return null;
        }
    }
}
