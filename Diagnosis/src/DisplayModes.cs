namespace Diagnosis
{
    /// <summary>
    /// The page shown in the DiagnosisControl; the polling thread reads the data set of this page
    /// and the status timer draws it.
    /// </summary>
    public enum DisplayModes
    {
        ProcessImage,
        FunctionBlock,
        SystemInfo,
        MIRENOInfo,
        EncoderPosition,
        EncoderInterface,
        AlarmMuting,
        PrfSmfCRC,
        LogBook,
        FBus,
        FirmwareInfo
    }
}
