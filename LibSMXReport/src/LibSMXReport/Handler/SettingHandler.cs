/*
 * Specializes the akku store for settings: Set wraps any object in a Variant before storing it,
 * and ToString lists every stored Pair on its own tab-indented line beneath a heading.
 */
#region

using LibSMXReport.Handler.Tools;

#endregion

namespace LibSMXReport.Handler
{
    internal class SettingHandler : AkkuHandler
    {
        public SettingHandler()
            : base()
        {
        }

        public void Set(string name, object value)
        {
            base.Set(name, new Variant(value));
        }
        public override string ToString()
        {
            string ret = "Settings: \r\n";
            foreach (Pair pr in Values)
            {
                ret += "\t" + pr.ToString() + "\r\n";
            }
            return ret;
        }
    }
}
