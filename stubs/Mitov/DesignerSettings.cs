// Stands in for the settings objects of the PlotLab, SignalLab and TimingLab components and
// their Vcl and OpenWire helper types: plain property bags holding what the designer code of
// ScopeControl sets (generated from ScopeControl.InitializeComponent.cs).

using System.Drawing;
using System.Windows.Forms;

namespace Mitov.PlotLab
{
    public partial class AxisFormat
    {
        public double Precision { get; set; }
    }

    public partial class AxisToolBar
    {
        public bool AutoHide { get; set; }
        public Color BorderColor { get; set; }
        public Color ButtonColor { get; set; }
        public AxisToolBarButtons Buttons { get; set; }
        public Cursor Cursor { get; set; }
        public Color DisabledColor { get; set; }
        public Color GlyphColor { get; set; }
        public Color MouseDownBorderColor { get; set; }
        public Color MouseDownButtonColor { get; set; }
        public Color MouseOverBorderColor { get; set; }
        public Color MouseOverButtonColor { get; set; }
        public bool Visible { get; set; }
    }

    public partial class AxisToolBarButtons
    {
        public DisplayToolBarButton ZoomIn { get; set; }
        public DisplayToolBarButton ZoomOff { get; set; }
        public DisplayToolBarButton ZoomOneDir { get; set; }
        public DisplayToolBarButton ZoomOut { get; set; }
    }

    public partial class AxisValue
    {
        public bool AutoScale { get; set; }
        public double DataValue { get; set; }
        public DisplayValueRange Range { get; set; }
        public BasicAxisValue Tick { get; set; }
        public double Value { get; set; }
    }

    public partial class BasicAxisValue
    {
        public bool AutoScale { get; set; }
        public double Value { get; set; }
    }

    public partial class ChannelItemHighlighting
    {
        public Color Color { get; set; }
    }

    public partial class ChannelMouseHitPoint
    {
        public Color Color { get; set; }
        public Mitov.SignalLab.OptionalLabel PointLabel { get; set; }
    }

    public partial class DataDisplayHighlighting
    {
        public ChannelItemHighlighting ChannelLinks { get; set; }
        public ChannelItemHighlighting Channels { get; set; }
        public DisplayItemHighlighting CursorLinks { get; set; }
        public DisplayItemHighlighting Cursors { get; set; }
        public DisplayItemHighlighting Ellipses { get; set; }
        public DisplayItemHighlighting Labels { get; set; }
        public DisplayItemHighlighting Markers { get; set; }
        public ChannelMouseHitPoint MouseHitPoint { get; set; }
        public DisplayItemHighlighting Zones { get; set; }
    }

    public partial class DisplayAxisCursorSettings { }

    public partial class DisplayAxisZoom
    {
        public bool MousePan { get; set; }
        public bool MouseWheelEnabled { get; set; }
        public DisplayValueRange Range { get; set; }
    }

    public partial class DisplayGridDirectionalLinesSettings
    {
        public DisplayGridLineSettings Lines { get; set; }
        public DisplayGridLineSettings ZeroLine { get; set; }
    }

    public partial class DisplayGridLineSettings
    {
        public Vcl.VclPen Pen { get; set; }
        public bool Visible { get; set; }
    }

    public partial class DisplayItemHighlighting
    {
        public Color Color { get; set; }
    }

