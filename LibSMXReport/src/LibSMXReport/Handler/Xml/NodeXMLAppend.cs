/*
 * Declares a class that has only an empty constructor.
 */
using System.Xml;

namespace LibSMXReport.Handler.Xml
{
    class NodeXMLAppend
    {
        #region Constructor
        public NodeXMLAppend()
        {
        }
        #endregion
    }
}
