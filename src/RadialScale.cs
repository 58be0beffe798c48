/*
 * A ring scale that draws itself as one arc and also serves as parent for child elements. The
 * children are kept in four lists that the canvas helpers render in separate passes. Its Draw
 * strokes around Pivot from ZeroAngle through SweepAngle.
 */
using DevExpress.Maui.Gauges.Internal;
using SkiaSharp;
using System.Collections.Generic;
namespace DevExpress.Maui.Gauges {
    public class RadialScale : IRadialScaleElement, IParentRadialScaleElement {
        internal List<IRadialScaleElement> BackgroundElements { get; } = new List<IRadialScaleElement>();
        internal List<IRadialScaleElement> RangeIndicators { get; } = new List<IRadialScaleElement>();
        internal List<IRadialScaleElement> Tickmarks { get; } = new List<IRadialScaleElement>();
        internal List<IRadialScaleElement> Markers { get; } = new List<IRadialScaleElement>();
        public SKPoint Pivot { get; set; }
        public SKPaint Paint { get; set; }
        public double SweepAngle { get; set; }
        public double Size { get; set; }
        // The ring's (inner, outer) radii in device-independent units.
        public (double, double) Position { get; set; }
        public double ZeroAngle { get; set; }
        IParentRadialScaleElement IRadialScaleElement.Parent { get; set; }
        void IRadialScaleElement.Draw(SKCanvas canvas) {
            // Draws on the midline, scaled to pixels: Position (95, 105) at Density 2 gives radius
            // 200, so a stroke as wide as the ring fills it between its radii.
            var radius = (float)(Position.Item1 + Position.Item2) / 2 * RadialGauge.Density;
            var oval = new SKRect(Pivot.X - radius, Pivot.Y - radius, Pivot.X + radius, Pivot.Y + radius);
            canvas.DrawArc(oval, (float)ZeroAngle, (float)SweepAngle, false, Paint);
        }
    }
}
