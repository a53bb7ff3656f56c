using System.Xml;

namespace LibSMXReport.Handler.Xml
{
    /// <summary>
    /// Defines a name used by the DeviceDictionary section: &lt;variable id="Speed"&gt;Drehzahl&lt;/variable&gt;.
    /// It is registered while the XML is parsed, because the device definitions are read right
    /// after parsing, before any node runs.
    /// </summary>
    class NodeVariable : Node
    {
        public NodeVariable(string name, Node parent) : base(name, parent) { }

        public override int Parse(XmlTextReader Reader)
        {
            int nr = base.Parse(Reader);
            Tools.AddVariable(GetAttribute("id").ToText(), GetValue().ToText());
            return nr;
        }
    }
}
