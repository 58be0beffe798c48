/*
 * Helpers that draw a radial scale in layers and turn MAUI colors, brushes and layout values into
 * SkiaSharp paints and rectangles. The paint builders share one rule: a NaN stroke width gives a
 * fill paint, and any other width gives a stroke scaled by RadialGauge.Density. ToSquare and
 * WithPadding shape the drawing bounds.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using System;
namespace DevExpress.Maui.Gauges.Internal {
    public static class SkiaExtensions {
        /// <summary>
        /// The scale's own shape is drawn before its background elements, so those elements paint
        /// over it.
        /// </summary>
        public static void DrawArcScale(this SKCanvas canvas, RadialScale arcScale) {
            ((IRadialScaleElement)arcScale).Draw(canvas);
            foreach (var backElement in arcScale.BackgroundElements)
                backElement.Draw(canvas);
        }
        /// <summary>
        /// Layer order is ranges, then tickmarks, then markers; each later group paints over the
        /// earlier ones.
        /// </summary>
        public static void DrawArcScaleValues(this SKCanvas canvas, RadialScale arcScale) {
            foreach (var ranges in arcScale.RangeIndicators)
                ranges.Draw(canvas);
            foreach (var tickmarkElement in arcScale.Tickmarks)
                tickmarkElement.Draw(canvas);
            foreach (IRadialScaleElement markerElement in arcScale.Markers)
                markerElement.Draw(canvas);
        }
        /// <summary>
        /// halfDiagonal is half the text box's diagonal; for example width 40 and height 30
        /// give 25. Null or empty text gives all zeros.
        /// </summary>
        internal static void MeasureText(SKPaint paint, string value, out float textWidth, out float textHeight, out float halfDiagonal) {
            if (String.IsNullOrEmpty(value)) {
                textWidth = textHeight = halfDiagonal = 0;
            } else {
                textWidth = paint.MeasureText(value);
                // Height is the font size rather than measured glyph bounds, so it is the same for
                // any non-empty string.
                textHeight = paint.TextSize;
                halfDiagonal = (float)Math.Sqrt(textHeight * textHeight + textWidth * textWidth) / 2;
            }
        }
        public static SKPaint ToSKPaint(this DXBrushConnector.ColorOrBrush colorOrBrush, double strokeWidth = double.NaN, SKStrokeCap strokeCap = SKStrokeCap.Round) {
            // Dispatches on whether the connector holds a brush or a plain color; the other value
            // is ignored.
            if (colorOrBrush.IsBrush) return ToSKPaint(colorOrBrush.Brush, strokeWidth, strokeCap);
            return ToSKPaint(colorOrBrush.Color, strokeWidth, strokeCap);
        }
        public static SKPaint ToSKPaint(this Color color, double strokeWidth = double.NaN, SKStrokeCap strokeCap = SKStrokeCap.Round) {
            // A null color yields null rather than a paint.
            if (color == null) return null;
            var paint = new SKPaint { IsStroke = false, StrokeWidth = 0, StrokeCap = strokeCap, Color = color.ToSKColor(), IsAntialias = true };
            // For example strokeWidth 3 at density 2 gives a 6-pixel stroke; the default NaN keeps
            // a fill with zero width.
            if (!double.IsNaN(strokeWidth)) {
                paint.StrokeWidth = (float)strokeWidth * RadialGauge.Density;
                paint.IsStroke = true;
            }
            return paint;
        }
        public static SKPaint ToSKPaint(this Brush brush, double strokeWidth = double.NaN, SKStrokeCap strokeCap = SKStrokeCap.Round) {
            if (brush == null) return null;
            var paint = new SKPaint { IsStroke = false, StrokeWidth = 0, StrokeCap = strokeCap, IsAntialias = true };
            if (!double.IsNaN(strokeWidth)) {
                paint.StrokeWidth = (float)strokeWidth * RadialGauge.Density;
                paint.IsStroke = true;
            }
            // Only solid, radial gradient and linear gradient brushes set a color or shader; any
            // other brush type returns the paint without either.
            if (brush is SolidColorBrush) {
                var trueBrush = (SolidColorBrush)brush;
                paint.Color = trueBrush.Color.ToSKColor();
            }
            if (brush is RadialGradientBrush) {
                var trueBrush = (RadialGradientBrush)brush;
                var colors = new SKColor[trueBrush.GradientStops.Count];
                var positions = new float[trueBrush.GradientStops.Count];
                int index = 0;
                // Stops are copied in collection order into parallel color and position arrays, so
                // the gradient uses them as listed.
                foreach (GradientStop gradientStop in trueBrush.GradientStops) {
                    colors[index] = gradientStop.Color.ToSKColor();
                    positions[index] = gradientStop.Offset;
                    index++;
                }
                // Clamp repeats the edge colors beyond the radius.
                paint.Shader = SKShader.CreateRadialGradient(trueBrush.Center.ToSKPoint(), (float)trueBrush.Radius, colors, positions, SKShaderTileMode.Clamp);
            }
            if (brush is LinearGradientBrush) {
                var trueBrush = (LinearGradientBrush)brush;
                var colors = new SKColor[trueBrush.GradientStops.Count];
                var positions = new float[trueBrush.GradientStops.Count];
                int index = 0;
                foreach (GradientStop gradientStop in trueBrush.GradientStops) {
                    colors[index] = gradientStop.Color.ToSKColor();
                    positions[index] = gradientStop.Offset;
                    index++;
                }
                // Clamp repeats the end colors past the start and end points.
                paint.Shader = SKShader.CreateLinearGradient(trueBrush.StartPoint.ToSKPoint(), trueBrush.EndPoint.ToSKPoint(), colors, positions, SKShaderTileMode.Clamp);
            }
            return paint;
        }
        public static SKRect ToSquare(this SKRect rect) {
            // Trims the longer side equally from both ends so the square stays centered; for a 100
            // by 60 rect diff is 20, moving Left and Right in by 20 each.
            if (rect.Width == rect.Height) return rect;
            var diff = (rect.Width - rect.Height) / 2;
            float top, bottom, x1, x2;
            if (diff > 0) {
                top = rect.Top;
                bottom = rect.Bottom;
                x1 = rect.Left + diff;
                x2 = rect.Right - diff;
            } else {
                x1 = rect.Left;
                x2 = rect.Right;
                // Here diff is negative, so subtracting it moves Top down and adding it moves
                // Bottom up; 60 wide by 100 tall gives diff -20 and a 60 by 60 square.
                top = rect.Top - diff;
                bottom = rect.Bottom + diff;
            }
            return new SKRect(x1, top, x2, bottom);
        }
        public static SKRect WithPadding(this SKRect rect, Thickness padding) {
            // Each edge moves inward by its padding; padding larger than the rect yields an
            // inverted rect since nothing is clamped.
            return new SKRect(rect.Left + (float)padding.Left, rect.Top + (float)padding.Top, rect.Right - (float)padding.Right, rect.Bottom - (float)padding.Bottom);
        }
    }
}
