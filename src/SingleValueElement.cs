/*
 * Base for parts that point at one value: the function is called on each read of Angle, so a
 * changing value moves the part without rebuilding it.
 */
using SkiaSharp;
using System;
namespace DevExpress.Maui.Gauges.Internal {
    abstract class SingleValueElement : IRadialScaleElement {
        readonly Func<double> angle;
        protected SingleValueElement(double size, Func<double> angle) {
            Size = size;
            this.angle = angle;
        }
        public double Size { get; }
        public IParentRadialScaleElement Parent { get; set; }
        public (double, double) Position { get; set; }
        /// <summary>
        /// Set from the parent during layout; until then it is 0, so Angle is the raw value angle.
        /// </summary>
        public double ZeroAngle { get; set; }
        public SKPoint Pivot { get; set; }
        public SKRect ActualPosition { get; set; }
        public SKPaint Paint { get; set; }
        // Degrees: the value's angle from the start of the parent's arc, plus that start.
        public double Angle => angle() + ZeroAngle;
        public abstract void Draw(SKCanvas canvas);
    }
}
