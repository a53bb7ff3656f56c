// Stands in for the Vcl font type of the plotting components: the constructor that the designer
// code of ScopeControl calls. Its properties are in DesignerSettings.cs.

using System.Drawing;

namespace Vcl
{
    public partial class VclFont
    {
        public VclFont(Color color, string name, int value3, int value4, bool value5, int size, int style)
        {
            Color = color;
            Name = name;
            Size = size;
            Style = style;
        }

        public Color Color { get; set; }
        public string Name { get; set; }
        public int Size { get; set; }
        public int Style { get; set; }
    }
}
