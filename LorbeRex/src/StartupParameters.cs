using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SimplePackage;
using MXAPI;
using Diagnosis;
using ConnectionClassLibrary;

namespace LorbeRex
{
    /// <summary>
    /// Field order matters to COM marshaling. The first six fields match
    /// StartupParametersSMXCompact and StartupParametersSMXModular in order and type.
    /// </summary>
    [ComVisible(true)]
    public struct StartupParameters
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
        public Config.ShowingCase ShowCase;

        /** from here, new input arguments **/
        public Boolean SetDefaults;
        /// <summary>
        /// The fields from here on exist only in this struct. Strings left unset arrive as null.
        /// </summary>
        public ConnectionConfig.Connect_Media DefaultConnection_Media;
        public ConnectionConfig.Connected_Device_Type Device_Type;
        public String DefaultIP;
        public String DefaultRPCIP;
        public String DefaultRPCDLLPath;
        public Boolean DisableScope;
        public Boolean DisableDiagnosis;
        public Boolean DisableDiagnosisEncoders;

        public String Xml_DescriptorFile;
        public Int32 Data_length;
    }
}
