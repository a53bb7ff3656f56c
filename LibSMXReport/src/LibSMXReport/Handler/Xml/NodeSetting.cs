/*
 * Sets the node's value to the setting named by its name attribute, or by its original value when
 * that attribute is absent.
 */
namespace LibSMXReport.Handler.Xml
{
    /// <summary>
    /// Implementation of the NodeSetting Class.
    /// </summary>
    internal class NodeSetting : Xml.Node
    {
        #region States
        public NodeSetting(string name, Xml.Node parent)
        : base(name, parent)
        {
        }
        #endregion
        #region Implement Node
        /// <summary>
        /// The result is passed on through DoAccumulate and then progress is reported.
        /// </summary>
        public override void Proceed()
        {
            var attr= FindAttribute("name");
            if(attr == null) {
                attr = GetOriginalValue();
            }
            Value = Tools.Settings.Get(attr.ToText());
            DoAccumulate();
            Tools.ReportProgress();
        }
        #endregion
    }
}
