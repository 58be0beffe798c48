/*
 * What a child reads from its parent: ring radii and start angle.
 */
namespace DevExpress.Maui.Gauges.Internal {
    interface IParentRadialScaleElement {
        (double, double) Position { get; }
        double ZeroAngle { get; }
    }
}
