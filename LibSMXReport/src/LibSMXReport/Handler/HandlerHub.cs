/*
 * Holds one instance of each handler a report run needs and wires them together at construction:
 * the PLC handler gets the device handler (and, in the two worker-based constructors, also the
 * passed binary file handler and the akku handler) by reference, and the offset table handler gets
 * the hub itself. It also keeps a list of TOC entries looked up by class ID and index, a static
 * string variable table, and progress and cancel state that is passed to the GUI through a
 * BackgroundWorker. Every constructor replaces the static variable dictionary, so variables added
 * through an earlier hub are gone once a new hub is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.IO;
using LibSMXReport.Handler.OffsetTable;

namespace LibSMXReport.Handler
{

    /// <summary>
    /// contained class for all working classes, also report PC for ingormation
    /// about state of data processing, these information will transfer to gui
    /// with BackgroundDoWork
    /// </summary>
    class HandlerHub
    {
        public AkkuHandler Akku;
        public SettingHandler Settings;
        public List<BinFileHandler> Binary;
        public ExcelFileHandler Excel;
        public PdfFileHandler Pdf;
        public BackgroundWorker Worker;
        public PLCHandler PLC;
        public TextWriter Log;
        public MIRENOHandler MIRENO;
        public DeviceHandler Devices;
        public OffsetTableHandler Offsets;
        public ErrorHandler Errors;
        public PrfSmfHandler PrfSmf;
        public TocStructure TocStruct;
        public List<TocStructure> ListOfToc;
        public static string FWversion;
        /// <summary>
        /// Static, so shared by all hubs; each constructor assigns a new empty dictionary to it.
        /// </summary>
        public static Dictionary<string, string> variaibles;



        /// <summary>
        /// A struct, so the foreach loops below get copies of each entry; Structure is still an
        /// array reference, which is why SetTocStructArray changes the stored bytes.
        /// </summary>
        public struct TocStructure
        {
            public int ClassID;
            public int Index;
            public int HeadIndex;
            public int OffsetFromStart;
            public byte[] Structure;
        }

        /// <summary>
        /// While this stays zero the computed percentage stays 0.
        /// </summary>
        public int ProgressMax;
        private int Progress;
        private int Percent;
        private bool CancelRequest;
        private bool Debug;

        /// <summary>
        /// Binary stays null until SetBinary or AddBinary is called, and with no worker, progress
        /// is counted but not reported; this is the only constructor that creates its own Pdf
        /// handler.
        /// </summary>
        public HandlerHub()
        {
            Akku = new AkkuHandler();
            Binary = null;
            Excel = null;
            Worker = null;
            CancelRequest = false;
            Debug = false;
            Log = null;
            Settings = new SettingHandler();
            MIRENO = new MIRENOHandler();
            this.Devices = new DeviceHandler();
            this.PLC = new PLCHandler(ref Devices);
            this.Offsets = new OffsetTableHandler(1000, this);
            this.Errors = new ErrorHandler();
            this.PrfSmf = new PrfSmfHandler();
            Pdf = new PdfFileHandler();
            HandlerHub.variaibles = new Dictionary<string, string> { };
        }


        /// <summary>
        /// The same bin becomes Binary[0] and is handed to the PLC handler; ListOfToc is not
        /// assigned here, so it must be set before any TOC lookup.
        /// </summary>
        public HandlerHub(AkkuHandler a, BinFileHandler bin, PdfFileHandler pdf, ref BackgroundWorker bw)
        {
            this.Binary = new List<BinFileHandler> { };
            this.Akku = a;
            this.Binary.Add(bin);
            this.Pdf = pdf;
            Worker = bw;
            this.CancelRequest = false;
            Debug = false;
            Log = null;
            Settings = new SettingHandler();
            MIRENO = new MIRENOHandler();
            this.Devices = new DeviceHandler();
            this.PLC = new PLCHandler(ref bin, ref Akku,ref Devices);
            this.Offsets = new OffsetTableHandler(1000, this);
            this.Errors = new ErrorHandler();
            this.PrfSmf = new PrfSmfHandler();
            HandlerHub.variaibles = new Dictionary<string, string> { };
        }

        public HandlerHub(AkkuHandler a, BinFileHandler bin, PdfFileHandler pdf, SettingHandler set, ref BackgroundWorker bw)
        {
            this.Binary = new List<BinFileHandler> { };
            this.Akku = a;
            this.Binary.Add(bin);
            this.Pdf = pdf;
            Worker = bw;
            this.CancelRequest = false;
            Debug = false;
            Log = null;
            Settings = set;
            MIRENO = new MIRENOHandler();
            this.Devices = new DeviceHandler();
            this.PLC = new PLCHandler(ref bin, ref Akku, ref Devices);
            this.Offsets = new OffsetTableHandler(1000, this);
            this.Errors = new ErrorHandler();
            this.PrfSmf = new PrfSmfHandler();
            HandlerHub.variaibles = new Dictionary<string, string> { };
        }

        /// <summary>
        /// Replaces the whole list with a single entry, dropping any files added before; a null bin
        /// is stored as that entry.
        /// </summary>
        public void SetBinary(BinFileHandler bin)
        {
            Binary = new List<BinFileHandler> { };
            this.Binary.Add(bin);
        }

        /// <summary>
        /// Creates the list on first use; a null bin is skipped, so it never enters the list.
        /// </summary>
        public void AddBinary(BinFileHandler bin)
        {
            if (Binary == null)
            {
                Binary = new List<BinFileHandler> { };
            }
            if (bin != null)
            {
                Binary.Add(bin);
            }
        }

        /// <summary>
        /// Binary must exist and hold at least one entry, otherwise this throws.
        /// </summary>
        public BinFileHandler GetBinary()
        {
            return Binary[0];
        }


        /// <summary>
        /// An index at or past Count gives null; a negative index is not caught and throws.
        /// </summary>
        public BinFileHandler GetBinary(int index)
        {
            if (index < Binary.Count)
            {
                return Binary[index];
            }
            return null;
        }
     
        /// <summary>
        /// Returns the first entry with both IDs; with no match the result is a default struct
        /// whose Structure is null.
        /// </summary>
        public TocStructure GetTocStruct(int ClassID, int Index)
        {
            foreach (var toc in ListOfToc.Where(x => x.ClassID == ClassID))
            {
                if (toc.Index == Index)
                {
                    return toc;
                }
            }

            return new TocStructure { };
        }

        /// <summary>
        /// Writes the four bytes of value, in the machine's byte order, into every matching entry;
        /// for example value 1 at offset 4 fills bytes 4 to 7, and an offset closer than four bytes
        /// to the array end throws.
        /// </summary>
        public void SetTocStructArray(int ClassID, int Index, int offset, int len, int value)
        {
            foreach (var toc in ListOfToc.Where(x => x.ClassID == ClassID))
            {
                if (toc.Index == Index)
                {
                    BitConverter.GetBytes(value).CopyTo(toc.Structure, offset);
                }
            }
        }

        public byte[] GetTocStructArray(int ClassID, int Index)
        {
            int offset;
            return GetTocStructArrayWithOffset(ClassID, Index, out offset);
        }

        /// <summary>
        /// With no match, offset is 0 and an empty array is returned, so callers can test Length
        /// instead of null.
        /// </summary>
        public byte[] GetTocStructArrayWithOffset(int ClassID, int Index, out int offset)
        {
            offset = 0;
            foreach (var toc in ListOfToc.Where(x => x.ClassID == ClassID))
            {
                if (toc.Index == Index)
                {
                    offset = toc.OffsetFromStart;
                    return toc.Structure;
                }
            }
            return new byte[0];
        }
        /// <summary>
        /// Same lookup, but the entry must also have the given head index.
        /// </summary>
        public byte[] GetTocStructArray(int ClassID, int Index, int Head)
        {
            foreach (var toc in ListOfToc.Where(x => x.ClassID == ClassID))
            {
                if (toc.Index == Index && toc.HeadIndex == Head)
                {
                    return toc.Structure;
                }
            }
            return new byte[0];
        }

        /// <summary>
        /// A missing entry gives 0, which looks the same as an entry whose head index is 0.
        /// </summary>
        public int GetTocStructHeadIndex(int ClassID, int Index)
        {
            foreach (var toc in ListOfToc.Where(x => x.ClassID == ClassID))
            {
                if (toc.Index == Index)
                {
                    return toc.HeadIndex;
                }
            }

            return 0;
        }

        public bool GetDebug()
        {
            return Debug;
        }

        public void SetDebug(bool val)
        {
            Debug = val;
        }

        /// <summary>
        /// Dictionary.Add throws if ID is already present.
        /// </summary>
        public void AddVariable(string ID, string var)
        {
            HandlerHub.variaibles.Add(ID, var);
        }

        /// <summary>
        /// Unknown IDs, or no table at all, return the ID itself, so the key text ends up in the
        /// output.
        /// </summary>
        public static string GetVariable(string ID)
        {
            if (HandlerHub.variaibles == null) { return ID; }
            if (HandlerHub.variaibles.ContainsKey(ID)) { return HandlerHub.variaibles[ID]; }
            return ID;
        }
        public void SetLog(StreamWriter log)
        {
            Log = log;
        }

        /// <summary>
        /// Write errors are printed to the console and never reach the caller.
        /// </summary>
        public void WriteLog(string msg)
        {
            try
            {
                if (Log != null)
                {
                    Log.WriteLine(msg);
                }
            }
            catch(Exception ex) { Console.WriteLine("WriteLog failed...\n" + ex); }
        }

        public void ResetProgress()
        {
            this.Progress = 0;
            this.Percent = 0;
        }
        /// <summary>
        /// report progress
        /// when backgroundworker is busy
        /// </summary>
        public void ReportProgress()
        {
            // Only while the worker is running; each call counts one step.
            if (this.Worker == null) { return; }
            if (Worker.IsBusy)
            {
                ReportProgress(1);
            }
        }

        /// <summary>
        /// Percentage is Progress * 100 / ProgressMax, capped at 100, and sent only when it
        /// changes: with ProgressMax 200 and Progress going from 49 to 50, the result is 25; if the
        /// previous report was also 25, nothing is sent.
        /// </summary>
        public void ReportProgress(int step)
        {
            int num = 0;
            Progress += step;
            if (this.ProgressMax != 0)
            {
                num = Progress * 100 / ProgressMax;
            }
            if (num > 100) { num = 100; }
            if (this.Percent != num)
            {
                this.Percent = num;
                if (this.Worker != null)
                {
                    this.Worker.ReportProgress(num);
                }
            }
        }

        /// <summary>
        /// Sends 100 regardless of how many steps were counted.
        /// </summary>
        public void ReportProgressComplete()
        {
            if (this.Worker != null)
            {
                Worker.ReportProgress(100);
            }
            Console.WriteLine("Done.");

        }
        /// <summary>
        /// Only sets a flag; work loops have to poll IsCancelled to stop.
        /// </summary>
        public void RequestCancel(bool val)
        {
            CancelRequest = val;
        }

        public bool IsCancelled()
        {
            return CancelRequest;
        }




    }
}
