/*
 * Gathers the protocol constants, command-code tables and marshallable memory layouts used to talk
 * to the connected devices, and builds outgoing frames. Command ties these together: its Mode and
 * Device pick a frame length, and each read of its Data property fills a fresh DataBuffer. For
 * in-stop modes, that read calls BuildInStopModePacket, which writes the header, copies the
 * StopModeSendPacket payload and appends an XOR checksum. RecievePacket describes a reply, and its
 * Betriebsart byte yields the device state and flag bits. Command_Ack gives the reply code
 * expected for each sent code. Timeouts are statics shared by all commands: Execute reads
 * NextPacketTimeout and sets it for the next command, and CalcTimeouts must be called after the
 * base interval changes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ConnectionClassLibrary
{
    /// <summary>
    /// The fixed Guid gives the COM class the same identity in every build, so changing it changes
    /// what COM clients registered against this type bind to. ClassInterfaceType.None means no
    /// class interface is generated for the type.
    /// </summary>
    [ComVisible(true)]
    [Guid("00A82D2C-92DF-46FE-B2DE-21064A472D78")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ConnectionConfig
    {
        #region Configration Settings
        /// <summary>
        /// Every const here, these switches included, is copied into each calling assembly at
        /// compile time, so changing a value needs those callers rebuilt. The static fields further
        /// down are read at run time instead.
        /// </summary>
        public const bool UseSerial = true;
        public const bool UseEthr = true;
        public const bool UseRPC = true;
        public const byte ClientID = 0;
        public const bool ShowDebugInfo = false;
        /// <summary>
        /// Compact frame length in bytes. It sizes the Compact in-stop DataBuffer, and minus 6 it
        /// gives the 26-byte payload. Is_ValidKI also uses it as a bit mask, so this number carries
        /// two meanings at once.
        /// </summary>
        public const int CompactPacketLen = 32;
        /// <summary>
        /// Modular frame length in bytes. Minus 6 it gives the 134-byte payload, and
        /// StopModeSendPacket falls back to this many Data bytes when it is built with size 0.
        /// </summary>
        public const int ModularPacketLen = 140;
        public const int HeaderLen = 500;

        //upload or download property
        public const int Command_Intervals_InRun = 8;    // multi command send interval if it is running mode
        public const int Command_Intervals_InStop = 40;  // multi command send interval if it is in stop mode 
        /// <summary>
        /// A mutable static shared by every Command. The TimeOutInterval field initializer copies
        /// it when a Command is constructed, and Execute derives NextPacketTimeout from it each
        /// time a command starts.
        /// </summary>
        public static int Command_Timeout_Interval = 5000;  // command receiving timeout and retry time
        /// <summary>
        /// With the default 5000 ms base: Expire is 10000, firmware info is 10000, CRC is 30000 and
        /// erase is 20000.
        /// </summary>
        public static int Command_Expire = Command_Timeout_Interval * 2; //command timeout and go to finilize period
        /// <summary>
        /// Static initializers run in textual order. These derived values see 5000 only because
        /// Command_Timeout_Interval is declared above them. If they were moved above it, they would
        /// read 0 and keep it until CalcTimeouts runs.
        /// </summary>
        public static int FirmwareRetriveTimeout = Command_Timeout_Interval * 2; // firmware info retriving timeout
        public static int CRCRetriveTimeout = Command_Timeout_Interval * 6; // CRC retriving timeout
        public static int EraseFlash_Timeout = Command_Timeout_Interval * 4; // EraseFlash Timeout
        public static bool ConstantSetting = false;
        /// <summary>
        /// The hand-off slot between consecutive Execute calls. Being static, whatever one Execute
        /// writes here becomes the TimeOutInterval of the next command executed on any Command
        /// instance.
        /// </summary>
        public static int NextPacketTimeout = Command_Timeout_Interval;   
        /// <summary>
        /// Passed to the Command constructor as MRetry, 6 yields MaxRetry 5. Passed as 1,
        /// Command_Max_SendRetry yields MaxRetry 0.
        /// </summary>
        public const byte Command_Max_Retry = 6;  // command retry count
        public const byte Command_Max_SendRetry = 1;     // command send retry count if response not came
        public const byte Max_Resend_LastPacket = 3;
        public const byte Max_Failure = 10;

        // Norm
        public const ushort RID = 4352; // COMM32 / COMM33 in DUST-32 protocol
        /// <summary>
        /// 0xC3. BuildInStopModePacket writes it into byte 0 of a Modular serial frame when
        /// SendCounter is 1.
        /// </summary>
        public const int START_SIGN = 195; // Character that start a Data-Stop Block
        /// <summary>
        /// 0xC0. Byte 0 of every later Modular serial frame. Compact serial frames use 0x00 and TCP
        /// frames use KommunikationsID, so neither sign appears there.
        /// </summary>
        public const int NEXT_SIGN = 192; // Character to confirm transport is done
        public const int DATENLAENGE = 22; // COMM32 / COMM33 Data length
        // Norm

        public const int RECEIVE_OFFSET = 12;
        public const int MAX_RETRY_COUNT_START_STOP = 5;
        public const int CONNECT_MAX_RETRY = 2;
        public const int RETRY_UP_DOWNLOAD = 5;

        // Norm
        public const int DATA_INDEX = 5; // Data index of COMM32 / COMM33
        // Norm

        public const int MAX_PROZESSDIAG1 = 60;
        public const int MAX_PROZESSDIAG2_Compact = 220;
        public const int MAX_PROZESSDIAG2_Compact2 = 230;
        public const int MAX_PROZESSDIAG2_Modular = 820;
        public const int MAX_PROZESSDIAG2_SCP = 2384;

        /// <summary>
        /// This sets the SizeConst of MIRENO_OFFSET_TYPE.ModifiedVarsTable and enters both
        /// Device_MIRENO_OFFSET_Len values. A change here therefore resizes the marshalled table
        /// and the expected length together.
        /// </summary>
        public const int ANZ_VARIABLE = 1000;

        public const byte CRC_EMPTY = 0x01;
        public const byte CRC_MODE_PDV = 0x02;
        public const byte CRC_MODE_SEND_BIN = 0x03;

        public const int A_PROZESSABBILD_ID = 0;
        public const int A_CONFIG_ID_PAE = 0x3001;
        public const int A_CONFID_ID_PAA = 0x3002;
        #endregion

        #region Compact
        public const byte ANZ_PAE_RES_Compact = 3;  // comapct 18R/38R
        public const byte ANZ_PAA_RES_Compact = 6;  // Compact 18R/38R
        /// <summary>
        /// ANZ_ANALOG 4 equals the AIn SizeConst in both compact PAE layouts. ANZ_AXIS 2 equals the
        /// SizeConst of their SysAcc, Limit20, Position20, BG20, StopDistanz20 and SysSpeed arrays.
        /// The attributes use literals, so each pair has to be edited together.
        /// </summary>
        public const byte ANZ_ANALOG = 4;   // analog for both Compact & DM500
        public const byte ANZ_AXIS = 2; // axis for compact

        /// <summary>
        /// 0x2E is 46, the PLCMXMerker SizeConst in both compact PAA layouts, which is written
        /// there as a literal.
        /// </summary>
        public const byte ANZ_PLCMERKER = 0x2e;
        public const byte ESS1 = 0x01;
        public const byte ESS2 = 0x02;
        public const byte ESS3 = 0x03;
        public const byte ESS4 = 0x04;
        public const byte OLC1 = 0x00;
        public const byte OLC2 = 0x02;
        public const byte SET_ZSC1 = 0x01;
        public const byte SET_ZSC2 = 0x02;
        /// <summary>
        /// S_SAMPLEANZ 12 and S_INDEFANZ 8 equal the Sample and indef array sizes of
        /// DigitalInfo_Typ. S_SAMPLEANZINFO 18 equals the Sample size of DigPass1Info_Typ. Those
        /// layouts use literals, not these constants.
        /// </summary>
        public const byte S_SAMPLEANZ = 12;
        public const byte S_INDEFANZ = 8;
        public const byte S_SAMPLEANZINFO = 18;
        #endregion

        #region Modular
        /// <summary>
        /// These equal the Modular array sizes in SMX100Process_Modular_TYP: 12 entries per axis
        /// array, 16 analog inputs and 8 analog adders.
        /// </summary>
        public const byte ANZ_AXIS_PA = 12;
        public const byte ANZ_ANALOG_PA = 16;
        public const byte ANZ_ANALOG_ADD = 8;
        #endregion

        #region SCP
        /// <summary>
        /// The SCP counts match SCPPC_TYP the same way: 12 for the axis arrays, 16 for AIn and 8
        /// for AnalogAddierer.
        /// </summary>
        public const byte SCP_ANZ_AXIS_PA = 12;
        public const byte SCP_ANZ_ANALOG_PA = 16;
        public const byte SCP_ANZ_ANALOG_ADD = 8;
        public const byte SCP_ANZ_CARTESIAN_POS = 8;
        public const byte SCP_ANZ_CARTESIAN_SPEED = 4;
        /// <summary>
        /// SCPPC_TYP sizes its MainJoint arrays with 11 and its AuxJoint arrays with 4. It sizes
        /// the Guard position and velocity arrays with 20, and the GuardDataState,
        /// ToolGuardDataState and TCPOriVector arrays with 2. These are the same numbers as the
        /// four constants here.
        /// </summary>
        public const byte SCP_KRS_MAX_MAINJOINTS = 11;
        public const byte SCP_KRS_MAX_AUXJOINTS = 4;
        public const byte SCP_KRS_MAX_GUARDSPROCESS = 20;
        public const byte SCP_KRS_MAX_ROBOTS = 2;
        #endregion

        #region SP100 Monitor memory segment size
        /// <summary>
        /// Each value is the segment width in bytes, the bit count in the name divided by 8. For
        /// example, 48 bits gives 6 and 1024 bits gives 0x80, which is 128.
        /// </summary>
        public const byte MEM_SEG_08BIT = 0x0001;
        public const byte MEM_SEG_16BIT = 0x0002;
        public const byte MEM_SEG_24BIT = 0x0003;
        public const byte MEM_SEG_32BIT = 0x0004;
        public const byte MEM_SEG_48BIT = 0x0006;
        public const byte MEM_SEG_64BIT = 0x0008;
        public const byte MEM_SEG_80BIT = 0x000a;
        public const byte MEM_SEG_96BIT = 0x000c;
        public const byte MEM_SEG_112BIT = 0x000e;
        public const byte MEM_SEG_128BIT = 0x0010;
        public const byte MEM_SEG_144BIT = 0x0012;
        public const byte MEM_SEG_192BIT = 0x0018;
        public const byte MEM_SEG_256BIT = 0x0020;
        public const byte MEM_SEG_320BIT = 0x0028;
        public const byte MEM_SEG_448BIT = 0x0038;
        public const byte MEM_SEG_1024BIT = 0x0080;
        /// <summary>
        /// 2048 bits is 256 bytes, one more than a byte can hold, so this last member is a short
        /// while all the others are bytes.
        /// </summary>
        public const short MEM_SEG_2048BIT = 0x0100;
        #endregion

        #region Timeouts and Byte Helpers
        /// <summary>
        /// The derived timeouts are computed only once, at type load. Call this after changing
        /// Command_Timeout_Interval, or they keep the old multiples. NextPacketTimeout is not
        /// updated here.
        /// </summary>
        public static void CalcTimeouts()
        {
            // Example: with Command_Timeout_Interval set to 3000, Command_Expire and
            // FirmwareRetriveTimeout become 6000, CRCRetriveTimeout becomes 18000 and
            // EraseFlash_Timeout becomes 12000.
            Command_Expire = Command_Timeout_Interval * 2;
            FirmwareRetriveTimeout = Command_Timeout_Interval * 2;
            // In the default unchecked context, a base interval above 357913941 makes this product
            // wrap to a negative number instead of throwing.
            CRCRetriveTimeout = Command_Timeout_Interval * 6;
            EraseFlash_Timeout = Command_Timeout_Interval * 4;
        }

        /// <summary>
        /// BuildInStopModePacket uses this to place bits 8-11 of SendCounter in byte 4 of the
        /// frame. dst is passed by ref so that an array element is updated in place, with no copy
        /// to write back.
        /// </summary>
        private static void SetLowNibble(ref byte dst, byte src)
        {
            // Only the low nibble of dst changes. src is masked to 4 bits, so 0x1F stores 0xF.
            dst = (byte)(dst & 0xF0);
            src &= 0x0F;
            dst = (byte)(dst | src);
        }

        /// <summary>
        /// Example: dst 0x23 and src 0x4 give 0x03 after masking and 0x43 after the shifted OR.
        /// BuildInStopModePacket stores bits 8-11 of TotalBlocks this way, above the SendCounter
        /// bits that SetLowNibble placed.
        /// </summary>
        private static void SetHighNibble(ref byte dst, byte src)
        {
            dst = (byte)(dst & 0x0F);
            // src is not masked, but the cast back to byte drops every bit shifted above bit 7.
            dst = (byte)(dst | (byte)(src << 4));
        }

        /// <summary>
        /// This keeps bits 0-3. BuildInStopModePacket applies it to a high byte to take bits 8-11
        /// of a 16-bit counter, so 0x01 from 0x0123 stays 0x01.
        /// </summary>
        private static byte GetLowNibble(byte val)
        {
            return (byte)(val & 0x0F);
        }

        /// <summary>
        /// This returns bits 4-7 shifted down to 0-3, so 0xA7 gives 0x0A.
        /// </summary>
        private static byte GetHighNibbl(byte val)
        {
            return (byte)((val & 0xF0) >> 4);
        }

        /// <summary>
        /// Example: 0x0123 gives 0x23. Negative values work too, because only the low eight bits
        /// are kept.
        /// </summary>
        private static byte GetLowByte(short val)
        {
            return (byte)(val & 0xFF);
        }

        /// <summary>
        /// The short is widened to int before masking. For -1, stored as 0xFFFF, the mask still
        /// gives 0xFF00 and the result is 0xFF, so sign extension cannot spill into the returned
        /// byte.
        /// </summary>
        private static byte GetHighByte(short val)
        {
            return (byte)((val & 0xFF00) >> 8);
        }
        #endregion

        #region Upload Sequences and Acknowledges
        /// <summary>
        /// This is keyed by UploadCommand. DVID has no entry, so an indexer lookup for it throws
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<UploadCommand, bool> Upload_Erase_Wait = new Dictionary<UploadCommand, bool>()
        {
            { UploadCommand.Config, true },
            { UploadCommand.Config_Ori, false },
            { UploadCommand.Offset_Table, true },
            { UploadCommand.Chk_Offset_Table, false },
            { UploadCommand.CRC, false },
            { UploadCommand.Firmware, true },
            { UploadCommand.SMF, true },
            { UploadCommand.PRF, true },
            { UploadCommand.PDF, true },
            { UploadCommand.FW, true }
        };

        /// <summary>
        /// Each entry lists init, data and finalize codes, in the order of
        /// Upload_Sequence_Definition (0, 1, 2). PDF reuses the PRF codes. FW lists ack codes and
        /// maps back to request codes through Command_Ack.
        /// </summary>
        public static Dictionary<UploadCommand, Command_Code[]> Upload_Sequence = new Dictionary<UploadCommand, Command_Code[]>()
        {
            { UploadCommand.Config, new Command_Code[] { Command_Code.DS_UPLDATABLOCK_INIT_CFG, Command_Code.DS_UPLDATABLOCK_CFG, Command_Code.DS_UPLDATABLOCK_FIN_CFG } },
            { UploadCommand.Config_Ori, new Command_Code[] { Command_Code.DS_CHECKDATABLOCK_INIT_CFG, Command_Code.DS_CHECKDATABLOCK_CFG, Command_Code.DS_CHECKDATABLOCK_FIN_CFG } },
            { UploadCommand.Offset_Table, new Command_Code[] { Command_Code.DS_UPLDATABLOCK_INIT_OFFSET, Command_Code.DS_UPLDATABLOCK_OFFSET, Command_Code.DS_UPLDATABLOCK_FIN_OFFSET } },
            { UploadCommand.Chk_Offset_Table, new Command_Code[] { Command_Code.DS_CHECKDATABLOCK_INIT_OFFSET, Command_Code.DS_CHECKDATABLOCK_OFFSET, Command_Code.DS_CHECKDATABLOCK_FIN_OFFSET } },
            { UploadCommand.CRC, new Command_Code[] { Command_Code.DS_UPLDATABLOCK_INIT_CRC, Command_Code.DS_UPLDATABLOCK_CRC, Command_Code.DS_UPLDATABLOCK_FIN_CRC } },
            { UploadCommand.Firmware, new Command_Code[] { Command_Code.DS_UPLDATABLOCK_INIT_FW, Command_Code.DS_UPLDATABLOCK_FW, Command_Code.DS_UPLDATABLOCK_FIN_FW } },
            { UploadCommand.SMF, new Command_Code[] { Command_Code.DS_UPLDATABLOCK_INIT_SMF, Command_Code.DS_UPLDATABLOCK_SMF, Command_Code.DS_UPLDATABLOCK_FIN_SMF } },
            { UploadCommand.PRF, new Command_Code[] { Command_Code.DS_UPLDATABLOCK_INIT_PRF, Command_Code.DS_UPLDATABLOCK_PRF, Command_Code.DS_UPLDATABLOCK_FIN_PRF } },
            { UploadCommand.PDF, new Command_Code[] { Command_Code.DS_UPLDATABLOCK_INIT_PRF, Command_Code.DS_UPLDATABLOCK_PRF, Command_Code.DS_UPLDATABLOCK_FIN_PRF } },
            { UploadCommand.FW, new Command_Code[] { Command_Code.DS_DATAUPLOAD_INIT_ACK_PRF, Command_Code.DS_DATAUPLOAD_ACK_PRF, Command_Code.DS_DATAUPLOAD_FIN_ACK_PRF } }
        };

        /// <summary>
        /// This maps a sent code to the code expected in reply. Several entries go from an ack back
        /// to its request, to cover a device-initiated flow. The FL_DIAGDEVICE entries expect
        /// Unknown. Enum members that share a value, such as FL_KIINFO and FL_KI_INFO, count as the
        /// same key, so adding both throws when the type loads.
        /// </summary>
        public static Dictionary<Command_Code, Command_Code> Command_Ack = new Dictionary<Command_Code, Command_Code>()
        {
            { Command_Code.SYSTEM_CONNECT, Command_Code.SYSTEM_CONNECT_ACK },
            { Command_Code.SYSTEM_DISCONNECT, Command_Code.SYSTEM_DISCONECT_ACK },
            { Command_Code.SYSTEM_GOTORUN, Command_Code.SYSTEM_GOTORUN_ACK },
            { Command_Code.SYSTEM_GOTOSTOP, Command_Code.SYSTEM_GOTOSTOP_ACK },
            { Command_Code.SYSTEM_IDLE, Command_Code.SYSTEM_IDLE_ACK },
            { Command_Code.FL_KIINFO, Command_Code.FL_KIINFO_ACK },
            { Command_Code.FL_SYSTEM_INFO, Command_Code.FL_SYSTEM_INFO_ACK },
            { Command_Code.SYSTEM_VERIFY, Command_Code.SYSTEM_VERIFY_ACK },
            { Command_Code.DS_UPLDATABLOCK_INIT_CFG, Command_Code.DS_DATAUPLOAD_INIT_ACK_CFG },
            { Command_Code.DS_UPLDATABLOCK_INIT_DVID, Command_Code.DS_DATAUPLOAD_INIT_ACK_DVID },
            { Command_Code.DS_UPLDATABLOCK_INIT_FW, Command_Code.DS_DATAUPLOAD_INIT_ACK_FW },
            { Command_Code.DS_UPLDATABLOCK_INIT_PRF, Command_Code.DS_DATAUPLOAD_INIT_ACK_PRF },
            { Command_Code.DS_UPLDATABLOCK_INIT_SMF, Command_Code.DS_DATAUPLOAD_INIT_ACK_SMF },
            { Command_Code.DS_DATAUPLOAD_INIT_ACK_FW, Command_Code.DS_UPLDATABLOCK_INIT_FW },
            { Command_Code.DS_UPLDATABLOCK_CFG, Command_Code.DS_DATAUPLOAD_ACK_CFG },
            { Command_Code.DS_UPLDATABLOCK_DVID, Command_Code.DS_DATAUPLOAD_ACK_DVID },
            { Command_Code.DS_UPLDATABLOCK_FW, Command_Code.DS_DATAUPLOAD_ACK_FW },
            { Command_Code.DS_UPLDATABLOCK_PRF, Command_Code.DS_DATAUPLOAD_ACK_PRF },
            { Command_Code.DS_UPLDATABLOCK_SMF, Command_Code.DS_DATAUPLOAD_ACK_SMF },
            { Command_Code.DS_DATAUPLOAD_ACK_FW, Command_Code.DS_UPLDATABLOCK_FW },
            { Command_Code.DS_UPLDATABLOCK_FIN_CFG, Command_Code.DS_DATAUPLOAD_FIN_ACK_CFG },
            { Command_Code.DS_UPLDATABLOCK_FIN_DVID, Command_Code.DS_DATAUPLOAD_FIN_ACK_DVID },
            { Command_Code.DS_UPLDATABLOCK_FIN_FW, Command_Code.DS_DATAUPLOAD_FIN_ACK_FW },
            { Command_Code.DS_UPLDATABLOCK_FIN_PRF, Command_Code.DS_DATAUPLOAD_FIN_ACK_PRF },
            { Command_Code.DS_UPLDATABLOCK_FIN_SMF, Command_Code.DS_DATAUPLOAD_FIN_ACK_SMF },
            { Command_Code.DS_DATAUPLOAD_FIN_ACK_FW, Command_Code.DS_UPLDATABLOCK_FIN_FW },
            { Command_Code.DL_REQDATABLOCK_CFG, Command_Code.DL_DATADNLOAD_ACK_CFG },
            { Command_Code.DL_REQDATABLOCK_DVID, Command_Code.DL_DATADNLOAD_ACK_DVID },
            { Command_Code.DL_REQDATABLOCK_FW, Command_Code.DL_DATADNLOAD_ACK_FW },
            { Command_Code.DS_SETFLASHSECTOR1, Command_Code.DS_SETFLASHSECTOR1_ACK },
            { Command_Code.DS_SETFLASHSECTOR2, Command_Code.DS_SETFLASHSECTOR2_ACK },
            { Command_Code.FL_KI_SEND_CRC, Command_Code.FL_KI_SEND_CRC_ACK },
            { Command_Code.FL_PROZESSDATA, Command_Code.FL_PROZESSDATA_ACK },
            { Command_Code.FL_PASS1_PICENCODER, Command_Code.FL_PIC_GEBERDATEN_ACK },
            { Command_Code.FL_SAFEBDATA, Command_Code.FL_SAFEBDATA_ACK },
            { Command_Code.FL_PASS1DATA_CFG, Command_Code.FL_PASS1DATA_ACK_CFG },
            { Command_Code.FL_PASS1DATA_FW, Command_Code.FL_PASS1DATA_ACK_FW },
            { Command_Code.FL_PASS1DATA_DVID, Command_Code.FL_PASS1DATA_ACK_DVID },
            { Command_Code.FL_PASS1DIG_INFO, Command_Code.FL_PASS1DIG_INFO_ACK },
            { Command_Code.FL_PASS1_ANALOG, Command_Code.FL_PASS1_ANALOG_ACK },
            { Command_Code.FL_PASS1_PT, Command_Code.FL_PASS1_PT_ACK },
            { Command_Code.FL_PROG_CRC, Command_Code.FL_PROG_CRC_ACK },
            { Command_Code.DS_UPLDATABLOCK_INIT_OFFSET, Command_Code.DS_DATAUPLOAD_INIT_ACK_OFFSET },
            { Command_Code.DS_UPLDATABLOCK_OFFSET, Command_Code.DS_DATAUPLOAD_ACK_OFFSET },
            { Command_Code.DS_UPLDATABLOCK_FIN_OFFSET, Command_Code.DS_UPLDATABLOCK_FIN_ACK_OFFSET },
            { Command_Code.DS_UPLDATABLOCK_INIT_CRC, Command_Code.DS_DATAUPLOAD_INIT_ACK_CRC },
            { Command_Code.DS_UPLDATABLOCK_CRC, Command_Code.DS_DATAUPLOAD_ACK_CRC },
            { Command_Code.DS_UPLDATABLOCK_FIN_CRC, Command_Code.DS_UPLDATABLOCK_FIN_ACK_CRC },
            { Command_Code.DS_DNLDATABLOCK_OFFSET, Command_Code.DS_DNLDATABLOCK_ACK_OFFSET },
            { Command_Code.DS_DNLDATABLOCK_TEST_OFFSET, Command_Code.DS_DNLDATABLOCK_TEST_OFFSET_ACK },
            { Command_Code.DS_DNLDATABLOCK_CRC, Command_Code.DS_DNLDATABLOCK_CRC_ACK },
            { Command_Code.DS_CHECKDATABLOCK_CFG, Command_Code.DS_DATACHECK_ACK_CFG },
            { Command_Code.DS_CHECKDATABLOCK_INIT_CFG, Command_Code.DS_DATACHECK_INIT_ACK_CFG },
            { Command_Code.DS_CHECKDATABLOCK_FIN_CFG, Command_Code.DS_DATACHECK_FIN_ACK_CFG },
            { Command_Code.DS_CHECKDATABLOCK_INIT_OFFSET, Command_Code.DS_DATACHECK_INIT_ACK_OFFSET },
            { Command_Code.DS_CHECKDATABLOCK_OFFSET, Command_Code.DS_DATACHECK_ACK_OFFSET },
            { Command_Code.DS_CHECKDATABLOCK_FIN_OFFSET, Command_Code.DS_DATACHECK_FIN_ACK_OFFSET },
            { Command_Code.FL_SCOPEENCODER_ACHSE1, Command_Code.FL_SCOPEENCODER_ACHSE1_ACK },
            { Command_Code.FL_SPEED_ENCODER_ACHSE1, Command_Code.FL_SPEED_ENCODER_ACHSE1_ACK },
            { Command_Code.FL_SCESS1_ACHSE1, Command_Code.FL_SCESS1_ACHSE1_ACK },
            { Command_Code.FL_SCESS2_ACHSE1, Command_Code.FL_SCESS2_ACHSE1_ACK },
            { Command_Code.FL_SCESS3_ACHSE1, Command_Code.FL_SCESS3_ACHSE1_ACK },
            { Command_Code.FL_SCESS4_ACHSE1, Command_Code.FL_SCESS4_ACHSE1_ACK },
            { Command_Code.FL_SCOPE_ELC_ACHSE1, Command_Code.FL_SCOPE_ELC_ACHSE1_ACK },
            { Command_Code.FL_MSC1_ACHSE1FILTER, Command_Code.FL_MSC1_ACHSE1FILTER_ACK },
            { Command_Code.FL_PSC1_ACHSE1FILTER, Command_Code.FL_PSC1_ACHSE1FILTER_ACK },
            { Command_Code.FL_SCOPEENCODER_ACHSE2, Command_Code.FL_SCOPEENCODER_ACHSE2_ACK },
            { Command_Code.FL_SPEED_ENCODER_ACHSE2, Command_Code.FL_SPEED_ENCODER_ACHSE2_ACK },
            { Command_Code.FL_SCESS1_ACHSE2, Command_Code.FL_SCESS1_ACHSE2_ACK },
            { Command_Code.FL_SCESS2_ACHSE2, Command_Code.FL_SCESS2_ACHSE2_ACK },
            { Command_Code.FL_SCESS3_ACHSE2, Command_Code.FL_SCESS3_ACHSE2_ACK },
            { Command_Code.FL_SCESS4_ACHSE2, Command_Code.FL_SCESS4_ACHSE2_ACK },
            { Command_Code.FL_SCOPE_ELC_ACHSE2, Command_Code.FL_SCOPE_ELC_ACHSE2_ACK },
            { Command_Code.FL_MSC1_ACHSE2FILTER, Command_Code.FL_MSC1_ACHSE2FILTER_ACK },
            { Command_Code.FL_PSC1_ACHSE2FILTER, Command_Code.FL_PSC1_ACHSE2FILTER_ACK },
            { Command_Code.FL_EX_Diag, Command_Code.FL_EX_Diag_ACK },
            { Command_Code.DL_MIRENO_CRC, Command_Code.DL_MIRENO_CRC_ACK },
            { Command_Code.DS_MIRENO_VALINIT, Command_Code.DS_MIRENO_VAL_ACK },
            { Command_Code.DS_MIRENO_VALCFGORI, Command_Code.DS_MIRENO_VAL_ACK },
            { Command_Code.DS_MIRENO_VALOT, Command_Code.DS_MIRENO_VAL_ACK },
            { Command_Code.DS_MIRENO_VALFIN, Command_Code.DS_MIRENO_VAL_ACK },
            { Command_Code.FL_HIDDEN_FIRMWARE_PARAMS, Command_Code.FL_HIDDEN_FIRMWARE_PARAMS_ACK },
            { Command_Code.DS_SETFLASHSECTOR1_ACK, Command_Code.DS_SETFLASHSECTOR1 },
            { Command_Code.FL_DIAGDEVICE0, Command_Code.Unknown },
            { Command_Code.FL_DIAGDEVICE1, Command_Code.Unknown },
            { Command_Code.FL_DIAGDEVICE2, Command_Code.Unknown },
            { Command_Code.FL_DIAGDEVICE3, Command_Code.Unknown },
            { Command_Code.FL_DIAGDEVICE4, Command_Code.Unknown },
            { Command_Code.FL_DIAGDEVICE5, Command_Code.Unknown },
            { Command_Code.FL_DIAGDEVICE6, Command_Code.Unknown },
            { Command_Code.FL_DIAGDEVICE7, Command_Code.Unknown },
            { Command_Code.FL_DIAGDEVICE8, Command_Code.Unknown },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_01, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_02, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_03, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_04, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_05, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_06, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_07, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_08, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_09, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_10, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_11, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_12, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_13, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_14, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_15, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_16, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_17, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_18, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_19, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_20, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_21, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_22, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_23, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_24, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_25, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_26, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_27, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_28, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_29, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_30, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_31, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_32, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_33, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_34, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_35, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_36, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_37, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_38, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_39, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_40, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_41, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_42, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_43, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_44, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_45, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_46, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_47, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_48, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_49, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_50, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_51, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_52, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_53, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_54, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_55, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_56, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_57, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_58, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_59, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_60, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_61, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_62, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_63, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_SET_ZUGRIFFSINDEX_64, Command_Code.DS_SET_ZUGRIFFSINDEX_ACK },
            { Command_Code.DS_DATAUPLOAD_INIT_ACK_PRF, Command_Code.DS_UPLDATABLOCK_INIT_PRF },
            { Command_Code.DS_DATAUPLOAD_ACK_PRF, Command_Code.DS_UPLDATABLOCK_PRF },
            { Command_Code.DS_DATAUPLOAD_FIN_ACK_PRF, Command_Code.DS_UPLDATABLOCK_FIN_PRF },
            { Command_Code.DS_DATADNLOAD_FRAM, Command_Code.DS_DATADNLOAD_FRAM_ACK }
        };
        #endregion

        #region Structures

        #region Packet

        // COMM32 / COMM33 format
        [StructLayout(LayoutKind.Sequential)]
        public class StopModeSendPacket
        {
            /// <summary>
            /// Sequential layout orders the marshalled fields as declared: RahmenID, Command,
            /// CmdParameter, frei, crc, then Data. Only Command and Data feed the frame that
            /// BuildInStopModePacket builds. The others are carried on the object but not copied
            /// into DataBuffer.
            /// </summary>
            public UInt16 RahmenID;
            /// <summary>
            /// This is the command byte that BuildInStopModePacket copies into frame byte 3. The
            /// Data getter refreshes it from Command.Cmd before every in-stop framing.
            /// </summary>
            public byte Command;
            public byte CmdParameter;
            public byte frei;
            public UInt16 crc;
            /// <summary>
            /// SizeConst 1 affects only marshalling. Managed code replaces Data with an array of
            /// the real payload size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] Data; 


            /// <summary>
            /// A Size of 0 allocates ModularPacketLen bytes so that Data is never empty. The
            /// zeroing loop still runs only to Size, but a new byte array is already all zeros.
            /// </summary>
            public StopModeSendPacket(UInt16 Size)
            {
                if(Size == 0){
                    Data = new byte[ModularPacketLen];
                }
                else{
                    // BuildInStopModePacket reads Data from index 0 up to DataBufferLength - 1, so
                    // Size must be at least that value. The Command constructor passes
                    // DataBufferLength itself, which is 26 for Compact and 134 for Modular in-stop
                    // commands.
                    Data = new byte[Size];
                }

                for(int i=0;i< Size;i++)
                {
                    Data[i] = 0;
                }
            }
        }
      

        // COMM32 / COMM33 format
        [StructLayout(LayoutKind.Sequential)]
        public class RecievePacket
        {
            /// <summary>
            /// The field order gives the marshalled layout of a reply. Because CommandAck is a
            /// four-byte enum, sequential marshalling aligns it to offset 4, which leaves two
            /// padding bytes after RahmenID.
            /// </summary>
            public UInt16 RahmenID;
            /// <summary>
            /// Command_Code has int as its underlying type, so this field takes four bytes when
            /// marshalled. In the frames this class builds, a command occupies a single byte.
            /// </summary>
            public Command_Code CommandAck;
            public byte CmdParameter;
            /// <summary>
            /// Betriebsart packs the device state into its low nibble and four flag bits into its
            /// high nibble. The properties below read the two halves separately.
            /// </summary>
            public byte Betriebsart;
            public UInt16 AlarmCode;
            public UInt16 FehlerCode;
            public UInt16 Systemticker;
            
            public UInt16 crc;
            public byte Reserved;

            /// <summary>
            /// Packet counter in Stopmode (packet must increase)
            /// </summary>
            public UInt16 Packet_Counter;
            public byte StartSign; //to indicate device operation mode

            /// <summary>
            /// As with StopModeSendPacket, only one Data byte takes part in marshalling, whatever
            /// length the managed array has.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] Data;

            /// <summary>
            /// This masks off the four flag bits 0x80, 0x40, 0x20 and 0x10, leaving the low nibble
            /// as the state. For example, 0xC4 gives Run (4).
            /// </summary>
            public Device_State Device_State
            {
                get
                {
                    byte value = (byte)Betriebsart;
                    // XOR on a bit already known to be set clears it. The four tests together
                    // therefore amount to value & 0x0F, leaving only the state nibble.
                    if ((value & 0x80) > 0)
                    {
                        value ^= 0x80;
                    }
                    if ((value & 0x40) > 0)
                    {
                        value ^= 0x40;
                    }
                    if ((value & 0x20) > 0)
                    {
                        value ^= (0x20);
                    }
                    if ((value & 0x10) > 0)
                    {
                        value ^= 0x10;
                    }
                    // The cast is not checked, so low-nibble values 9 to 15 yield Device_State
                    // values with no named member instead of throwing.
                    return (Device_State)value;
                }
            }
            public bool Is_ValidKI
            {
                get
                {
                    // CompactPacketLen is 32, which is 0x20, so this tests the 0x20 flag bit in
                    // Betriebsart. Changing the packet length constant would change this test as
                    // well.
                    return ((Betriebsart & CompactPacketLen) != 0);
                }
            }
            /// <summary>
            /// Bit 7 is one of the flags that Device_State strips off, so this flag is independent
            /// of the state. A Betriebsart of 0xC4 reports both verified flags together with Run.
            /// </summary>
            public bool Is_Config_Verified
            {
                get
                {
                    return ((Betriebsart & 0x80) != 0);
                }
            }

            /// <summary>
            /// This tests bit 6 of Betriebsart. For 0x45 it is true while Is_Config_Verified is
            /// false, and the state reads as Stop.
            /// </summary>
            public bool Is_Program_Verified
            {
                get
                {
                    return ((Betriebsart & 0x40) != 0);
                }
            }
        }
        #endregion

        #region Compact

        #region Upload
        /// <summary>
        /// In declaration order these fields take 96 bytes with no padding. Every Int16 and Int32
        /// falls on a multiple of its size; for example, DrivePSC is at 6, AIn at 28 and Limit20 at
        /// 40.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)] public class PAE_A_Compact_Typ
        {
            public Int16 Config_ID;
            public byte DriveBASE;
            public byte DriveJSS;
            public byte EA2_In8;
            public byte DriveEMU;
            public UInt16 DrivePSC;
            public byte DriveESS;
            public byte DriveZSC;
            public byte DriveOLC;
            public byte DriveELC;
            public byte DriveMSC;
            public byte DriveDMC;
            public byte DriveAMC;
            public byte DriveSF;
            public byte DI8;
            public byte DI16;
            public byte DI24;
            public byte DI32;
            public byte PLCTimer16;
            public byte Reserve1;

            public byte StartelementTimer;
            public byte AusgangZweihandTimer;
            public byte Startelement;
            public byte Anlauftest;
            public byte PLCTimer;
            public byte DriveTTS;

            /// <summary>
            /// ByValArray embeds each array inline. AIn takes 8 bytes at offset 28, SysAcc 4 bytes,
            /// and each Int32 pair 8 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public Int16[] AIn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int16[] SysAcc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int32[] Limit20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int32[] Position20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int32[] BG20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int32[] StopDistanz20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int16[] SysSpeed;

            public Int16 AnalogAddierer;
            public byte EA_IN8;
            public byte EA_IN16;
            public byte StartelementTimer2;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] EMU31_1_1;

            public byte DriveSMF;
            public byte PLCTimer24;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] FunctionalInput;

            public byte DriveDEM;
            public byte DriveGAM;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] Reserve2;
        }

        /// <summary>
        /// In order these fields take 92 bytes with no padding. DrivePSC_EN sits at 6, PLCMXMerker
        /// fills 20 to 65, and Diag_1_16 lands on the even offset 74.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)] public class PAA_A_Compact_Typ
        {
            public Int16 Config_ID;
            public byte DriveBASE;
            public byte DriveJSS_EN;
            public byte PLCTimer16_EN;
            public byte DriveEMU_EN;
            public UInt16 DrivePSC_EN;
            public byte DriveESS_EN;
            public byte DriveZSC_EN;
            public byte DriveOLC_EN;
            public byte DriveELC_EN;
            public byte DriveMSC_EN;
            public byte DriveDMC_EN;
            public byte DriveAMC_EN;
            public byte DriveSF_EN;
            public byte DO8;
            public byte HW_Output;
            public byte PLCMerker;
            public byte PLCTimer_EN;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)] public byte[] PLCMXMerker;

            public byte Diag_17_24;
            public byte Diag_25_32;
            public byte EnableEingangTimer;
            public byte EnableEingangZweihandTimer;
            public byte EnableStartelement;
            public byte EnableAnlauftest;
            public byte EAA1_8;
            public byte EAA2_8;
            public UInt16 Diag_1_16;
            public byte Diag_33_40;
            public byte Diag_41_48;
            public byte Diag_49_56;
            public byte EnableEingangTimer2;
            public byte DriveSMF_EN;
            public byte PLCTimer24_EN;
            public byte DriveEOS_EN;
            public byte DriveDEM_EN;
            public byte DrivePRF_EN;
            public byte DriveGAM_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] Reserve1;
        }

        /// <summary>
        /// Byte for byte this matches PAE_A_Compact_Typ up to DriveDEM at offset 91. After it,
        /// SCO_CMD1, SCO_CMD2 and eight EAE_SMMC bytes take the place of DriveGAM.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)] public class PAE_A_Compact_Typ_ex
        {
            public Int16 Config_ID;
            public byte DriveBASE;
            public byte DriveJSS;
            public byte EA2_In8;
            public byte DriveEMU;
            public UInt16 DrivePSC;
            public byte DriveESS;
            public byte DriveZSC;
            public byte DriveOLC;
            public byte DriveELC;
            public byte DriveMSC;
            public byte DriveDMC;
            public byte DriveAMC;
            public byte DriveSF;
            public byte DI8;
            public byte DI16;
            public byte DI24;
            public byte DI32;
            public byte PLCTimer16;
            public byte Reserve1;
            public byte StartelementTimer;
            public byte AusgangZweihandTimer;
            public byte Startelement;
            public byte Anlauftest;
            public byte PLCTimer;
            public byte DriveTTS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public Int16[] AIn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int16[] SysAcc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int32[] Limit20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int32[] Position20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int32[] BG20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int32[] StopDistanz20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public Int16[] SysSpeed;

            public Int16 AnalogAddierer;
            public byte EA_IN8;
            public byte EA_IN16;
            public byte StartelementTimer2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] EMU31_1_1;
            public byte DriveSMF;
            public byte PLCTimer24;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] FunctionalInput;
            public byte DriveDEM;
            public byte SCO_CMD1;
            public byte SCO_CMD2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] EAE_SMMC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Reserve2;//this should be 3 bytes only
        }

        /// <summary>
        /// This matches PAA_A_Compact_Typ through DrivePRF_EN at offset 84. Then SOC_Status1,
        /// SOC_Status2 and two EAA_SMMC bytes take the place of DriveGAM_EN, before Reserve1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)] public class PAA_A_Compact_Typ_ex
        {
            public Int16 Config_ID;
            public byte DriveBASE;
            public byte DriveJSS_EN;
            public byte PLCTimer16_EN;
            public byte DriveEMU_EN;
            public UInt16 DrivePSC_EN;
            public byte DriveESS_EN;
            public byte DriveZSC_EN;
            public byte DriveOLC_EN;
            public byte DriveELC_EN;
            public byte DriveMSC_EN;
            public byte DriveDMC_EN;
            public byte DriveAMC_EN;
            public byte DriveSF_EN;
            public byte DO8;
            public byte HW_Output;
            public byte PLCMerker;
            public byte PLCTimer_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)] public byte[] PLCMXMerker;
            public byte Diag_17_24;
            public byte Diag_25_32;
            public byte EnableEingangTimer;
            public byte EnableEingangZweihandTimer;
            public byte EnableStartelement;
            public byte EnableAnlauftest;
            public byte EAA1_8;
            public byte EAA2_8;
            public UInt16 Diag_1_16;
            public byte Diag_33_40;
            public byte Diag_41_48;
            public byte Diag_49_56;
            public byte EnableEingangTimer2;
            public byte DriveSMF_EN;
            public byte PLCTimer24_EN;
            public byte DriveEOS_EN;
            public byte DriveDEM_EN;
            public byte DrivePRF_EN;
            public byte SOC_Status1;
            public byte SOC_Status2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] EAA_SMMC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Reserve1;//this should be 6 bytes only
        }

        /// <summary>
        /// The six UInt16 header words and the four free bytes take the first 16 bytes. The PAE and
        /// PAA parts follow them in that order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class ProzessabbildA_Compact_Typ
        {
            public UInt16 ID;
            public UInt16 len;
            public UInt16 CRC;
            public UInt16 PAE_Offset;
            public UInt16 PAA_Offset;
            public UInt16 Ticker;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] free;// it should be 4 byte only
            public ConnectionConfig.PAE_A_Compact_Typ PAE;
            public ConnectionConfig.PAA_A_Compact_Typ PAA;
        }

        /// <summary>
        /// This has the same 16-byte header as ProzessabbildA_Compact_Typ. Only the PAE and PAA
        /// types differ, using the _ex layouts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class ProzessabbildA_Compact_Typ_EX
        {

            public UInt16 ID;
            public UInt16 len;
            public UInt16 CRC;
            public UInt16 PAE_Offset;
            public UInt16 PAA_Offset;
            public UInt16 Ticker;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] free;// it should be 4 byte only
            public ConnectionConfig.PAE_A_Compact_Typ_ex PAE;
            public ConnectionConfig.PAA_A_Compact_Typ_ex PAA;
        }
        #endregion

        #region Compact Diagnosis
        [StructLayout(LayoutKind.Sequential)]
        public class SystemInfo_Compact_Typ
        {
            /// <summary>
            /// The fields come to 60 bytes: four UInt16 CRC and count words, the serial number at
            /// offset 8, the version and spare bytes at 12 to 17, and 42 bytes of free1.
            /// </summary>
            public UInt16 CRC_Gesammt;
            public UInt16 CRC_Config;
            public UInt16 CRC_PLC;
            public UInt16 UploadCount;

            public UInt32 SeriellNbr;

            /// <summary>
            /// Firm_V1 to Firm_V4 have the same types as the Firmware constructor arguments (byte,
            /// byte, UInt16, byte), so they can be passed to it or to compaire without conversion.
            /// </summary>
            public byte Firm_V1;
            public byte Firm_V2;
            public UInt16 Firm_V3;
            public byte Firm_V4;
            public byte free_1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
            public short[] free1;
        }

        /// <summary>
        /// for failure logs
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class LogBook_SCP_Typ
        {
            public UInt64 Systemzeit;
            public UInt64 Fehlerzeit1;
            /// <summary>
            /// Fehler1/FehlerInfo1 and Fehler2/FehlerInfo2 sit between Fehlerzeit1 and Fehlerzeit2,
            /// and the third and fourth pairs sit between Fehlerzeit3 and Fehlerzeit4. Each group
            /// of four UInt16 fills 8 bytes, which keeps every UInt64 on an 8-byte boundary.
            /// </summary>
            public UInt16 Fehler1;
            public UInt16 FehlerInfo1;
            public UInt16 Fehler2;
            public UInt16 FehlerInfo2;
            public UInt64 Fehlerzeit2;
            public UInt64 Fehlerzeit3;
            public UInt16 Fehler3;
            public UInt16 FehlerInfo3;
            public UInt16 Fehler4;
            public UInt16 FehlerInfo4;
            public UInt64 Fehlerzeit4;
            /// <summary>
            /// In total this is 64 bytes: four 8-byte times, the error words and 8 free bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] free;

            //The Up counter value is represented by a 64bit unsigned integer value (LInt)
            //and is based on the internal 400MHz clock. 
            //Via the "Systemtime"(LWORD) the the current uptime of the device is displayed.
            //If 2 or more events happend at the same time, they are stored in the same event register.
            //The error register itself contains the information, which error was detected.
            //Logbook stores up to 4 errors. First 4 errors are stored. After that point all following errors are not stored !!
        }

        /// <summary>
        /// Field bus management
        /// Communication fault (Field bus interface ->SCP)
        /// It shows the communication status between the field bus slave in the SCP and their field bus master
        /// and it is based on the "Communication fault reason master & Communication fault reason slave"
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class FBus_SCP_Typ
        {
            //SCP communciation fault reason & communciation fault reason "Master" & "Slave" included
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public FBusCell_SCP_Typ[] Data;

            /// <summary>
            /// Eight 6-byte cells take 48 bytes, so with these 12 bytes the block is 60 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] free;
        }

        /// <summary>
        /// C# structs default to sequential layout, so this cell keeps its declared order without
        /// an attribute: two UInt16 values, then two bytes, 6 bytes in all.
        /// </summary>
        public struct FBusCell_SCP_Typ
        {
            public UInt16 FSoESA;
            public UInt16 FSoEAdr;
            public byte CommFaultReasonMaster;
            public byte CommFaultReasonSlave;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class FirmwareInfo_Modular_Typ
        {
            /// <summary>
            /// Five UInt32 fields, 20 bytes with no padding. The A and B values each come as a
            /// stored and calculated pair.
            /// </summary>
            public UInt32 Seriennummer;
            public UInt32 crcA_Fram;
            public UInt32 crcA_calculated;
            public UInt32 crcB_Fram;
            public UInt32 crcB_calculated;            
        }

        #region PassOne
        [StructLayout(LayoutKind.Sequential)]
        public class PicEncoderPass1_Typ
        {
            /// <summary>
            /// ushort1 to ushort3 are packed words read through the mask properties below. With the
            /// nine analog shorts, two UInt16 values and two bytes, the layout comes to 30 bytes.
            /// </summary>
            public UInt16 ushort1;
            public UInt16 ushort2;
            public UInt16 ushort3;
            public short AnalogIn1;
            public short AnalogIn2;
            public short AnalogIn3;
            public short AnalogIn4;
            public short AnalogPass1;
            public short AnalogPass2;
            public short AnalogFilter1;
            public short AnalogFilter2;
            public short AnalogAddierer;
            public UInt16 resFreqence;
            public UInt16 Zeigerlaenge;
            public byte FormFactor;
            public byte free4;

            /// <summary>
            /// The mask 0x00f keeps bits 0-3. The other accessors return masked bits without
            /// shifting, so their values keep the bit position. BrueckeInterf, for example, reads
            /// as 0 or 64.
            /// </summary>
            public short U_Encoder
            {
                get
                {
                    return (short)(ushort1 & 0x00f);
                }
            }
            /// <summary>
            /// 0x0030 keeps bits 4-5, so the values are 0, 16, 32 or 48.
            /// </summary>
            public short free5
            {
                get
                {
                    return (short)(ushort1 & 0x0030);
                }
            }
            public short BrueckeInterf
            {
                get
                {
                    return (short)(ushort1 & 0x0040);
                }
            }
            public short free1
            {
                get
                {
                    return (short)(ushort1 & 0x0080);
                }
            }
            public short Treiber1In
            {
                get
                {
                    // Bit 8 only, so this reads as 0 or 256.
                    return (short)(ushort1 & 0x0100);
                }
            }
            public short U_Diff_Treiber1
            {
                get
                {
                    // Bits 9-14 stay in place. With all of them set the value is 0x7E00, which is
                    // 32256, not 63.
                    return (short)(ushort1 & 0x7E00);
                }
            }
            /// <summary>
            /// When bit 15 of ushort1 is set, the int result exceeds the range of short, and in the
            /// default unchecked context the cast makes it negative; 0x8000 reads as -32768.
            /// </summary>
            public short Treiber2InOut
            {
                get
                {
                    // 0x8E00 overlaps bits 9-11 of the U_Diff_Treiber1 mask 0x7E00.
                    return (short)(ushort1 & 0x8E00);
                }
            }
            public short U_Diff_Treiber2
            {
                get
                {
                    // Bits 0-5 of ushort2 give 0 to 63. Because the mask starts at bit 0, this is
                    // the one Treiber value that reads without any offset.
                    return (short)(ushort2 & 0x003F);
                }
            }
            public short U_Ref
            {
                get
                {
                    // Bits 6-9, so the readings are multiples of 64 up to 960.
                    return (short)(ushort2 & 0x03C0);
                }
            }
            public short Counter
            {
                get
                {
                    // Bits 10-11, read as 0, 1024, 2048 or 3072.
                    return (short)(ushort2 & 0x0C00);
                }
            }
            public short free2
            {
                get
                {
                    // Bits 12-15. With bit 15 set, the unchecked cast gives a negative value; for
                    // example, 0xF000 reads as -4096.
                    return (short)(ushort2 & 0xF000);
                }
            }
            public short free3
            {
                get
                {
                    // Bits 0-3 of ushort3, from 0 to 15.
                    return (short)(ushort3 & 0x000F);
                }
            }
            public short INC_Counter1
            {
                get
                {
                    // Bits 4-15 stay in place, so a raw 0x0010 reads as 16. With bit 15 set the
                    // result turns negative: 0xFFF0 reads as -16.
                    return (short)(ushort3 & 0xfff0);
                }
            }
        }
        #endregion

        #region Diagdevice 4
        [StructLayout(LayoutKind.Sequential)]
        public class GAMDiagnosis_Typ
        {
            /// <summary>
            /// Two byte counters, then two alarm shorts, 6 bytes in all. GAM1_Alarm lands on offset
            /// 2 without padding.
            /// </summary>
            public byte GAM1_ResetCounter;
            public byte GAM2_ResetCounter;
            public short GAM1_Alarm;
            public short GAM2_Alarm;
        }
        #endregion

        [StructLayout(LayoutKind.Sequential)]
        public class PicEncoderPass1s_Typ
        {
            /// <summary>
            /// One 30-byte PicEncoderPass1_Typ per system, A first, then B.
            /// </summary>
            public PicEncoderPass1_Typ PicEncoderPass1SysA;
            public PicEncoderPass1_Typ PicEncoderPass1SysB;
        }

        #region Scope Encoder
        /// <summary>
        /// [0.Word: low Byte position20 A]
        /// [ ...: high Byte position20 A ]
        /// [2.Word: low Byte position20 B]
        /// [ ...: high Byte position20 B]
        /// [4.Word: low Byte vsystem A]
        /// [ ...: high Byte vsystem A]
        /// [6.Word: low Byte vsystem B]
        /// [ ...: high Byte vsystem B]
        /// [8.Word: low Byte acc_system]
        /// [ ...: high Byte acc_system]
        /// [10.Word: low Byte OUT]
        /// [ ...: high Byte OUT]
        /// [12.Word: low Byte free2]
        /// [ ...: high Byte free2]
        /// [14.Word: low Byte free3]
        /// [ ...: high Byte free3]
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class Scope_Encoder_Typ
        {
            /// <summary>
            /// As declared, position20A and position20B are Int32 values at offsets 0 and 4. The
            /// four Int16 values fill 8 to 15, and free1 and free2 sit at 16 and 20, giving 24
            /// bytes in all.
            /// </summary>
            public Int32 position20A;
            public Int32 position20B;
            public Int16 vsystemA;
            public Int16 vsystemB;
            public Int16 acc_system;
            public Int16 Outputs;
            public int free1;
            public int free2;
        }
        #endregion

        #region Scope speedEncoder
        ///<summary>
        /// [0.Word: low Byte vsystem A]
        /// [ ...: high Byte vsystem A]
        /// [2.Word: low Byte vsystem B]
        /// [ ...: high Byte vsystem B]
        /// [4.Word: low Byte Differential speed]
        /// [ ...: high Byte Differential speed]
        /// [6.Word: low Byte OUT]
        /// [ ...: high Byte OUT]
        /// [8.Word: positionOrgA)]
        /// [ ...: high Position ]
        /// [10.Word: positionOrgB]
        /// [ ... ]
        /// </summary> 
        [StructLayout(LayoutKind.Sequential)]
        public class Scope_SpeedEncoder_Typ
        {
            /// <summary>
            /// As declared, the four Int16 values fill offsets 0 to 7, positionOrgA is an Int32 at
            /// 8 and positionOrgB is at 12, giving 16 bytes.
            /// </summary>
            public Int16 vsystemA;
            public Int16 vsystemB;
            public Int16 vdiff;
            public Int16 Outputs;
            public int positionOrgA;
            public int positionOrgB;
        }

        #endregion

        #region Scope ESS
        ///<summary>
        /// [0.Word: low Byte vsystem]
        /// [ ...: high Byte vsystem]
        /// [2.Word: low Byte v_grenze_akt]
        /// [ ...: high Byte v_grenze_akt ]
        /// [4.Word: low Byte acc_akt]
        /// [ ...: high Byte acc_akt ]
        /// [6.Word: low Byte statusdiagnose]
        /// [ ...: high Byte statusdiagnose]
        /// [8.Word: low Byte OUT]
        /// [ ...: high Byte OUT ]
        /// </summary> 
        [StructLayout(LayoutKind.Sequential)]
        public class Scope_ESS_Typ
        {
            /// <summary>
            /// Five Int16 values, 10 bytes, in the same order as the summary lists them.
            /// </summary>
            public Int16 vsystem;
            public Int16 v_grenze_akt;
            public Int16 acc_akt;
            public Int16 statusdiagnose;
            public Int16 Outputs;
        }
        #endregion

        #region Scope ePLC
        ///<summary>
        /// [0.Word: low Byte position20A]
        /// [ ...: high Byte position20A]
        /// [2.Word: low Byte bremspositionA]
        /// [ ...: high Byte bremspositionA ]
        /// [4.Word: low Byte stopdistanz]
        /// [ ...: high Byte stopdistanz ]
        /// [6.Word: low Byte vsystemA]
        /// [ ...: high Byte vsystemA]
        /// [8.Word: low Byte acc_system ]
        /// [ ...: high Byte acc_system]
        /// [10.Word: low Byte Outputs]
        /// [ ...: high Byte Outputs]
        /// </summary> 
        [StructLayout(LayoutKind.Sequential)] 
        public class Scope_ELC_Typ
        {
            /// <summary>
            /// In code, the three Int32 fields take offsets 0, 4 and 8, and the Int16 fields take
            /// 12, 14 and 16. Sequential marshalling pads the end to a multiple of 4, so
            /// Marshal.SizeOf gives 20.
            /// </summary>
            public Int32 position20A;
            public Int32 bremspositionA;
            public Int32 stopdistanz;
            public Int16 vsystemA;
            public Int16 acc_system;
            public Int16 Outputs;
        }
        #endregion

        #region Scope Filter
        ///<summary>
        /// [0.Word: low Byte vsystem]
        /// [ ...: high Byte vsystem ]
        /// [2.Word: low Byte v_limit]
        /// [ ...: high Byte v_limit]
        /// [4.Word: low Byte integral]
        /// [ ...: high Byte integral]
        /// [6.Word: low Byte status]
        /// [ ...: high Byte status ]
        /// [8.Word: low Byte OUT]
        /// [ ...: high Byte OUT ]
        /// </summary> 
        [StructLayout(LayoutKind.Sequential)]
        public class Scope_Filter_Typ
        {
            /// <summary>
            /// As declared, vsystem and v_limit fill 0 to 3, integral is an Int32 at offset 4,
            /// status is at 8 and Outputs at 10, giving 12 bytes in all.
            /// </summary>
            public UInt16 vsystem;
            public UInt16 v_limit;
            public Int32 integral;
            public Int16 status;
            public Int16 Outputs;
        }
        #endregion

        #region MIRENO CRC
        [StructLayout(LayoutKind.Sequential)]
        public class MIRENO_OFFSET_TYPE
        {
            /// <summary>
            /// This embeds ANZ_VARIABLE four-byte MIRENO_VAR_TYPE entries inline, 4000 bytes, ahead
            /// of the two reserve words.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ANZ_VARIABLE)]
            public MIRENO_VAR_TYPE[] ModifiedVarsTable;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int16[] reserve;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class MIRENO_CRC_Compact : ICloneable, IEquatable<ConnectionConfig.MIRENO_CRC_Compact>
        {
            /// <summary>
            /// Two 20-byte halves make 40 bytes, the value of Device_MIRENO_CRC_Len. The INV_ half
            /// repeats the first half field for field at offsets 20 to 39; Seriennummer is at 12
            /// and INV_Seriennummer at 32.
            /// </summary>
            public UInt16 CRC_LDV;
            public UInt16 BuildNr_LDV;    
            public UInt16 CRC_PDV;
            public UInt16 BuildNr_PDV;
            public UInt16 CRC_PEV;
            public UInt16 BuildNr_PEV;
            public UInt32 Seriennummer;
            public UInt16 CRC_AFB;
            public byte Send_Mode;
            public byte Reserve;
            public UInt16 INV_CRC_LDV;
            public UInt16 INV_buildNr_LDV;
            public UInt16 INV_CRC_PDV;
            public UInt16 INV_BuildNr_PDV;
            public UInt16 INV_CRC_PEV;
            public UInt16 INV_BuildNr_PEV;
            public UInt32 INV_Seriennummer;
            public UInt16 INV_CRC_AFB;
            public byte INV_Send_Mode;
            public byte reserve;

            /// <summary>
            /// MemberwiseClone copies the fields. This class has only value fields, so the clone is
            /// independent of the source.
            /// </summary>
            public object Clone()
            {
                return this.MemberwiseClone();
            }

            /// <summary>
            /// Equality looks only at CRC_PEV and CRC_LDV. Build numbers, serial number and send
            /// mode are ignored.
            /// </summary>
            public bool Equals(ConnectionConfig.MIRENO_CRC_Compact other)
            {
                // == is not overloaded on this class, so this is a reference check and does not
                // call back into Equals. Only Equals with this parameter type, or
                // EqualityComparer<T>.Default, uses the CRC comparison. A call through
                // object.Equals(object) still compares references.
                if (other == null) return false;
                return  this.CRC_PEV == other.CRC_PEV && 
                        this.CRC_LDV == other.CRC_LDV;                        
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public class MIRENO_CRC_Modular :ICloneable, IEquatable<MIRENO_CRC_Modular>
        {
            /// <summary>
            /// Identifier and Send_Mode take the first two bytes and the build numbers follow as
            /// UInt16. From offset 8, the CRCs, the serial number and Checksum are UInt32, which
            /// makes 32 bytes. Unlike the compact form, every CRC here is 32-bit.
            /// </summary>
            public byte Identifier;
            public byte Send_Mode;
            public UInt16 BuildNr_LDV;
            public UInt16 BuildNr_PDV;
            public UInt16 BuildNr_PEV;
            public UInt32 CRC_LDV;
            public UInt32 CRC_PDV;
            public UInt32 CRC_PEV;
            public UInt32 CRC_AFB;
            public UInt32 Seriennummer;
            public UInt32 Checksum;

            public object Clone()
            {
                // Every field is a value type, so the shallow MemberwiseClone copy shares nothing
                // with the source.
                return this.MemberwiseClone();
            }

            /// <summary>
            /// As with the compact form, only CRC_PEV and CRC_LDV are compared.
            /// </summary>
            public bool Equals(ConnectionConfig.MIRENO_CRC_Modular other)
            {
                // As in the compact form, == is not overloaded, so this null test compares
                // references only.
                if (other == null) return false;
                return (this.CRC_PEV == other.CRC_PEV && this.CRC_LDV == other.CRC_LDV);
            }
        }
        #endregion
        #endregion
        #endregion

        #region Modular Monitor Process
        /// <summary>
        /// Only bytes and byte arrays, 184 bytes in all, so declaration order alone fixes every
        /// offset with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SP100PAE_A_Modular_Typ
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveAMC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveDMC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveJSS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveELC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveESS;
            public byte DriveBASE;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveOLC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveMSC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DrivePSC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSF;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveZSC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DrivePDM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveECS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveACS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveICS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveDEM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveEMU;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] PLCTimer;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] StartelementTimer;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] free2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Anlauftest;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] AusgangZweihandTimer;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
            public byte[] DI;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] SCO_status;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Meisterschalter_Eingang;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] FIn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] EAE_SMMC;
        }

        /// <summary>
        /// 316 bytes of bytes and byte arrays, laid out in declaration order with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SP100PAA_A_Modular_Typ
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveAMC_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveDMC_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveJSS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveELC_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveESS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveOLC_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveMSC_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DrivePSC_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSF_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveZSC_EN;
            public byte DriveBASE_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DrivePDM_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveECS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveACS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveICS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveDEM_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveEMU_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] PLCTimer_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] EnableEingangTimer;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] EnableAnlauftest;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] EnableEingangZweihandTimer;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public byte[] DO;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] PLCMXMerker;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] SCO_cmd_status;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Meisterschalter_Enable;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] EAA_SMMC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] free3;
        }

        /// <summary>
        /// Four 12-entry Int32 arrays take 192 bytes. Two 12-entry Int16 arrays and one 16-entry
        /// Int16 array take 80 bytes, and 8 Int32 adders take 32 bytes, for 304 in all. The adders
        /// start at 272, which is already 4-aligned.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SMX100Process_Modular_TYP
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int32[] Limit20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int32[] Position20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int32[] BG20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int32[] StopDistanz20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int16[] SysSpeed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int16[] SysAcc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int16[] AIn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Int32[] AnalogAddierer;
        }

        /// <summary>
        /// The 16-byte header plus 184, 316 and 304 bytes for PAE, PAA and PC adds up to 820, the
        /// value of MAX_PROZESSDIAG2_Modular.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class ProzessabbildA_Modular_Typ
        {
            public UInt16 ID;
            public UInt16 Ticker;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public UInt16[] free;
            public SP100PAE_A_Modular_Typ PAE;
            public SP100PAA_A_Modular_Typ PAA;
            public SMX100Process_Modular_TYP PC;
        }
        #endregion

        #region  Modular Diagdevice
        [StructLayout(LayoutKind.Sequential)]
        public class SystemInfo_Modular_Typ
        {
            /// <summary>
            /// UploadCount at 6, SeriellNbr at 8 and the Firm fields at 12 to 16 sit at the same
            /// offsets as in SystemInfo_Compact_Typ. The CRC words are placed differently.
            /// </summary>
            public UInt16 free01;
            public UInt16 free02;
            public UInt16 free03;
            public UInt16 UploadCount;

            public UInt32 SeriellNbr;

            public byte Firm_V1;
            public byte Firm_V2;
            public UInt16 Firm_V3;
            public byte Firm_V4;
            public byte free_1;
            /// <summary>
            /// Restlaufzeit ends at offset 20, so the two UInt32 CRCs land 4-aligned at 20 and 24.
            /// free1 then brings the layout to 56 bytes.
            /// </summary>
            public UInt16 Restlaufzeit;
            public UInt32 CRC_Config2;
            public UInt32 CRC_PLC2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public short[] free1;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class SystemInfo_SCP_Typ
        {
            /// <summary>
            /// UploadCount, SeriellNbr and the Firm fields again share the offsets of the compact
            /// and modular system info. Hardware_ver, FPGA_ver and free_2 fill 17 to 19, so
            /// CRC_Config starts at 20 and the layout totals 60 bytes.
            /// </summary>
            public UInt16 Restlaufzeit;
            public UInt16 Temperatur;
            public UInt16 free_1;
            public UInt16 UploadCount;
            public UInt32 SeriellNbr;

            public byte Firm_V1;
            public byte Firm_V2;
            public UInt16 Firm_V3;
            public byte Firm_V4;

            public byte Hardware_ver;
            public byte FPGA_ver;
            public byte free_2;

            public UInt32 CRC_Config;
            public UInt32 CRC_AWL;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] free1;
        }
        #endregion

        #region SCP MONITOR PROCESS
        [StructLayout(LayoutKind.Sequential)]
        public class SCPPAE_TYP
        {
            /// <summary>
            /// Unlike the modular PAE, this block opens with its own UInt16 ID, followed only by
            /// bytes and byte arrays.
            /// </summary>
            public UInt16 ID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveSAC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSDI;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSLI;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSEL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveSSX;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveBase;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSLP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveSLS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DriveSCA;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveEOS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSOS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveECS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveACS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveICS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveDEM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DriveEDM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveESA;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveSBT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveFDB;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveSRX;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] PLCTimer;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Startelemente;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Anlauftest;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Zweihand;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Meisterschalter;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] CFlipFlop;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Restart;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DI;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] EAdresse;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] FE;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] SCO_Status;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSZMc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSLSc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DriveSCUc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveSOM;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class SCPPAA_TYP
        {
            /// <summary>
            /// As with SCPPAE_TYP, a UInt16 ID comes first and only byte arrays follow, so no
            /// padding arises inside the block.
            /// </summary>
            public UInt16 ID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveSAC_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveSDI_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveSLI_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSEL_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveSSX_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveBase_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveSLP_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveSLS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DriveSCA_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveEOS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSOS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveECS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DriveACS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveICS_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveDEM_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DriveEDM_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveESA_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveSBT_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveFDB_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] DriveSRX_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] PLCTimer_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ETimer_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Anlauftest_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Zweihand_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Meisterschalter_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] CFlipFlop_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Restart_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] CBool_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DO;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] SDO;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] SREL;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DOut;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] SHi;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] SLo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] AAdresse;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] PLCMXMerker;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] SCO_cmd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSZMc_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DriveSLSc_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DriveSCUc_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DriveSOM_EN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] FA;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class SCPPC_TYP
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int32[] Limit20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int32[] Position20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int32[] BG20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int32[] StopDistanz20;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int32[] AxisGroup;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int16[] SysSpeed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int16[] SysAcc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int16[] AIn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Int32[] AnalogAddierer;
            /// <summary>
            /// MainJointState's 22 bytes end at offset 374, which is not a multiple of 4, so
            /// sequential marshalling inserts 2 padding bytes before MainJointPos. The later
            /// AuxJointState takes 8 bytes, so the Int32 array after it stays aligned without
            /// padding.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public UInt16[] MainJointState;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public Int32[] MainJointPos;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public Int32[] MainJointVel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public Int32[] MainJointAcc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public UInt16[] AuxJointState;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] AuxJointPos;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] AuxJointVel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Int32[] AuxJointAcc;
            /// <summary>
            /// The seven Guard arrays of 20 Int32 values each take 560 bytes together.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Int32[] GuardPosX;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Int32[] GuardPosY;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Int32[] GuardPosZ;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Int32[] GuardVelSquare;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Int32[] GuardVelX;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Int32[] GuardVelY;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Int32[] GuardVelZ;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public UInt16[] GuardDataState;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public UInt16[] ToolGuardDataState;
            /// <summary>
            /// Nine two-entry TCPOriVector arrays close the layout, 72 bytes in all.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] TCPOriVectorX_X;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] TCPOriVectorX_Y;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] TCPOriVectorX_Z;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] TCPOriVectorY_X;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] TCPOriVectorY_Y;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] TCPOriVectorY_Z;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] TCPOriVectorZ_X;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] TCPOriVectorZ_Y;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Int32[] TCPOriVectorZ_Z;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class ProzessabbildA_SCP_Typ
        {
            /// <summary>
            /// Three UInt16 words come before the 12 free bytes, 18 bytes in all, one word more
            /// than the modular header because of len.
            /// </summary>
            public UInt16 ID;
            public UInt16 Ticker;
            public UInt16 len;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public UInt16[] free;
            public SCPPAE_TYP PAE;
            public SCPPAA_TYP PAA;
            public SCPPC_TYP PC;
        }
        #endregion SCP MONITOR PROCESS

        #endregion

        #region Structures without marshall

        /// <summary>
        /// One outgoing command and its framing state. The constructor sizes StopModeSendPacket
        /// once from Mode and Device. SendCounter, TotalBlocks and the payload in
        /// StopModeSendPacket.Data are only read here, never written, so they must be set before
        /// Data is read.
        /// </summary>
        public class Command:IDisposable
        {
            public Connected_Device_Type Device;
            public Command_State State;
            /// <summary>
            /// Mode and Device together select the frame length and layout in DataLength,
            /// DataBufferLength and Data. They are public fields, but the send packet is sized from
            /// them only once, in the constructor.
            /// </summary>
            public Send_Mode Mode;
            public Command_Code Cmd;

            //By default Retry Count is set to Zero (First time Execution)
            public int MaxRetry;

            /// <summary>
            /// KommunikationsID is byte 0 of TCP frames, in both non-stop and in-stop mode. Serial
            /// frames do not use it.
            /// </summary>
            public byte KommunikationsID;

            /// <summary>
            /// This is only the initial value. Execute overwrites it from NextPacketTimeout.
            /// </summary>
            public int TimeOutInterval = Command_Timeout_Interval;

            /// <summary>
            /// Each normal read of Data replaces this array with a new one, so an array obtained
            /// from an earlier read keeps the old frame.
            /// </summary>
            public byte[] DataBuffer;
            public StopModeSendPacket StopModeSendPacket;
            public RecievePacket RecievePacket;

            public Command_Code Act;
            public DateTime StartPoint;
            public bool AutoRemove;

            //for sending long packets
            public UInt32 TCPNonStopValue = 3000;

            /// <summary>
            /// If MRetry is 0, MaxRetry stays at 0. Otherwise MaxRetry becomes MRetry - 1, because
            /// the first send is not counted as a retry.
            /// </summary>
            public Command(Connected_Device_Type InDev, Command_Code Incmd, byte MRetry, Send_Mode Forcemode = Send_Mode.None)
            {
                Device = InDev;
                Mode = Forcemode;
                Cmd = Incmd;
                // MRetry is a byte, so this test keeps the subtraction from going below zero: 1
                // gives 0 and 6 gives 5.
                if (MRetry > 0)
                {
                    MaxRetry = MRetry - 1;
                }

                // The send packet is sized from Mode and Device as set just above, so those
                // assignments must come first. With Mode None the size is 0, and
                // StopModeSendPacket then falls back to ModularPacketLen bytes.
                this.StopModeSendPacket = new StopModeSendPacket(DataBufferLength);
            }

            /// <summary>
            /// Execute stamps the start time and takes its timeout from NextPacketTimeout, which a
            /// previous command may have set. It then sets NextPacketTimeout for the command that
            /// follows. After E_SEND_LAST_PACKET the next command gets twice the base interval,
            /// 10000 ms by default.
            /// </summary>
            public void Execute()
            {
                // Execute is the only Command_State value this class ever assigns.
                State = Command_State.Execute;
                this.StartPoint = DateTime.Now;
                // NextPacketTimeout is read before the branch below rewrites it. That order is
                // what lets the previous command's choice apply to this command.
                this.TimeOutInterval = NextPacketTimeout;

                if (this.Cmd == Command_Code.E_SEND_LAST_PACKET)
                {
                    // After this, the next Execute takes 10000 ms by default. Unless that command
                    // is also E_SEND_LAST_PACKET, it puts the slot back to the base interval for
                    // the command after it.
                    NextPacketTimeout = Command_Timeout_Interval *  2;
                }
                else
                {
                    NextPacketTimeout = Command_Timeout_Interval;
                }
            }

            /// <summary>
            /// This gives the full frame length per mode: 1 for serial non-stop, 6 for TCP
            /// non-stop, and 32 or 140 for in-stop Compact or Modular. It gives 0 for Unknown and
            /// None, and also for SCP, which has no case here.
            /// </summary>
            public int DataLength
            {
                get
                {
                    int ret = 0;
                    switch (this.Mode)
                    {
                        // These lengths equal the sizes of the arrays the Data getter allocates
                        // for the same Mode and Device: 1, 6, 32 or 140.
                        case Send_Mode.Serial_NonStop:
                            ret = 1;
                            break;
                        case Send_Mode.Serial_InStop:
                        case Send_Mode.TCP_InStop:
                            switch (this.Device)
                            {
                                case Connected_Device_Type.Unknown:
                                    ret = 0;
                                    break;

                                case Connected_Device_Type.Compact:
                                    ret = CompactPacketLen;
                                    break;

                                case Connected_Device_Type.Modular:
                                    ret = ModularPacketLen;
                                    break;
                            }
                            break;


                        case Send_Mode.TCP_NonStop:
                            ret = 6;
                            break;
                    }

                    return ret;
                }
            }

            /// <summary>
            /// Modular is 128 here, while DataBufferLength gives 134 (140 - 6) for the same mode.
            /// The two properties are not interchangeable.
            /// </summary>
            public UInt16 UploadDataBufferLength
            {
                get
                {
                    UInt16 ret = 0;
                    switch (this.Mode)
                    {
                        case Send_Mode.Serial_NonStop:
                            // Non-stop modes carry no upload payload, so both give 0.
                            ret = 0;
                            break;
                        case Send_Mode.Serial_InStop:
                        case Send_Mode.TCP_InStop:
                            switch (this.Device)
                            {
                                case Connected_Device_Type.Unknown:
                                    ret = 0;
                                    break;

                                case Connected_Device_Type.Compact:
                                    // 26, the same as DataBufferLength for a Compact device.
                                    ret = CompactPacketLen - 6;
                                    break;

                                case Connected_Device_Type.Modular:
                                    ret = 128;
                                    break;
                            }
                            break;


                        case Send_Mode.TCP_NonStop:
                            ret = 0;
                            break;
                    }

                    return ret;
                }
            }

            /// <summary>
            /// This is the payload bytes per in-stop frame: the frame length minus the 5 header
            /// bytes and 1 checksum byte, so 26 for Compact and 134 for Modular. It gives 0 in
            /// every other case.
            /// </summary>
            public UInt16 DataBufferLength
            {
                get
                {
                    UInt16 ret = 0;
                    switch (this.Mode)
                    {
                        case Send_Mode.Serial_NonStop:
                            ret = 0;
                            break;
                        case Send_Mode.Serial_InStop:
                        case Send_Mode.TCP_InStop:
                            switch (this.Device)
                            {
                                case Connected_Device_Type.Unknown:
                                    ret = 0;
                                    break;

                                case Connected_Device_Type.Compact:
                                    // 32 - 6 = 26 payload bytes. They fill indices 5 to 30 and
                                    // leave index 31 for the checksum.
                                    ret = CompactPacketLen - 6;
                                    break;

                                case Connected_Device_Type.Modular:
                                    // 140 - 6 = 134. The Command constructor passes this value to
                                    // StopModeSendPacket, so it is also the Data array length for
                                    // Modular in-stop commands.
                                    ret = ModularPacketLen - 6;
                                    break;
                            }
                            break;


                        case Send_Mode.TCP_NonStop:
                            ret = 0;
                            break;
                    }

                    return ret;
                }
            }
            /// <summary>
            /// The getter builds a fresh DataBuffer on every read, so each read also rewrites
            /// StopModeSendPacket.RahmenID and Command. It returns null for an in-stop mode with an
            /// Unknown device. Any Mode not listed, including None, falls through and returns
            /// whatever DataBuffer held before.
            /// </summary>
            public byte[] Data
            {
                get
                {
                    // Frame building uses SendCounter, TotalBlocks, Cmd and
                    // StopModeSendPacket.Data as they stand at the moment of the read, so each of
                    // them must be set before Data is read.
                    switch (this.Mode)
                    {
                        case Send_Mode.Serial_NonStop:
                            // A serial non-stop command is a single byte, the command code itself,
                            // with no framing or checksum.
                            DataBuffer = new byte[1];
                            DataBuffer[0] = (byte)Cmd;
                            break;

                        case Send_Mode.Serial_InStop:
                            // RahmenID and Command are assigned before the device check, so the
                            // packet object changes even when the Unknown case then returns null.
                            this.StopModeSendPacket.RahmenID = ConnectionConfig.RID;
                            this.StopModeSendPacket.Command = (byte)Cmd;
                            // An SCP device matches none of these cases, so for Serial_InStop the
                            // getter returns DataBuffer unframed, exactly as it was before the
                            // read.
                            switch (this.Device)
                            {
                                case Connected_Device_Type.Unknown:
                                    return null;

                                case Connected_Device_Type.Compact:
                                    // A new array is all zeros, so byte 4 starts clear before the
                                    // nibble writes in BuildInStopModePacket.
                                    DataBuffer = new byte[CompactPacketLen];
                                    // A Compact serial frame always uses 0x00 as the leading ID
                                    // byte, whatever the block number.
                                    BuildInStopModePacket(0x00);
                                    break;

                                case Connected_Device_Type.Modular:
                                    DataBuffer = new byte[ModularPacketLen];
                                    // A Modular serial frame starts with START_SIGN only for the
                                    // first block and with NEXT_SIGN for every later block.
                                    // SendCounter therefore has to be advanced before Data is read
                                    // for the next block.
                                    if(this.SendCounter == 1)
                                    {
                                        BuildInStopModePacket(ConnectionConfig.START_SIGN); //0xc3
                                    }
                                    else
                                    {
                                        BuildInStopModePacket(ConnectionConfig.NEXT_SIGN); //0xc0
                                    }                                    
                                    break;
                            }
                            break;


                        case Send_Mode.TCP_NonStop:
                            // A TCP non-stop frame is 6 bytes: the ID, the command, then
                            // TCPNonStopValue in host byte order. BitConverter gives little-endian
                            // on x86, so 3000 is sent as B8 0B 00 00.
                            DataBuffer = new byte[6];
                            this.DataBuffer[0] = KommunikationsID;
                            this.DataBuffer[1] = (byte)Cmd;
                            byte[] nonstopvalue = System.BitConverter.GetBytes(TCPNonStopValue);
                            for (int i = 0; i < 4; i++)
                            {
                                this.DataBuffer[2 + i] = nonstopvalue[i];
                            }
                            break;

                        case Send_Mode.TCP_InStop:
                            this.StopModeSendPacket.RahmenID = ConnectionConfig.RID;
                            this.StopModeSendPacket.Command = (byte)Cmd;
                            // An SCP device matches no case here. The framing call below then
                            // writes into whatever DataBuffer held before, and throws
                            // NullReferenceException if no earlier read has set it.
                            switch (this.Device)
                            {
                                case Connected_Device_Type.Unknown:
                                    return null;

                                case Connected_Device_Type.Compact:
                                    DataBuffer = new byte[CompactPacketLen];
                                    break;

                                case Connected_Device_Type.Modular:
                                    DataBuffer = new byte[ModularPacketLen];
                                    break;
                            }
                            // Over TCP the leading byte is KommunikationsID rather than a
                            // start/next sign. This one call frames the packet for both device
                            // types.
                            BuildInStopModePacket(KommunikationsID);
                            break;
                    }

                    // For Serial_NonStop the returned array holds only the command byte; for
                    // example, SYSTEM_IDLE gives { 5 }.
                    return DataBuffer;
                }
            }

            /// <summary>
            /// This starts at 1 because the Modular serial framing tests for 1 to detect the first
            /// block.
            /// </summary>
            public Int16 SendCounter = 1;
            /// <summary>
            /// Neither counter is changed anywhere in this class. For a single-block transfer, the
            /// defaults of 1 and 1 already describe the frame.
            /// </summary>
            public Int16 TotalBlocks = 1;

            /// <summary>
            /// Frames a stop-mode packet in DataBuffer, which the caller must already have sized to
            /// the full frame. Byte 0 is the given ID, bytes 1 and 2 are the low bytes of
            /// SendCounter and TotalBlocks, byte 3 is the command, and byte 4 packs bits 8-11 of
            /// each count. The payload starts at byte 5 and the last byte is an XOR checksum. For
            /// example, SendCounter 0x0123 with TotalBlocks 0x0456 gives byte1 0x23, byte2 0x56 and
            /// byte4 0x41.
            /// </summary>
            public bool BuildInStopModePacket(byte ID)
            {
                this.DataBuffer[0] = ID;

                // Only the low byte is placed here. The upper bits go into the nibbles of byte 4.
                this.DataBuffer[1] = GetLowByte((Int16)this.SendCounter); //load counter but it use only lower byte

                // For a single-block transfer, SendCounter 1 and TotalBlocks 1 make bytes 1 and 2
                // equal to 0x01 and byte 4 equal to 0x00.
                this.DataBuffer[2] = GetLowByte((Int16)this.TotalBlocks);

                // The command byte comes from StopModeSendPacket, which the Data getter refreshes
                // from Cmd just before calling this. A direct call without that step frames
                // whatever command byte the packet last held.
                this.DataBuffer[3] = this.StopModeSendPacket.Command;

                // Only the low nibble of each high byte fits, so block counters above 4095
                // (0x0FFF) wrap on the wire.
                byte LowNibble1 = GetLowNibble(GetHighByte((Int16)this.SendCounter));
                byte LowNibble2 = GetLowNibble(GetHighByte((Int16)this.TotalBlocks));

                // Byte 4 of a new buffer is 0, and each setter clears only its own nibble. After
                // both calls, byte 4 is therefore fully determined by the two counters.
                SetLowNibble(ref this.DataBuffer[4], LowNibble1);
                SetHighNibble(ref this.DataBuffer[4], LowNibble2);

                // This copies DataBufferLength bytes from offset 5, which is the frame length
                // minus 6 for a known device. With Modular 134 payload bytes fill indices 5 to 138
                // and leave index 139 for the checksum. With Unknown nothing is copied, and by
                // then the Data getter has already returned null.
                for (int i = 0; i < (this.DataBufferLength ); i++)
                {
                    // StopModeSendPacket.Data was sized when the Command was constructed. If Mode
                    // or Device are later changed to a larger frame, for example from Compact to
                    // Modular, this copy indexes past its end and throws IndexOutOfRangeException.
                    this.DataBuffer[i + 5] = this.StopModeSendPacket.Data[i];
                }

                // The checksum byte is cleared first so that the XOR below covers only the bytes
                // before it.
                this.DataBuffer[this.DataBuffer.Length - 1] = 0;

                // The XOR runs over every byte except the last. A receiver that XORs the whole
                // frame, checksum included, gets 0 for an intact frame.
                for(int i =0;i < (this.DataBuffer.Length -1);i++)
                {
                    // Example: a Compact serial SYSTEM_IDLE frame with counters 1 and 1 and an
                    // all-zero payload starts 00 01 01 05 00. Its checksum is 0x01 ^ 0x01 ^ 0x05,
                    // which is 0x05, stored at index 31.
                    this.DataBuffer[this.DataBuffer.Length - 1] = (byte)(this.DataBuffer[this.DataBuffer.Length - 1] ^ this.DataBuffer[i]);
                }

                // The result is always true. A null or short buffer shows up as an exception, not
                // as false.
                return true;
            }

            /// <summary>
            /// There is nothing to release. A Command holds only managed arrays and objects, so
            /// Dispose, and a using block around a Command, do nothing.
            /// </summary>
            public void Dispose()
            {
            }
        }

        public struct Datenblock_Typ
        {
            public int Framelen;
            public UInt16 blockoffset;
            public UInt16 blocklen;
            /// <summary>
            /// With SizeConst 1, only the first Data byte takes part in marshalling, whatever the
            /// managed array holds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] Data;
        }
        #endregion

        #region Device Description
        /// <summary>
        /// This Structure is only for compact device
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DeviceDescr_Compact_TYP
        {
            /// <summary>
            /// Six Int16 fields, 12 bytes, the same number as Device_DVID_Len.Compact.
            /// </summary>
            public Int16 KlassenID;
            public Int16 DeviceId;
            public Int16 DeviceConfig;
            public Int16 Revision;
            public Int16 DeviceCore;
            public Int16 free;
        }
        #endregion

        #region Device Description (Modular)
        /// <summary>
        /// This Structure is only for modular device
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DeviceDescr_Modular_TYP
        {
            /// <summary>
            /// Six UInt16 values, two bytes and free2 make 16 bytes, the same number as
            /// Device_DVID_Len.Modular. The offset comments agree with sequential layout.
            /// </summary>
            public UInt16 KlassenID; // offset 0
            public UInt16 General_flags; // offset 2
            public UInt16 DeviceId; // offset 4
            public UInt16 DeviceConfig; // offset 6
            public UInt16 Revision; // offset 8
            public UInt16 DeviceCore; // offset 10
            public byte Cycle_Time; // offset 12
            public byte Netzwerk_Typ; // offset 13
            public UInt16 free2;
        }
        /// <summary>
        /// Compact and Modular share the value 488 here, as in several of the length enums below.
        /// Enum.GetName or ToString on 488 returns only one of the two names, and a switch cannot
        /// list both as case labels.
        /// </summary>
        public enum Device_Firmware_Len
        {
            Unknown = 0,
            Compact = 488,
            Modular = 488
        }

        public enum Device_MIRENO_OFFSET_Len
        {
            Unknown = 0,
            /// <summary>
            /// Each of the ANZ_VARIABLE entries is a 4-byte MIRENO_VAR_TYPE, plus 4 reserve bytes,
            /// giving 4004 bytes.
            /// </summary>
            Compact = ((ConnectionConfig.ANZ_VARIABLE * 4) + 4),
            Modular = ((ConnectionConfig.ANZ_VARIABLE * 4) + 4),
        }

        public enum Device_MIRENO_CRC_Len
        {
            Unknown = 0,
            Compact = 40,
            Modular = 40,
        }

        public enum Device_PDF_Len
        {
            Unknown = 0,
            Compact = 1980,
            Modular = 1980
        }

        public enum Device_Config_Len
        {
            Unknown = 0,
            Compact = 5464,
            Modular = 15776
        }

        public enum Device_Prog_Len
        {
            Unknown = 0,
            /// <summary>
            /// Compact shares the value 0 with Unknown, so the two cannot be told apart by value.
            /// </summary>
            Compact = 0, //non since compact does not support
            Modular = 24136
        }

        public enum Device_DVID_Len
        {
            Unknown = 0,
            Compact = 12,
            Modular = 16
        }

        public enum Device_PRF_Len
        {
            Unknown = 0,
            Compact = 8808,
            Modular = 8808
        }

        public enum Device_SMF_Len
        {
            Unknown = 0,
            Compact = 262352,
            Modular = 262352
        }

        public enum MAX_DOWNLOADDATA
        {
            Unknown = 0,
            Compact = 20,
            /// <summary>
            /// Modular 128 equals UploadDataBufferLength for Modular in-stop commands.
            /// </summary>
            Modular = 128
        }

        /// <summary>
        /// C# structs are sequential by default, so these fields marshal in declaration order even
        /// without a StructLayout attribute.
        /// </summary>
        public struct Firmware_Compact_TYP
        {
            public Int16 ID;
            public Int16 len;
            public Int16 CRC;
            public Int16 free1;

            public Int16 PosActiv;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public char[] Device;

            public Int16 DeviceTyp;
            public Int16 SW_Version;
            public Int32 SerialNr;
            public Int16 ConfigID;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] MACAdr;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public char[] UserName;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public char[] Password;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Int16[] ProductData;

            /// <summary>
            /// Private fields still take part in layout and marshalling; they are only hidden from
            /// C# code outside the struct.
            /// </summary>
            private SafetyBusp_Typ SafetyBus;
            private ProfiBus_Typ ProfiBus;
            private Analog_Compact_Typ Analog;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public Int16[] free;
        }

        public struct Analog_Compact_Typ
        {
            /// <summary>
            /// Eight Int16 values and eight free shorts make 32 bytes, the same size as
            /// Analog_Modular_Typ.
            /// </summary>
            public Int16 Offset_AIn_A;
            public Int16 K_AIn_A;
            public Int16 Offset_AIn_B;
            public Int16 K_AIn_B;
            public Int16 K_URef_A;
            public Int16 K_URef_B;
            public Int16 K_UT_B;
            public Int16 K_Temp;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public short[] free;
        }

        public struct SafetyBusp_Typ
        {
            /// <summary>
            /// Two 32-short arrays (128 bytes), three Int16 settings and 13 free shorts make 160
            /// bytes, the same size as ProfiBus_Typ.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public short[] PAE;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public short[] PAA;

            public Int16 SK_Anzahl;
            public Int16 MFPTimeout;
            public Int16 DataTimeout;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public short[] free;
        }

        public struct ProfiBus_Typ
        {
            /// <summary>
            /// 32 + 32 + 16 Int16 values, 160 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Int16[] PAE;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Int16[] PAA;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public Int16[] free;
        }

        public struct SBData_Typ
        {
            /// <summary>
            /// 4 + 4 bytes and a UInt16, 10 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] PAE;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] PAA;

            public UInt16 Modus;
        }

        public struct Firmware_Modular_TYP
        {
            public Int16 ID;
            public Int16 len;
            public Int16 CRC;
            public Int16 free1;
            public Int16 PosActiv;

            /// <summary>
            /// Device is private here, while the compact firmware layout exposes it publicly. It
            /// still occupies its 18 entries in the layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            private char[] Device;

            public Int16 DeviceTyp;
            public Int16 SW_Version;
            public Int32 SerialNr;
            public Int16 ConfigID;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] MACAdr;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public char[] UserName;

            /// <summary>
            /// Password has 8 entries here against 10 in Firmware_Compact_TYP, so every offset
            /// after it differs between the two layouts.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public char[] Password;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public Int16[] ProductData;

            /// <summary>
            /// Where the compact layout has private SafetyBus, ProfiBus and Analog fields, this one
            /// has public SmxSystem, ProfiBus and Analog, in that order.
            /// </summary>
            public SMX_System_Typ SmxSystem;
            public ProfiBus_Typ ProfiBus;
            public Analog_Modular_Typ Analog;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Int16[] free;
        }        
        #endregion

        public struct SMX_System_Typ
        {
            /// <summary>
            /// Two Int32 CRCs, eight Int16 parameters and 64 free Int16 values make 152 bytes.
            /// </summary>
            public Int32 CRC_A;
            public Int32 CRC_B;
            public Int16 fparam1;
            public Int16 fparam2;
            public Int16 fparam3;
            public Int16 fparam4;
            public Int16 fparam5;
            public Int16 fparam6;
            public Int16 fparam7;
            public Int16 fparam8;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public Int16[] free;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Analog_Modular_Typ
        {
            /// <summary>
            /// Sixteen Int16 values, 32 bytes.
            /// </summary>
            public Int16 UT_Gain;
            public Int16 UT_Offset;
            public Int16 param1;
            public Int16 param2;
            public Int16 AnalogA1;
            public Int16 AnalogA2;
            public Int16 AnalogA3;
            public Int16 AnalogA4;
            public Int16 AnalogA5;
            public Int16 AnalogA6;
            public Int16 AnalogB1;
            public Int16 AnalogB2;
            public Int16 AnalogB3;
            public Int16 AnalogB4;
            public Int16 AnalogB5;
            public Int16 AnalogB6;
        }

        public struct DigPass1Infos_Typ
        {
            public DigPass1Info_Typ DigPass1InfoSysA;
            public DigPass1Info_Typ DigPass1InfoSysB;
        }

        public struct DigPass1Info_Typ
        {
            /// <summary>
            /// 18 sample bytes and 12 free bytes, 30 bytes per system.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] Sample;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] free;
        }

        public struct SP100DigitalPass1_Typ
        {
            public DigitalInfo_Typ DigitalPass1SysA;
            public DigitalInfo_Typ DigitalPass1SysB;
        }

        public struct DigitalInfo_Typ
        {
            /// <summary>
            /// 12 + 8 + 3 + 7 bytes, 30 per system, the same size as DigPass1Info_Typ.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] Sample;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] indef;

            public byte Qualifier;
            public byte Result;
            public byte Fehler;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] free;
        }

        public struct SeriellSystemKiInfo_Typ
        {
            public UInt32 SeriellNbrKI;
            public UInt16 CRC_Gesammt;
            public UInt16 CRC_PLC;
            public UInt16 CRC_Config;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] reserve;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
            public Int16[] free2;
        }

        #region MIRENO_CRC
        public struct MIRENO_VAR_TYPE
        {
            /// <summary>
            /// Four bytes per entry. MIRENO_OFFSET_TYPE holds ANZ_VARIABLE of these.
            /// </summary>
            public Int16 ByteOffset;
            public Int16 BitInfo;
        }

        public struct SP100ProgramCRC_Typ
        {
            public ProgramCRC_Typ SystemA;
            public ProgramCRC_Typ SystemB;
        }

        public struct ProgramCRC_Typ
        {
            /// <summary>
            /// The fields total 30 bytes (4 + 2 + 2 + 4 + 18). Sequential marshalling rounds the
            /// size up to a multiple of 4 because of the UInt32 fields.
            /// </summary>
            public UInt32 CRC;
            public UInt16 UploadCnt;
            public UInt16 free1;
            public UInt32 SerialNumber;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public short[] free;
        }
        #endregion

        #region SCOPE_DATA
        public struct PtPass1s_Typ
        {
            public PtPass1_Typ PtPass1SysA;
            public PtPass1_Typ PtPass1SysB;
        }

        public struct PtPass1_Typ
        {
            /// <summary>
            /// Four groups of ModId, AlocTime and actTime: 12 Int16 values, or 24 bytes per system.
            /// </summary>
            public Int16 ModId1;
            public Int16 AlocTime1;
            public Int16 actTime1;
            public Int16 ModId2;
            public Int16 AlocTime2;
            public Int16 actTime2;
            public Int16 ModId3;
            public Int16 AlocTime3;
            public Int16 actTime3;
            public Int16 ModId4;
            public Int16 AlocTime4;
            public Int16 actTime4;
        }
        #endregion

        /// <summary>
        /// This is decoded from the low nibble of Betriebsart by RecievePacket.Device_State.
        /// </summary>
        public enum Device_State
        {
            None = 0,//0b0000,
            Init = 1,//0b0001,
            SelfCheck = 2,//0b0010,
            BusInit = 3,//0b0011,
            Run = 4,//0b0100,
            Stop = 5,//0b0101,
            Failure = 6,//0b0110
            Alarm = 7,//0b0111,
            /// <summary>
            /// 8 is bit 3, the highest bit the Device_State decoder keeps; bits 4 to 7 are flags.
            /// </summary>
            RunIntern = 8//0b1000
        }

        #region Device Connection
        public class Firmware
        {
            public byte Firm_V1;
            public byte Firm_V2;
            public UInt16 Firm_V3;
            public byte Firm_V4;

            public Firmware(byte V1, byte V2, UInt16 V3, byte V4)
            {
                this.Firm_V1 = V1;
                this.Firm_V2 = V2;
                this.Firm_V3 = V3;
                this.Firm_V4 = V4;
            }
            /// <summary>
            /// This returns 1 when the given version is newer than the stored one, -1 when it is
            /// older and 0 when equal. Fields are compared from most to least significant.
            /// </summary>
            public int compaire(byte V1, byte V2, UInt16 V3, byte V4)
            {
                int RetVal = 0;

                if (V1 > Firm_V1) RetVal = 1;
                if (V1 < Firm_V1) RetVal = -1;

                if (V1 == Firm_V1)
                {
                    if (V2 > Firm_V2) RetVal = 1;
                    if (V2 < Firm_V2) RetVal = -1;

                    if (V2 == Firm_V2)
                    {
                        if (V3 > Firm_V3) RetVal = 1;
                        if (V3 < Firm_V3) RetVal = -1;

                        if (V3 == Firm_V3)
                        {
                            if (V4 > Firm_V4) RetVal = 1;
                            if (V4 < Firm_V4) RetVal = -1;

                            if (V4 == Firm_V4) RetVal = 0;
                        }
                    }
                }

                return RetVal;
            }
            public string GetFirmware
            {
                get
                {
                    // This produces "V1.V2.V3.V4" in decimal, for example 1.2.300.4.
                    return this.Firm_V1 + "." + this.Firm_V2 + "." + this.Firm_V3 + "." + this.Firm_V4;
                }
            }
        }

        /// <summary>
        /// ComVisible makes the enum usable from COM. SCP, value 3, has no case in any of Command's
        /// switches, so it gets length 0 and no freshly framed Data.
        /// </summary>
        [ComVisible(true)]
        public enum Connected_Device_Type
        {
            Unknown = 0,
            Compact = 1,
            Modular = 2,
            SCP = 3
        }

        /// <summary>
        /// Many members share numeric values, for example DS_MIRENO_CRC and
        /// DS_UPLDATABLOCK_INIT_OFFSET (229) or FL_EX_GAM and SYSTEM_GOTORUN (1). A received byte
        /// can therefore map to more than one name, and ToString returns only one of them.
        /// </summary>
        public enum Command_Code
        {
            NONE = 0,
            SYSTEM_GOTORUN = 1,
            SYSTEM_GOTORUN_ACK = 2,             //Retry only 1 time
            SYSTEM_GOTOSTOP = 3,
            SYSTEM_GOTOSTOP_ACK = 4,            //Retry only 1 time
            SYSTEM_IDLE = 5,
            SYSTEM_IDLE_ACK = 6,                //Retry 1 time

            /// <summary>
            /// Sequence:
            /// 1. DL_REQDATABLOCK_CFG
            /// 2. DL_DATADNLOAD_ACK_CFG
            /// </summary>
            DL_REQDATABLOCK_CFG = 7,
            /// <summary>
            /// Sequence:
            /// 1. DL_REQDATABLOCK_FW
            /// 2. DL_DATADNLOAD_ACK_FW
            /// </summary>
            DL_REQDATABLOCK_FW = 8,
            /// <summary>
            /// Sequence:
            /// 1. DL_REQDATABLOCK_DVID
            /// 2. DL_DATADNLOAD_ACK_DVID
            /// </summary>
            DL_REQDATABLOCK_DVID = 9,
            /// <summary>
            /// Each DL_REQDATABLOCK code is 3 below its ack (7 to 10, 8 to 11, 9 to 12), the same
            /// pairs Command_Ack lists.
            /// </summary>
            DL_DATADNLOAD_ACK_CFG = 10,
            DL_DATADNLOAD_ACK_FW = 11,
            DL_DATADNLOAD_ACK_DVID = 12,

            #region Upload
            /// <summary>
            /// Upload codes step by one per data type: INIT is 89-91, INIT_ACK 92-94, data blocks
            /// 13-15, data acks 16-18, FIN 19-21 and FIN_ACK 22-24. SMF and PRF sit apart at
            /// 215-226.
            /// </summary>
            DS_UPLDATABLOCK_INIT_CFG = 89,
            DS_UPLDATABLOCK_INIT_FW = 90,
            DS_UPLDATABLOCK_INIT_DVID = 91,
            DS_UPLDATABLOCK_INIT_SMF = 221,
            DS_UPLDATABLOCK_INIT_PRF = 215,

            /// <summary>
            /// 92 and 93 are also SYSTEM_VERIFY and SYSTEM_VERIFY_ACK, so a received 93 names both
            /// the FW init ack and the verify ack.
            /// </summary>
            DS_DATAUPLOAD_INIT_ACK_CFG = 92,
            DS_DATAUPLOAD_INIT_ACK_FW = 93,
            DS_DATAUPLOAD_INIT_ACK_DVID = 94,
            DS_DATAUPLOAD_INIT_ACK_SMF = 222,
            DS_DATAUPLOAD_INIT_ACK_PRF = 216,

            DS_UPLDATABLOCK_CFG = 13,
            DS_UPLDATABLOCK_FW = 14,
            DS_UPLDATABLOCK_DVID = 15,
            DS_UPLDATABLOCK_SMF = 223,
            DS_UPLDATABLOCK_PRF = 217,

            DS_DATAUPLOAD_ACK_CFG = 16,
            DS_DATAUPLOAD_ACK_FW = 17,
            DS_DATAUPLOAD_ACK_DVID = 18,
            DS_DATAUPLOAD_ACK_SMF = 224,
            DS_DATAUPLOAD_ACK_PRF = 218,

            DS_UPLDATABLOCK_FIN_CFG = 19,
            DS_UPLDATABLOCK_FIN_FW = 20,
            DS_UPLDATABLOCK_FIN_DVID = 21,
            DS_UPLDATABLOCK_FIN_SMF = 225,
            DS_UPLDATABLOCK_FIN_PRF = 219,

            DS_DATAUPLOAD_FIN_ACK_CFG = 22,
            DS_DATAUPLOAD_FIN_ACK_FW = 23,
            DS_DATAUPLOAD_FIN_ACK_DVID = 24,
            DS_DATAUPLOAD_FIN_ACK_SMF = 226,
            DS_DATAUPLOAD_FIN_ACK_PRF = 220,
            #endregion

            /// <summary>
            /// Sequence:
            /// 1. DS_UPLDATABLOCK_INIT_OFFSET
            /// 2. DS_DATAUPLOAD_INIT_ACK_OFFSET
            /// 3. DS_UPLDATABLOCK_OFFSET
            /// 4. DS_DATAUPLOAD_ACK_OFFSET
            /// 5. DS_UPLDATABLOCK_FIN_OFFSET
            /// 6. DS_UPLDATABLOCK_FIN_ACK_OFFSET
            /// </summary>
            #region OFFSET CRC
            DS_UPLDATABLOCK_INIT_OFFSET = 229,      //Retry 3 time
            DS_DATAUPLOAD_INIT_ACK_OFFSET = 230,    //Retry 1 time
            DS_UPLDATABLOCK_OFFSET = 231,           // 128 Byte
            DS_DATAUPLOAD_ACK_OFFSET = 232,
            DS_UPLDATABLOCK_FIN_OFFSET = 233,       //Retry 3 time
            DS_UPLDATABLOCK_FIN_ACK_OFFSET = 234,   //Retry 1 time
            #endregion

            /// <summary>
            /// Sequence:
            /// 1. DS_UPLDATABLOCK_INIT_CRC
            /// 2. DS_DATAUPLOAD_INIT_ACK_CRC
            /// 3. DS_UPLDATABLOCK_CRC
            /// 4. DS_DATAUPLOAD_ACK_CRC
            /// 5. DS_UPLDATABLOCK_FIN_CRC
            /// 6. DS_UPLDATABLOCK_FIN_ACK_CRC
            /// </summary>
            #region MIRENO CRC
            DS_UPLDATABLOCK_INIT_CRC = 239,         //Retry 3
            DS_DATAUPLOAD_INIT_ACK_CRC = 240,       //Retry 1
            DS_UPLDATABLOCK_CRC = 253,              //Retry 3
            DS_DATAUPLOAD_ACK_CRC = 254,            //Retry 1
            /// <summary>
            /// 255 is also Unknown. A Command_Ack lookup with Command_Code.Unknown therefore finds
            /// this entry and returns DS_UPLDATABLOCK_FIN_ACK_CRC.
            /// </summary>
            DS_UPLDATABLOCK_FIN_CRC = 255,          //Retry 3
            /// <summary>
            /// 0x0F is 15, the value of DS_UPLDATABLOCK_DVID, so a received 15 maps to both names.
            /// </summary>
            DS_UPLDATABLOCK_FIN_ACK_CRC = 0x0F,     //Retry 1
            #endregion

            #region Chk ofseet
            DS_DNLDATABLOCK_OFFSET = 235,
            DS_DNLDATABLOCK_ACK_OFFSET = 236,
            /// <summary>
            /// 31 and 32 are also CRC_CHECK_RUNNING_FW and CRC_CHECK_RUNNING_DVID.
            /// </summary>
            DS_DNLDATABLOCK_TEST_OFFSET = 31,
            DS_DNLDATABLOCK_TEST_OFFSET_ACK = 32,
            DS_DNLDATABLOCK_CRC = 237,
            DS_DNLDATABLOCK_CRC_ACK = 238,

            /// <summary>
            /// The CHECK flow uses consecutive pairs from 241 to 252. The values 241 to 248 are
            /// also used by the DS_MIRENO_VAL codes further down.
            /// </summary>
            DS_CHECKDATABLOCK_INIT_CFG = 241,
            DS_DATACHECK_INIT_ACK_CFG = 242,
            DS_CHECKDATABLOCK_CFG = 243,
            DS_DATACHECK_ACK_CFG = 244,
            DS_CHECKDATABLOCK_FIN_CFG = 245,
            DS_DATACHECK_FIN_ACK_CFG = 246,

            ///  FW OFFSET CHECK
            DS_CHECKDATABLOCK_INIT_OFFSET = 247,
            DS_DATACHECK_INIT_ACK_OFFSET = 248,
            DS_CHECKDATABLOCK_OFFSET = 249,
            DS_DATACHECK_ACK_OFFSET = 250,
            DS_CHECKDATABLOCK_FIN_OFFSET = 251,
            DS_DATACHECK_FIN_ACK_OFFSET = 252,
            #endregion

            #region Check crc
            CRC_CHECK_START = 25,
            CRC_CHECK_START_ACK = 26,
            CRC_CHECK_STATUS_CFG = 27,
            CRC_CHECK_STATUS_FW = 28,
            CRC_CHECK_STATUS_DVID = 29,
            CRC_CHECK_RUNNING_CFG = 30,
            CRC_CHECK_RUNNING_FW = 31,
            CRC_CHECK_RUNNING_DVID = 32,
            CRC_CHECK_READY_CFG = 33,
            CRC_CHECK_READY_FW = 34,
            CRC_CHECK_READY_DVID = 35,
            /// <summary>
            /// FL_WRITE codes 44 to 47, 51 and 52 reuse the values of FL_KI_SEND_CRC and its ack,
            /// FL_KIINFO and its ack, and SYSTEM_DISCONNECT and its ack. CRC_CHECK_STATUS_FW and
            /// _DVID (28, 29) likewise share values with the hidden firmware parameter codes.
            /// </summary>
            FL_WRITE_START_CFG = 36,
            FL_WRITE_START_FW = 37,
            FL_WRITE_START_DVID = 38,
            FL_WRITE_START_ACK_CFG = 39,
            FL_WRITE_START_ACK_FW = 40,
            FL_WRITE_START_ACK_DVID = 41,
            FL_WRITE_STATUS_CFG = 42,
            FL_WRITE_STATUS_FW = 43,
            FL_WRITE_STATUS_DVID = 44,
            FL_WRITE_RUNNING_CFG = 45,
            FL_WRITE_RUNNING_FW = 46,
            FL_WRITE_RUNNING_DVID = 47,
            FL_WRITE_READY_CFG = 48,
            FL_WRITE_READY_FW = 49,
            FL_WRITE_READY_DVID = 50,
            FL_WRITE_ERROR_CFG = 51,
            FL_WRITE_ERROR_FW = 52,
            FL_WRITE_ERROR_DVID = 53,
            #endregion

            #region Monitor Process & Safebdata
            FL_PROZESSDATA = 54,
            FL_PROZESSDATA_ACK = 55,
            FL_SAFEBDATA = 56,
            FL_SAFEBDATA_ACK = 57,
            #endregion

            #region Monitor Pass1data
            FL_PASS1DATA_CFG = 58,
            FL_PASS1DATA_FW = 59,
            FL_PASS1DATA_DVID = 60,
            FL_PASS1DATA_ACK_CFG = 61,
            FL_PASS1DATA_ACK_FW = 62,
            FL_PASS1DATA_ACK_DVID = 63,
            FL_PASS1DIG_INFO = 64,
            FL_PASS1DIG_INFO_ACK = 65,
            FL_PASS1_ANALOG = 66,
            FL_PASS1_ANALOG_ACK = 67,
            FL_PASS1_PT = 68,
            FL_PASS1_PT_ACK = 69,
            /// <summary>
            /// The ack for FL_PASS1_PICENCODER has the different name FL_PIC_GEBERDATEN_ACK;
            /// Command_Ack pairs 70 with 71.
            /// </summary>
            FL_PASS1_PICENCODER = 70,
            FL_PIC_GEBERDATEN_ACK = 71,
            #endregion

            #region Monitor Scope
            FL_PROG_CRC = 72,
            FL_PROG_CRC_ACK = 73,

            FL_SCOPEENCODER_ACHSE1 = 74,
            FL_SCOPEENCODER_ACHSE1_ACK = 75,

            /// <summary>
            /// The first two ESS scope acks are not request + 1. 76 pairs with 79 and 77 with 80,
            /// while 78 is FL_EX_Diag and 81 is its ack.
            /// </summary>
            FL_SCESS1_ACHSE1 = 76,
            FL_SCESS1_ACHSE1_ACK = 79,

            FL_SCESS2_ACHSE1 = 77,
            FL_SCESS2_ACHSE1_ACK = 80,

            FL_SCESS3_ACHSE1 = 103,
            FL_SCESS3_ACHSE1_ACK = 104,

            FL_SCESS4_ACHSE1 = 105,
            FL_SCESS4_ACHSE1_ACK = 106,
            #endregion

            #region Diagdevice
            FL_SYSTEM_INFO = 115,
            FL_SYSTEM_INFO_ACK = 116,

            FL_KIINFO = 46,
            FL_KIINFO_ACK = 47,

            FL_MSC1_ACHSE1FILTER = 117,
            FL_MSC1_ACHSE1FILTER_ACK = 118,

            FL_MSC1_ACHSE2FILTER = 119,
            FL_MSC1_ACHSE2FILTER_ACK = 120,

            FL_PSC1_ACHSE1FILTER = 121,
            FL_PSC1_ACHSE1FILTER_ACK = 122,

            FL_PSC1_ACHSE2FILTER = 123,
            FL_PSC1_ACHSE2FILTER_ACK = 124,

            FL_EX_Diag = 78,
            FL_EX_Diag_ACK = 81,

            /// <summary>
            /// Because 1 is also SYSTEM_GOTORUN, the only Command_Ack entry for value 1 expects
            /// SYSTEM_GOTORUN_ACK (2).
            /// </summary>
            FL_EX_GAM = 1,

            FL_SPEED_ENCODER_ACHSE1 = 82,
            FL_SPEED_ENCODER_ACHSE1_ACK = 83,

            FL_SCOPE_ELC_ACHSE1 = 84,
            FL_SCOPE_ELC_ACHSE1_ACK = 85,
            #endregion

            #region System Connect & Disconnect
            SYSTEM_CONNECT = 86,
            SYSTEM_CONNECT_ACK = 87,
            /// <summary>
            /// Execute checks for this code to give the following command a doubled timeout.
            /// </summary>
            E_SEND_LAST_PACKET = 88,
            SYSTEM_VERIFY = 92,
            SYSTEM_VERIFY_ACK = 93,
            SYSTEM_DISCONNECT = 51,
            SYSTEM_DISCONECT_ACK = 52,
            #endregion

            #region Monitor Scope 2nd
            FL_SCOPEENCODER_ACHSE2 = 96,
            FL_SCOPEENCODER_ACHSE2_ACK = 97,

            FL_SCESS1_ACHSE2 = 107,
            FL_SCESS1_ACHSE2_ACK = 108,

            FL_SCESS2_ACHSE2 = 109,
            FL_SCESS2_ACHSE2_ACK = 110,

            FL_SCESS3_ACHSE2 = 111,
            FL_SCESS3_ACHSE2_ACK = 112,

            FL_SCESS4_ACHSE2 = 113,
            FL_SCESS4_ACHSE2_ACK = 114,

            FL_SPEED_ENCODER_ACHSE2 = 98,
            FL_SPEED_ENCODER_ACHSE2_ACK = 99,

            FL_SCOPE_ELC_ACHSE2 = 100,
            FL_SCOPE_ELC_ACHSE2_ACK = 101,
            #endregion

            /// <summary>
            /// Command_Ack maps 125 to 126 and also 126 back to 125.
            /// </summary>
            DS_SETFLASHSECTOR1 = 125,
            DS_SETFLASHSECTOR1_ACK = 126,
            DS_SETFLASHSECTOR2 = 127,
            DS_SETFLASHSECTOR2_ACK = 128,

            #region Diagdevice 3rd
            /// <summary>
            /// Each _ACK here is its request + 1, yet Command_Ack maps every FL_DIAGDEVICE request
            /// to Unknown, not to these acks.
            /// </summary>
            FL_DIAGDEVICE0 = 130,
            FL_DIAGDEVICE0_ACK = 131,

            FL_DIAGDEVICE1 = 132,
            FL_DIAGDEVICE1_ACK = 133,

            FL_DIAGDEVICE2 = 134,
            FL_DIAGDEVICE2_ACK = 135,

            FL_DIAGDEVICE3 = 136,
            FL_DIAGDEVICE3_ACK = 137,

            FL_DIAGDEVICE4 = 138,
            FL_DIAGDEVICE4_ACK = 139,

            /// <summary>
            /// 140 is also FL_KI_INFO_ACK.
            /// </summary>
            FL_DIAGDEVICE5 = 140,
            FL_DIAGDEVICE5_ACK = 141,

            FL_DIAGDEVICE6 = 142,
            FL_DIAGDEVICE6_ACK = 143,

            FL_DIAGDEVICE7 = 144,
            FL_DIAGDEVICE7_ACK = 145,

            FL_DIAGDEVICE8 = 146,
            FL_DIAGDEVICE8_ACK = 147,
            #endregion

            FL_KI_SEND_CRC = 44,
            FL_KI_SEND_CRC_ACK = 45,

            FL_KI_INFO = 46,
            FL_KI_INFO_ACK = 140,

            /// <summary>
            /// 225 and 226 are also DS_UPLDATABLOCK_FIN_SMF and DS_DATAUPLOAD_FIN_ACK_SMF.
            /// </summary>
            DS_MIRENO_OFFSETS = 225,
            DS_MIRENO_OFFSETS_ACK = 226,

            /// <summary>
            /// Sequence:
            /// CRC_MIRENO_Compare
            /// 1. DS_MIRENO_CRC
            /// 2. DS_MIRENO_CRC_ACK
            /// 
            /// CRC_MIRENO_Send
            /// 1. DL_MIRENO_CRC
            /// 2. DL_MIRENO_CRC_ACK
            /// </summary>
            DS_MIRENO_CRC = 229,
            DS_MIRENO_CRC_ACK = 230,
            /// <summary>
            /// DL_MIRENO_CRC and its ack swap the two DS_MIRENO_CRC values. So Command_Ack maps 230
            /// to 229 through this entry, while DS_UPLDATABLOCK_INIT_OFFSET maps 229 to 230.
            /// </summary>
            DL_MIRENO_CRC = 230,
            DL_MIRENO_CRC_ACK = 229,

            /// <summary>
            /// All four DS_MIRENO_VAL requests expect 241 in Command_Ack. Their values 242, 244,
            /// 246 and 248 are also acks of the CHECK flow, and 241 is DS_CHECKDATABLOCK_INIT_CFG.
            /// </summary>
            DS_MIRENO_VAL_ACK = 241,
            DS_MIRENO_VALINIT = 242,
            DS_MIRENO_VALCFGORI = 244,
            DS_MIRENO_VALOT = 246,
            DS_MIRENO_VALFIN = 248,

            #region Hidden Firmware Parameters
            /// <summary>
            /// Sequence:
            /// 1. FL_HIDDEN_FIRMWARE_PARAMS
            /// 2. FL_HIDDEN_FIRMWARE_PARAMS_ACK
            /// </summary>
            FL_HIDDEN_FIRMWARE_PARAMS = 28,
            FL_HIDDEN_FIRMWARE_PARAMS_ACK = 29,
            #endregion

            #region Zugriffindex
            DS_SET_ZUGRIFFSINDEX_ACK = 149,           // PACKET returned by remote side for any DS_SET_ZUGRIFFSINDEX_XX packets.
            /// <summary>
            /// Each index code is 149 plus its number, from _01 = 150 to _64 = 213.
            /// </summary>
            DS_SET_ZUGRIFFSINDEX_01 = 150,
            DS_SET_ZUGRIFFSINDEX_02 = 151,
            DS_SET_ZUGRIFFSINDEX_03 = 152,
            DS_SET_ZUGRIFFSINDEX_04 = 153,
            DS_SET_ZUGRIFFSINDEX_05 = 154,
            DS_SET_ZUGRIFFSINDEX_06 = 155,
            DS_SET_ZUGRIFFSINDEX_07 = 156,
            DS_SET_ZUGRIFFSINDEX_08 = 157,
            DS_SET_ZUGRIFFSINDEX_09 = 158,
            DS_SET_ZUGRIFFSINDEX_10 = 159,
            DS_SET_ZUGRIFFSINDEX_11 = 160,
            DS_SET_ZUGRIFFSINDEX_12 = 161,
            DS_SET_ZUGRIFFSINDEX_13 = 162,
            DS_SET_ZUGRIFFSINDEX_14 = 163,
            DS_SET_ZUGRIFFSINDEX_15 = 164,
            DS_SET_ZUGRIFFSINDEX_16 = 165,
            DS_SET_ZUGRIFFSINDEX_17 = 166,
            DS_SET_ZUGRIFFSINDEX_18 = 167,
            DS_SET_ZUGRIFFSINDEX_19 = 168,
            DS_SET_ZUGRIFFSINDEX_20 = 169,
            DS_SET_ZUGRIFFSINDEX_21 = 170,
            DS_SET_ZUGRIFFSINDEX_22 = 171,
            DS_SET_ZUGRIFFSINDEX_23 = 172,
            DS_SET_ZUGRIFFSINDEX_24 = 173,
            DS_SET_ZUGRIFFSINDEX_25 = 174,
            DS_SET_ZUGRIFFSINDEX_26 = 175,
            DS_SET_ZUGRIFFSINDEX_27 = 176,
            DS_SET_ZUGRIFFSINDEX_28 = 177,
            DS_SET_ZUGRIFFSINDEX_29 = 178,
            DS_SET_ZUGRIFFSINDEX_30 = 179,
            DS_SET_ZUGRIFFSINDEX_31 = 180,
            DS_SET_ZUGRIFFSINDEX_32 = 181,
            DS_SET_ZUGRIFFSINDEX_33 = 182,
            DS_SET_ZUGRIFFSINDEX_34 = 183,
            DS_SET_ZUGRIFFSINDEX_35 = 184,
            DS_SET_ZUGRIFFSINDEX_36 = 185,
            DS_SET_ZUGRIFFSINDEX_37 = 186,
            DS_SET_ZUGRIFFSINDEX_38 = 187,
            DS_SET_ZUGRIFFSINDEX_39 = 188,
            DS_SET_ZUGRIFFSINDEX_40 = 189,
            DS_SET_ZUGRIFFSINDEX_41 = 190,
            DS_SET_ZUGRIFFSINDEX_42 = 191,
            DS_SET_ZUGRIFFSINDEX_43 = 192,
            DS_SET_ZUGRIFFSINDEX_44 = 193,
            DS_SET_ZUGRIFFSINDEX_45 = 194,
            DS_SET_ZUGRIFFSINDEX_46 = 195,
            DS_SET_ZUGRIFFSINDEX_47 = 196,
            DS_SET_ZUGRIFFSINDEX_48 = 197,
            DS_SET_ZUGRIFFSINDEX_49 = 198,
            DS_SET_ZUGRIFFSINDEX_50 = 199,
            DS_SET_ZUGRIFFSINDEX_51 = 200,
            DS_SET_ZUGRIFFSINDEX_52 = 201,
            DS_SET_ZUGRIFFSINDEX_53 = 202,
            DS_SET_ZUGRIFFSINDEX_54 = 203,
            DS_SET_ZUGRIFFSINDEX_55 = 204,
            DS_SET_ZUGRIFFSINDEX_56 = 205,
            DS_SET_ZUGRIFFSINDEX_57 = 206,
            DS_SET_ZUGRIFFSINDEX_58 = 207,
            DS_SET_ZUGRIFFSINDEX_59 = 208,
            DS_SET_ZUGRIFFSINDEX_60 = 209,
            DS_SET_ZUGRIFFSINDEX_61 = 210,
            DS_SET_ZUGRIFFSINDEX_62 = 211,
            DS_SET_ZUGRIFFSINDEX_63 = 212,
            DS_SET_ZUGRIFFSINDEX_64 = 213,
            #endregion

            /// <summary>
            /// Command_Ack pairs 227 with 228.
            /// </summary>
            DS_DATADNLOAD_FRAM=227,
            DS_DATADNLOAD_FRAM_ACK=228,

            Unknown = 255,
            /// <summary>
            /// Any is -1 and cannot be sent, because the cast to byte gives 0xFF, the same byte as
            /// Unknown.
            /// </summary>
            Any = -1
        }

        public enum Upload_Sequence_Definition
        {
            /// <summary>
            /// Example: for UploadCommand.CRC, index 1 (Upload) selects DS_UPLDATABLOCK_CRC, value
            /// 253, from its Upload_Sequence array.
            /// </summary>
            Initialize = 0,
            Upload = 1,
            Finilize = 2
        }

        public enum Upload_State
        {
            None = 0,
            InitEraseError = 1,
            EraseFlashError = 2,
            EraseFlashTimeout = 3,
            PacketSendError = 4,
            FinilizeError = 5,
            SendSerialError = 6,
            /// <summary>
            /// Success is 100, and no member lies between 6 and 100.
            /// </summary>
            Success = 100
        }

        public enum Command_State
        {
            Wait = 0,
            Execute = 1,
            Success =2,
            Retry =3,
            Timeout = 4,
            /// <summary>
            /// Finilize is 100, apart from the 0 to 4 run; Execute sets State only to Execute.
            /// </summary>
            Finilize =100
        }

        public enum UploadCommand
        {
            /// <summary>
            /// Values start at 1, so default(UploadCommand) is 0, which is not a member and not a
            /// key in Upload_Erase_Wait or Upload_Sequence. DVID (7) has no Upload_Sequence entry
            /// either.
            /// </summary>
            Config =1,
            Config_Ori = 2,
            Offset_Table = 3,
            Chk_Offset_Table = 4,
            CRC = 5,
            Firmware = 6,
            DVID = 7,
            SMF = 8,
            PRF = 9,
            PDF = 10,
            FW = 11
        }
        public enum Send_Mode
        {
            /// <summary>
            /// None, the constructor's default, makes every length property 0. Data then returns
            /// the previous DataBuffer, which is null for a new Command.
            /// </summary>
            None = 0,
            Serial_NonStop = 1,
            Serial_InStop = 2,
            TCP_NonStop = 3,
            TCP_InStop = 4,
        }
        #endregion

        #region Status And Alarm Codes
        public enum Transmit_State
        {
            /// <summary>
            /// Error is -1, so default(Transmit_State) is Idle.
            /// </summary>
            Error = -1,
            Idle = 0,
            Download = 1,
            Upload = 2,
            WriteToFlash = 3,
            CheckValid = 4,
            ReportConfig = 5,
            DownloadBinary = 6,
            UploadPrf = 7,
            UploadSmf = 8,
            BetriebsartChange = 9,
            Abort = 10,
            Verify = 11,
            Diagnosis = 12,
            Scope = 13,
            FRam = 14
        }
        #endregion

        #region Download Structures
        [ComVisible(true)]
        public enum Connect_Media
        { 
            None = 0,
            Serial = 1, 
            TCP = 2, 
            RPC = 3 
        }

        public enum Connect_State
        {
            Disconnected = 0,
            Connecting = 1,
            Disconnecting = 2,
            Connected = 3,
            Configure = 4
        }
        #endregion

        #region Analog structures
        /// <summary>
        /// Both fields are private. AnalPass1SysA_Typ and AnalPass1SysB_Typ are 30 bytes each, 60
        /// bytes together.
        /// </summary>
        public struct AnalPass1_Typ //COMPACT STRUCTURE
        {
            private AnalPass1SysA_Typ AnalPass1SysA;
            private AnalPass1SysB_Typ AnalPass1SysB;
        }

        public struct AnalPass1SysA_Typ
        {
            /// <summary>
            /// Eight Int16 readings and factors plus seven free words: 15 Int16 values, or 30
            /// bytes.
            /// </summary>
            public Int16 UrefB;
            public Int16 VccB;
            public Int16 UT_A;
            public Int16 Ain_A;
            public Int16 K_UrefB;
            public Int16 K_VccB;
            public Int16 K_UT_A;
            public Int16 K_Ain_A;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public Int16[] free1;
        }

        public struct AnalPass1SysB_Typ
        {
            /// <summary>
            /// Fifteen Int16 values, 30 bytes, the same size as the system A struct but with no
            /// free array.
            /// </summary>
            public Int16 UrefA;
            public Int16 VccA;
            public Int16 U24Int;
            public Int16 U_5V;
            public Int16 Temp;
            public Int16 UT_B;
            public Int16 Ain_B;
            public Int16 K_UrefA;
            public Int16 K_VccA;
            public Int16 K_U24Int;
            public Int16 K_U_5V;
            public Int16 K_Temp;
            public Int16 K_UT_B;
            public Int16 K_Ain_B;
            public Int16 free1;
        }        
        #endregion
    }
}