    public partial class DisplayLabel
    {
        public Vcl.VclFont Font { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public partial class DisplayOptionalValue
    {
        public bool Enabled { get; set; }
        public double Value { get; set; }
    }

    public partial class DisplayTitle
    {
        public DisplayViewBackground Background { get; set; }
        public Vcl.VclFont Font { get; set; }
        public Vcl.VclBinaryData InternalData { get; set; }
        public string Text { get; set; }
        public DisplayViewSize ViewSize { get; set; }
        public bool Visible { get; set; }
    }

    public partial class DisplayTitleLabel
    {
        public Vcl.VclFont Font { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public partial class DisplayToolBar
    {
        public Color BorderColor { get; set; }
        public Color ButtonColor { get; set; }
        public DisplayToolBarButtons Buttons { get; set; }
        public Cursor Cursor { get; set; }
        public Color DisabledColor { get; set; }
        public Color GlyphColor { get; set; }
        public Color MouseDownBorderColor { get; set; }
        public Color MouseDownButtonColor { get; set; }
        public Color MouseOverBorderColor { get; set; }
        public Color MouseOverButtonColor { get; set; }
        public ToolBarPosition Position { get; set; }
        public bool Visible { get; set; }
    }

    public partial class DisplayToolBarButton { }

    public partial class DisplayToolBarButtons
    {
        public DisplayToolBarButton Copy { get; set; }
        public DisplayToolBarButton Hold { get; set; }
        public DisplayToolBarButton Print { get; set; }
        public DisplayToolBarButton Save { get; set; }
        public DisplayToolBarButton Setup { get; set; }
        public DisplayToolBarButton XYZoomOn { get; set; }
        public DisplayToolBarButton ZoomIn { get; set; }
        public DisplayToolBarButton ZoomMode { get; set; }
        public DisplayToolBarButton ZoomNext { get; set; }
        public DisplayToolBarButton ZoomOff { get; set; }
        public DisplayToolBarButton ZoomOut { get; set; }
        public DisplayToolBarButton ZoomPrevious { get; set; }
    }

    public partial class DisplayTrails
    {
        public Color Color { get; set; }
        public Vcl.VclFont Font { get; set; }
    }

    public partial class DisplayValueRange
    {
        public DisplayOptionalValue High { get; set; }
        public DisplayOptionalValue Low { get; set; }
    }

    public partial class DisplayViewBackground
    {
        public Color Color { get; set; }
    }

    public partial class DisplayViewSize
    {
        public bool AutoSize { get; set; }
        public uint Size { get; set; }
    }

    public partial class DisplayZoom
    {
        public bool HoldOnZoom { get; set; }
        public Vcl.VclBinaryData InternalData { get; set; }
        public bool KeyboardZoom { get; set; }
        public bool MouseWheelEnabled { get; set; }
        public bool MouseZoom { get; set; }
        public Color SelectionColor { get; set; }
    }

    public partial class LegendGroup
    {
        public DisplayLabel Caption { get; set; }
        public Cursor Cursor { get; set; }
        public bool Visible { get; set; }
    }

    public partial class LegendViewButtonSettings
    {
        public Color BorderColor { get; set; }
        public Color ButtonColor { get; set; }
        public Cursor Cursor { get; set; }
        public Color DisabledColor { get; set; }
        public bool Enabled { get; set; }
        public Color GlyphColor { get; set; }
        public Color MouseDownBorderColor { get; set; }
        public Color MouseDownColor { get; set; }
        public Color MouseOverBorderColor { get; set; }
        public Color MouseOverColor { get; set; }
    }

    public partial class MajorTicks
    {
        public Vcl.VclBinaryData InternalData { get; set; }
        public TicksStart StartFrom { get; set; }
        public double Step { get; set; }
    }

    public partial class MaxAxisValue
    {
        public bool AutoScale { get; set; }
        public double DataValue { get; set; }
        public DisplayValueRange Range { get; set; }
        public BasicAxisValue Tick { get; set; }
        public double Value { get; set; }
    }

    public partial class MinorTicks { }

    public partial class Scope
    {
        public bool CursorsStayInView { get; set; }
        public ScopeDataView DataView { get; set; }
        public DataDisplayHighlighting Highlighting { get; set; }
        public OpenWire.Proxy.PinList InputPins { get; set; }
        public Vcl.VclBinaryData InternalData { get; set; }
        public ScopeLegendView Legend { get; set; }
        public uint SizeLimit { get; set; }
        public DisplayTitle Title { get; set; }
        public DisplayToolBar ToolBar { get; set; }
        public DisplayTrails Trails { get; set; }
        public OpenWire.Proxy.PinList XInputPins { get; set; }
    }

    public partial class ScopeAutoScaling
    {
        public bool Enabled { get; set; }
        public uint MaxHistory { get; set; }
        public ScopeAutoScalingSpace SpaceAbove { get; set; }
        public ScopeAutoScalingSpace SpaceBelow { get; set; }
    }

    public partial class ScopeAutoScalingSpace
    {
        public uint Space { get; set; }
        public uint Threshold { get; set; }
    }

    public partial class ScopeDataView
    {
        public DisplayViewBackground Background { get; set; }
        public DisplayGridLineSettings Border { get; set; }
    }

    public partial class ScopeLegendView
    {
        public DisplayViewBackground Background { get; set; }
        public LegendViewButtonSettings Buttons { get; set; }
        public LegendGroup ChannelLinks { get; set; }
        public LegendGroup Channels { get; set; }
        public LegendGroup CursorLinks { get; set; }
        public LegendGroup Cursors { get; set; }
        public LegendGroup Ellipses { get; set; }
        public Vcl.VclFont Font { get; set; }
        public Vcl.VclBinaryData InternalData { get; set; }
        public LegendGroup Labels { get; set; }
        public LegendGroup MarkerGroups { get; set; }
        public DisplayViewSize ViewSize { get; set; }
        public bool Visible { get; set; }
        public LegendGroup Zones { get; set; }
    }

    public partial class ScopeMaxSample
    {
        public uint Value { get; set; }
    }

    public partial class ScopeXAxis
    {
        public DisplayTitleLabel AxisLabel { get; set; }
        public DisplayViewBackground Background { get; set; }
        public ViewButtonSettings Button { get; set; }
        public Color Color { get; set; }
        public DisplayAxisCursorSettings CursorSettings { get; set; }
        public DisplayGridDirectionalLinesSettings DataView { get; set; }
        public Vcl.VclFont Font { get; set; }
        public AxisFormat Format { get; set; }
        public Vcl.VclBinaryData InternalData { get; set; }
        public MajorTicks MajorTicks { get; set; }
        public MaxAxisValue Max { get; set; }
        public ScopeMaxSample MaxSample { get; set; }
        public AxisValue Min { get; set; }
        public MinorTicks MinorTicks { get; set; }
        public AxisToolBar ToolBar { get; set; }
        public Color TrackColor { get; set; }
        public ScopeXAxisUnitScale UnitScale { get; set; }
        public DisplayViewSize ViewSize { get; set; }
        public bool Visible { get; set; }
        public OpenWire.Proxy.StatePin ZoomPin { get; set; }
        public DisplayAxisZoom Zooming { get; set; }
    }

    public partial class ScopeXAxisUnitScale { }

    public partial class ScopeYAxis
    {
        public ScopeAutoScaling AutoScaling { get; set; }
        public DisplayTitleLabel AxisLabel { get; set; }
        public DisplayViewBackground Background { get; set; }
        public ViewButtonSettings Button { get; set; }
        public Color Color { get; set; }
        public DisplayAxisCursorSettings CursorSettings { get; set; }
        public DisplayGridDirectionalLinesSettings DataView { get; set; }
        public Vcl.VclFont Font { get; set; }
        public AxisFormat Format { get; set; }
        public Vcl.VclBinaryData InternalData { get; set; }
        public MajorTicks MajorTicks { get; set; }
        public MaxAxisValue Max { get; set; }
        public AxisValue Min { get; set; }
        public MinorTicks MinorTicks { get; set; }
        public AxisToolBar ToolBar { get; set; }
        public Color TrackColor { get; set; }
        public DisplayViewSize ViewSize { get; set; }
        public bool Visible { get; set; }
        public OpenWire.Proxy.StatePin ZoomPin { get; set; }
        public DisplayAxisZoom Zooming { get; set; }
    }

    public partial class TicksStart
    {
        public Vcl.VclBinaryData InternalData { get; set; }
    }

    public partial class ToolBarPosition
    {
        public Vcl.VclBinaryData InternalData { get; set; }
    }

    public partial class ViewButtonSettings
    {
        public Cursor Cursor { get; set; }
        public bool Enabled { get; set; }
        public Color MouseDownBorderColor { get; set; }
        public Color MouseDownColor { get; set; }
        public Color MouseOverBorderColor { get; set; }
        public Color MouseOverColor { get; set; }
    }
}

namespace Mitov.SignalLab
{
    public partial class OptionalLabel
    {
        public Vcl.VclFont Font { get; set; }
        public string Text { get; set; }
    }
}

namespace Mitov.TimingLab
{
    public partial class ClockGen
    {
        public OpenWire.Proxy.SinkPin ClockPin { get; set; }
        public OpenWire.Proxy.StatePin EnablePin { get; set; }
        public Vcl.VclBinaryData InternalData { get; set; }
        public OpenWire.Proxy.SourcePin OutputPin { get; set; }
    }
}

namespace OpenWire
{
    public partial class PinConnections { }
}

namespace OpenWire.Proxy
{
    public partial class PinList
    {
        public OpenWire.PinConnections ConnectionData { get; set; }
    }

    public partial class SinkPin
    {
        public OpenWire.PinConnections ConnectionData { get; set; }
    }

    public partial class SourcePin
    {
        public OpenWire.PinConnections ConnectionData { get; set; }
    }

    public partial class StatePin
    {
        public OpenWire.PinConnections ConnectionData { get; set; }
    }
}

namespace Vcl
{
    public partial class VclBinaryData { }

    public partial class VclFont { }

    public partial class VclPen
    {
        public Color Color { get; set; }
        public VclBinaryData InternalData { get; set; }
    }
}
