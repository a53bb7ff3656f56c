// Stand-in for SMXSharedLib.PathConversion (the shared path helper of the device libraries, not
// available here): turns a path into its full long form, or null when the file or folder does
// not exist (the callers then keep the path they passed).
using System.IO;

namespace SMXSharedLib
{
    public static class PathConversion
    {
        public static string GetLongPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            if (!File.Exists(path) && !Directory.Exists(path))
                return null;
            return Path.GetFullPath(path);
        }
    }
}
