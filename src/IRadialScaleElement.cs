/*
 * Shared contract for drawable gauge parts: ring placement, start angle, parent link and drawing.
 */
using SkiaSharp;
namespace DevExpress.Maui.Gauges.Internal {
    interface IRadialScaleElement {
        double Size { get; }
        IParentRadialScaleElement Parent { get; set; }
        (double, double) Position { get; set; }
        double ZeroAngle { get; set; }
        void Draw(SKCanvas canvas);
    }
}
