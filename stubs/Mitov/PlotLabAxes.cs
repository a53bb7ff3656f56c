// Stands in for the axis and zoom parts of the PlotLab Scope that ScopeControl calls: the X axis
// pixel/scale conversions and ZoomTo, the visible range of an axis zoom, and the whole X range of
// a scope's data. Their designer-set properties are in DesignerSettings.cs.

using System;

namespace Mitov.PlotLab
{
    public partial class ScopeXAxis
    {
        internal Scope Owner;

        public ScopeXAxis()
        {
            Visible = true;
        }

        /// <summary>
        /// The axis length in pixels: the width of the plot.
        /// </summary>
        public int Width
        {
            get { return Owner.ClientSize.Width - Owner.PlotLeft; }
        }

        /// <summary>
        /// Pixel is a client X of the scope.
        /// </summary>
        public double PixelToScale(int Pixel)
        {
            double min, max;
            GetRange(out min, out max);
            return min + (Pixel - Owner.PlotLeft) * (max - min) / Math.Max(1, Width);
        }

        public int ScaleToPixel(double Value)
        {
            double min, max;
            GetRange(out min, out max);
            return Owner.PlotLeft + (int)Math.Max(-1000000, Math.Min(1000000, Math.Round((Value - min) * Math.Max(1, Width) / (max - min))));
        }

        /// <summary>
        /// Shows AMin..AMax and raises the scope's ZoomChanged. The flag has no effect here.
        /// </summary>
        public void ZoomTo(double AMin, double AMax, bool AFlag)
        {
            Zooming.Min = AMin;
            Zooming.Max = AMax;
            Zooming.Active = true;
            Owner.ViewChanged();
            Owner.RaiseZoomChanged();
        }

        /// <summary>
        /// The shown range: the zoomed one, else the whole data range.
        /// </summary>
        internal void GetRange(out double min, out double max)
        {
            if (Zooming != null && Zooming.Active)
            {
                min = Zooming.Min;
                max = Zooming.Max;
            }
            else
                Owner.GetDataRange(out min, out max);
            if (max <= min)
                max = min + 1;
        }
    }

    public partial class ScopeYAxis
    {
        public ScopeYAxis()
        {
            Visible = true;
        }
    }

    public partial class DisplayAxisZoom
    {
        internal bool Active;

        public double Min { get; set; }
        public double Max { get; set; }
    }

    public partial class DisplayZoom
    {
        internal Scope Owner;

        public double XMin
        {
            get
            {
                double min, max;
                Owner.GetDataRange(out min, out max);
                return min;
            }
        }

        public double XMax
        {
            get
            {
                double min, max;
                Owner.GetDataRange(out min, out max);
                return max;
            }
        }
    }
}
