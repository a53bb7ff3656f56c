// Stand-in for SMXSharedLib.SharedEnums.ReportFileType (the shared enums of the device libraries,
// not available here): the output kind a report run is asked for.
namespace SMXSharedLib.SharedEnums
{
    public enum ReportFileType
    {
        Pdf,
        Excel
    }
}
