using System;
using System.Runtime.InteropServices;

namespace ConnectionClassLibrary
{
    #region Interface
    /// <summary>
    /// Dieses Interface dient zum bereitstellen von Funktionen die auch über ein COM-Objekt
    /// anzusprechen sein sollen.
    /// </summary>
    [GuidAttribute("4CE83A4D-649B-4D12-A948-580DF33EE07E"),
    ComVisible(true)]
    public interface Connection : IDisposable
    {
        /// <summary>
        /// Gibt eine Versionsinformation zurueck.
        /// </summary>
        string GetVersion();
    }
    #endregion

    #region Delegates

    /// <summary>
    /// Dieser Delegat stellt die Funktionsbeschreibung fuer Open Connection zur
    /// Verfuegung.
    /// </summary>
    /// <param name="comPortNr">COM-Port Nr.</param>
    /// <param name="deviceAddr">Geraeteadresse (Modbus Slave Adresse)</param>
    /// <returns>-1 Treiber laeuft bereits, 0..Success, 1..CommError, 2..TimeOut</returns>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    public delegate int _OpenConnection(ushort comPortNr, ushort deviceAddr);

    /// <summary>
    /// Dieser Delegat stellt die Funktionsbeschreibung fuer Close Connection zur
    /// Verfuegung.
    /// </summary>
    /// <returns>0..Success, 1..Comm Error, 2..TimeOut</returns>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    public delegate int _CloseConnection();

    /// <summary>
    /// Dieser Delegat stellt die Funktionsbeschreibung fuer Read Data zur
    /// Verfuegung.
    /// </summary>
    /// <param name="sizeInByte">Anzahl der zu lesenden Bytes</param>
    /// <param name="dataPtr">Zeiger auf die im Speicher liegenden Daten</param>
    /// <param name="recSizeInByte">Empfangsdaten</param>
    /// <returns>0..Success, 1..Comm Error, 2..TimeOut</returns>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    public delegate int _ReadData(ushort sizeInByte, byte[] dataPtr, ref ushort recSizeInByte);

    /// <summary>
    /// Dieser Delegat stellt die Funktionsbeschreibung fuer Write Data zur
    /// Verfuegung.
    /// </summary>
    /// <param name="sizeInByte">Anzahl der zu schreibenden Bytes</param>
    /// <param name="dataPtr">Zeiger auf die im Speicher liegenden Daten</param>
    /// <returns>0..Success, 1..Comm Error, 2..TimeOut</returns>
    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    public delegate int _WriteData(ushort sizeInByte, byte[] dataPtr);
    #endregion
}
