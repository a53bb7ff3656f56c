using System;
using System.Runtime.InteropServices;
using Diagnosis;
using ConnectionClassLibrary;

namespace LorbeRex
{
    /// <summary>
    /// Extended start parameters for StartDeviceInterfaceEx. A class, not a struct: the Device
    /// keeps it and tests it against null. The fields up to Data_length are those of
    /// StartupParameters; the rest exist only here.
    /// </summary>
    [ComVisible(true)]
    public class StartupParameters_Ex
    {
        public Byte languageID;
        public Boolean IsLocked;
        public String DocName;
        public Byte VendorID;
        public Boolean ActFunctionBlock;
        public FunctionBlockEvent BlockEventHandler;
        public Config.ShowingCase ShowCase;

        public Boolean SetDefaults;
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

        /// <summary>
        /// True: the configuration passed by the host may differ from the struct size.
        /// </summary>
        public Boolean allowVarConfigSize;
        public String ComPort;
        public Int32 ConnectionTimeout;
        public UInt32 DeviceSerial;
        public String DeviceTitle;
        public Boolean ExtendedPI;
    }

    /// <summary>
    /// Serial port and device address an OEM host passes for a USB/COM connection.
    /// </summary>
    [ComVisible(true)]
    public struct OEM_COM_INTERFACE_ARG
    {
        public UInt16 m_ComPort;
        public UInt16 m_Address;
    }

    /// <summary>
    /// State of the USB connect authentication (the password must equal the device serial).
    /// </summary>
    public enum Authenticate_States
    {
        None,
        Check,
        Allow,
        Deny
    }
}
