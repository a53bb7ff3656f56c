using System;
using System.Runtime.InteropServices;

namespace LibSMXReport.Handler.SMF
{
    /// <summary>
    /// Layout must match the controller's binary record byte for byte; field order and array sizes
    /// are part of the format.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,
      CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public struct tPrfPositionTableType
    {
        public ushort uiClassId;
        public ushort uiGeneralFlags;
        /// <summary>
        /// Fixed sizes here define the record length; each array must hold exactly SizeConst
        /// elements when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public uint[] alTableX;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public uint[] alTableY;
        /// <summary>
        /// Only the first uiUsedX and uiUsedY entries of the tables are counted as set.
        /// </summary>
        public ushort uiUsedX;      //< Anzahl eingetragener X-Werte
        public ushort uiUsedY;      //< Anzahl eingetragener Y-Werte
        public ushort uiCrcX;           //< CRC dieser Struktur
        public ushort uiCrcY;           //< CRC dieser Struktur
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public ushort[] auiReserved;
    }

    /// <summary>
    /// Embeds the position table inline, so its size directly shifts every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential,
      CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public struct tPrfTransferType
    {
        public ushort uiClassId;                      //< Datenklasse, hier immer PRF_TRAFO_CALC
        public ushort uiGeneralFlags;                 //< Allgemeine Flags
        public uint uiFrameCRC;                    //< Framecrc, so wie er zur Zeit der Simulation eingestellt war
        [MarshalAs(UnmanagedType.Struct)]
        public tPrfPositionTableType tPositionTable;  //< Anbindung Laufzeitobergrenze
        public uint uiTableCRC;                    //< aktueller (simulierter) Crc
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public ushort[] auiReserved;
    }

    [StructLayout(LayoutKind.Sequential,
      CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
    public struct tSmfTransferType
    {
        //---------------------- Header ---------------------------
        public ushort uiID;		  //< ID = legt fest, um welche Datenklasse es sich handelt.
        /// <summary>
        /// Keeps the following 32-bit field aligned.
        /// </summary>
        public ushort uiFree;		  //< reserved zum Alignment

        public uint ulCrcFrame;	  //< CRC des gelieferten Framecrc

        //---------------------  Werte ----------------------------
        public ushort uiClassId;
        public ushort uiGeneralFlags; //< Allgemeine Flags

        //-------------------- CRC-Prüfung ------------------------
        public uint ulCrcCellValue;                //< CRC aller Zellwerte (komplett !!!)

        //-------------------- Dimension der aktuellen Matrix -----
        public ushort uiCountX;                    //< gültige Anzahl Spalten in der Matrix
        public ushort uiCountY;                    //< gültige Anzahl Reihen in der Matrix
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 94)]
        public ushort[] uiReserved;
        /// <summary>
        /// Fixed 262144-byte cell area; only the part within uiCountX by uiCountY holds meaningful
        /// values.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 262144)]
        public byte[] aabCells;                    //< enthält die Matrix selbst (k.sinnvolle Werte im Bereich Area.uiCountX/uiCountY)
    }
}
