/*
 * Declares the COM contracts between this component and its native host. DeviceEvent is the
 * callback set the host hands over through SetDeviceEvent. SMXInterface is the COM-visible entry
 * point for starting the device interface, running compact or modular operations and saving binary
 * blocks.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using MXAPI;
using ConnectionClassLibrary;
using Scope;
using Diagnosis;
using SimplePackage;

namespace LorbeRex
{
    /// <summary>
    /// An IUnknown-only interface binds early by vtable, so the order of its methods is its binary
    /// layout and must not change.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface DeviceEvent
    {
        void OnCompileRequest();
        void OnCloseDialog();
    }

    [ComVisible(true)]
    [Guid("30FCF26A-EC33-46F1-AD61-B2851697197F")]
    public interface SMXInterface : System.IDisposable
    {
        string GetProgramVersion();
        void SetDeviceEvent(DeviceEvent DE);
        void DoBinaryOperationCompact(StartupParametersSMXCompact inval);
        void DoBinaryOperationModular(StartupParametersSMXModular inval);
        void DoDeviceOperationCompact(StartupParametersSMXCompact inval);
        void DoDeviceOperationModular(StartupParametersSMXModular inval);
        /// <summary>
        /// SizeConst fixes how many bytes the marshaler copies for each Save call, so each block
        /// has its own fixed length.
        /// </summary>
        bool SaveConfigCompact([In, MarshalAs(UnmanagedType.LPArray, SizeConst = 5964)] byte[] bArray);
        bool SaveConfigModular([In, MarshalAs(UnmanagedType.LPArray, SizeConst = 16276)] byte[] bArray);
        bool SaveProg([In, MarshalAs(UnmanagedType.LPArray, SizeConst = 24636)] byte[] bArray);
        bool SavePRF([In, MarshalAs(UnmanagedType.LPArray, SizeConst = 8808)] byte[] bArray);
        bool SaveSMF([In, MarshalAs(UnmanagedType.LPArray, SizeConst = 262352)] byte[] bArray, bool Reconstruct = false);
        bool SavePDF([In, MarshalAs(UnmanagedType.LPArray, SizeConst = 1980)] byte[] bArray);
        void StartDeviceInterface(StartupParameters Parameters);
        /// <summary>
        /// Unlike the fixed-size Save methods, a SafeArray carries its own length, so SaveConfig
        /// accepts buffers of any size.
        /// </summary>
        bool SaveConfig([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I1)] byte[] bArray);
        void StartDeviceInterfaceEx(StartupParameters_Ex Parameters);
        void AddFunctionBlock(Diagnosis.FunctionBlockStruct FB);
        void SetIPAddress(string IPAddressParam);
        void SetRPCDllPath(string RPCDllPath);
        void SetOEMParameters(OEM_COM_INTERFACE_ARG OemComIfArg);
        void FinalizeRequest();
        void FinalizeApplication();
    }
}
