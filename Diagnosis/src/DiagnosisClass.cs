/*
 * Returns the version number of the assembly that contains this code.
 */
using System.Reflection;

namespace Diagnosis
{
    public class DiagnosisClass
    {
        public static string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
