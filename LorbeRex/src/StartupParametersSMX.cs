using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SimplePackage;
using MXAPI;
using Diagnosis;

namespace LorbeRex
{
    /// <summary>
    /// Same fields in the same order as StartupParametersSMXModular and as the start of
    /// StartupParameters. Change them together to keep the COM layouts in step.
    /// </summary>
    [ComVisible(true)]
    public struct StartupParametersSMXCompact
    {
        public Byte languageID;//0-->English (default); 2 -->German; 4-->French; 5-->Italian; 6-->Polish; 7-->Spanish; 
        public Boolean IsLocked;
        public String DocName;
        public Byte VendorID;
        /// <summary>
        /// False->nothing; true-> Activate FBs broadcast
        /// </summary>
        public Boolean ActFunctionBlock;
        /// <summary>
        /// No values or default as "new BlockEvent(BoringTaskMethod)"
        /// </summary>
        public FunctionBlockEvent BlockEventHandler;
    }
    /// <summary>
    /// Identical to the compact struct; only the interface method that takes it differs.
    /// </summary>
    [ComVisible(true)]
    public struct StartupParametersSMXModular
    {
        public Byte languageID;//0-->English (default); 2 -->German; 4-->French; 5-->Italian; 6-->Polish; 7-->Spanish; 
        public Boolean IsLocked;
        public String DocName;
        public Byte VendorID;
        /// <summary>
        /// False->nothing; true-> Activate FBs broadcast
        /// </summary>
        public Boolean ActFunctionBlock;
        /// <summary>
        /// No values or default as "new BlockEvent(BoringTaskMethod)"
        /// </summary>
        public FunctionBlockEvent BlockEventHandler;
    }
}
