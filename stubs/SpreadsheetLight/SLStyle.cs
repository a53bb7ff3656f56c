// Stand-in for SpreadsheetLight's SLStyle, SLFont, SLFill, SLAlignment and SLProtection (the
// spreadsheet library LibSMXReport was written against, not served by the package registry):
// a cell style that is read from and written to a ClosedXML cell style. The fill follows
// ClosedXML's model: the background colour is the one a solid fill shows, the foreground colour
// is the colour of the pattern.
using System.Drawing;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Spreadsheet;
using Color = System.Drawing.Color;

namespace SpreadsheetLight
{
    public class SLStyle
    {
        public SLFont Font = new SLFont();
        public SLFill Fill = new SLFill();
        public SLAlignment Alignment = new SLAlignment();
        public SLProtection Protection = new SLProtection();

        public void SetFontColor(Color color)
        {
            Font.FontColor = color;
        }

        internal static SLStyle From(IXLStyle s)
        {
            SLStyle st = new SLStyle();
            st.Font.Bold = s.Font.Bold;
            st.Font.Italic = s.Font.Italic;
            // Any underline a cell has, whatever its kind, comes back as Single in this stub.
            // SpreadsheetLight's GetCellStyle keeps the cell's own underline value.
            if (s.Font.Underline != XLFontUnderlineValues.None)
                st.Font.Underline = UnderlineValues.Single;
            if (s.Font.FontColor.ColorType == XLColorType.Color)
                st.Font.FontColor = s.Font.FontColor.Color;
            st.Fill.Pattern = s.Fill.PatternType;
            if (s.Fill.BackgroundColor.ColorType == XLColorType.Color)
                st.Fill.PatternBackgroundColor = s.Fill.BackgroundColor.Color;
            if (s.Fill.PatternColor.ColorType == XLColorType.Color)
                st.Fill.PatternForegroundColor = s.Fill.PatternColor.Color;
            // Only left, center and right are read here; any other horizontal alignment leaves
            // Horizontal null. SpreadsheetLight reports the cell's actual alignment.
            switch (s.Alignment.Horizontal)
            {
                case XLAlignmentHorizontalValues.Left: st.Alignment.Horizontal = HorizontalAlignmentValues.Left; break;
                case XLAlignmentHorizontalValues.Center: st.Alignment.Horizontal = HorizontalAlignmentValues.Center; break;
                case XLAlignmentHorizontalValues.Right: st.Alignment.Horizontal = HorizontalAlignmentValues.Right; break;
            }
            st.Protection.Locked = s.Protection.Locked;
            return st;
        }

        internal void ApplyTo(IXLStyle s)
        {
            s.Font.Bold = Font.Bold;
            s.Font.Italic = Font.Italic;
            if (Font.Underline.HasValue)
                s.Font.Underline = XLFontUnderlineValues.Single;
            if (!Font.FontColor.IsEmpty)
                s.Font.FontColor = XLColor.FromColor(Font.FontColor);
            if (Fill.Pattern != XLFillPatternValues.None)
            {
                s.Fill.PatternType = Fill.Pattern;
                if (!Fill.PatternBackgroundColor.IsEmpty)
                    s.Fill.BackgroundColor = XLColor.FromColor(Fill.PatternBackgroundColor);
                if (!Fill.PatternForegroundColor.IsEmpty)
                    s.Fill.PatternColor = XLColor.FromColor(Fill.PatternForegroundColor);
            }
            if (Alignment.Horizontal.HasValue)
            {
                if (Alignment.Horizontal.Value == HorizontalAlignmentValues.Center)
                    s.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                else if (Alignment.Horizontal.Value == HorizontalAlignmentValues.Right)
                    s.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                else
                    s.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            }
            if (Protection.Locked.HasValue)
                s.Protection.Locked = Protection.Locked.Value;
        }
    }

    public class SLFont
    {
        public bool Bold;
        public bool Italic;
        public UnderlineValues? Underline;
        public Color FontColor = Color.Empty;
    }

    public class SLFill
    {
        internal XLFillPatternValues Pattern = XLFillPatternValues.None;
        public Color PatternForegroundColor = Color.Empty;
        public Color PatternBackgroundColor = Color.Empty;

        public void SetPatternBackgroundColor(Color color)
        {
            PatternBackgroundColor = color;
            if (Pattern == XLFillPatternValues.None)
                Pattern = XLFillPatternValues.Solid;
        }
    }

    public class SLAlignment
    {
        public HorizontalAlignmentValues? Horizontal;
    }

    public class SLProtection
    {
        public bool? Locked;
    }
}
