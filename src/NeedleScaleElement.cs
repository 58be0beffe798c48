/*
 * Draws a needle by fitting a stored vector path to the scale: the path is scaled, moved into a
 * square centered on the pivot, rotated by Angle, and filled with a copy of the element's paint.
 */
using SkiaSharp;
using SkiaSharp.Views.Maui;
using System;
using System.Numerics;
namespace DevExpress.Maui.Gauges.Internal {
    class NeedleScaleElement : SingleValueElement {
        public SKPath Path { get; set; }
        public SKRect PathRect { get; set; }
        public double Length { get; set; }
        public double Offset { get; set; }
        public NeedleScaleElement(double length, double offset, Func<double> angle, SKPath path, SKRect rect)
            : base(0, angle) {
            Path = path;
            PathRect = rect;
            Length = length;
            Offset = offset;
        }
        public override void Draw(SKCanvas canvas) {
            float pathSize = (float)(Length * RadialGauge.Density), pathOffset = (float)(Offset * RadialGauge.Density);
            // The path's tight width is stretched to span length minus offset in pixels; for
            // Length 100, Offset 20, density 2 and a tight width of 80, scale is 160 / 80 = 2.
            var scale = (pathSize - pathOffset) / Path.TightBounds.Width;
            var size = PathRect.Width * scale / 2;
            ActualPosition = new SKRect(Pivot.X - size, Pivot.Y - size, Pivot.X + size, Pivot.Y + size).Standardized;
            float pointerStartX = ActualPosition.Left - PathRect.Left;
            float pointerStartY = ActualPosition.Top - PathRect.Top;
            using SKPath dxPath = new SKPath();
            // Scale about PathRect's top-left, shift that corner to ActualPosition's top-left,
            // then rotate about the pivot; the shader gets the same chain so a gradient turns with
            // the needle.
            SKMatrix scaleMatrix = SKMatrix.CreateScale(scale, scale, PathRect.Left, PathRect.Top);
            SKMatrix translateMatrix = SKMatrix.CreateTranslation(pointerStartX, pointerStartY);
            SKMatrix rotateMatrix = SKMatrix.CreateRotationDegrees((float)Angle, Pivot.X, Pivot.Y);
            Path.Transform(scaleMatrix, dxPath);
            dxPath.Transform(translateMatrix);
            dxPath.Transform(rotateMatrix);
            using var paint = Paint.Clone();
            using var shader = Paint.Shader?.WithLocalMatrix(rotateMatrix.PreConcat(translateMatrix).PreConcat(scaleMatrix));
            if (shader != null)
                paint.Shader = shader;
            canvas.DrawPath(dxPath, paint);
        }
    }
}
