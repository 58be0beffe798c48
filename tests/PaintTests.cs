/*
 * Checks conversions from MAUI colours and brushes to Skia paints, and the rectangle and text
 * measurements that size a gauge, by reading paint fields or by drawing and sampling pixels.
 */
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Gauges;
using DevExpress.Maui.Gauges.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using Xunit;
namespace Gauges.Tests {
    public class PaintTests {
        static GradientStopCollection RedToBlue() =>
            new GradientStopCollection { new GradientStop(Colors.Red, 0), new GradientStop(Colors.Blue, 1) };
        // Fills a square with the paint; the gradient is dithered, so each colour is told by its
        // main channel.
        static void AssertRedThenBlue(SKPaint paint, int redX, int redY, int blueX, int blueY) {
            using var bitmap = new SKBitmap(100, 100);
            using (var canvas = new SKCanvas(bitmap))
                canvas.DrawRect(0, 0, 100, 100, paint);
            SKColor red = bitmap.GetPixel(redX, redY), blue = bitmap.GetPixel(blueX, blueY);
            Assert.True(red.Red > 240 && red.Blue < 16, red.ToString());
            Assert.True(blue.Blue > 240 && blue.Red < 16, blue.ToString());
        }
        [Fact]
        public void ColorAndSolidBrushGiveFillOrScaledStroke() {
            RadialGauge.Density = 2;
            // With no width the result is a fill carrying the exact RGBA, alpha included.
            var fill = Color.FromRgba(255, 128, 0, 64).ToSKPaint();
            Assert.False(fill.IsStroke);
            Assert.Equal(new SKColor(255, 128, 0, 64), fill.Color);
            // Width 3 at Density 2 gives a 6-pixel stroke; a solid brush yields its own colour.
            var stroke = new DXBrushConnector.ColorOrBrush(new SolidColorBrush(Colors.Lime)).ToSKPaint(3);
            Assert.True(stroke.IsStroke);
            Assert.Equal(6, stroke.StrokeWidth);
            Assert.Equal(SKColors.Lime, stroke.Color);
            Assert.Equal(SKColors.Blue, new DXBrushConnector.ColorOrBrush(Colors.Blue).ToSKPaint().Color);
            // A null colour or brush gives no paint rather than throwing.
            Assert.Null(new DXBrushConnector.ColorOrBrush((Color)null).ToSKPaint());
            Assert.Null(((Brush)null).ToSKPaint());
            RadialGauge.Density = 1;
        }
        [Fact]
        public void GradientBrushesGiveShadersInGivenCoordinates() {
            // Sampled just outside each end of the 10 to 90 gradient, where the end colours hold.
            var linear = new LinearGradientBrush(RedToBlue(), new Point(10, 0), new Point(90, 0)).ToSKPaint();
            AssertRedThenBlue(linear, 5, 50, 95, 50);
            // Centre (50, 50) is red; corner (95, 95) lies about 64 units out, beyond the radius
            // of 40.
            var radial = new RadialGradientBrush(RedToBlue(), new Point(50, 50), 40).ToSKPaint();
            AssertRedThenBlue(radial, 50, 50, 95, 95);
        }
        [Fact]
        public void WithPaddingAndToSquareGiveDrawingArea() {
            // Left 10, top 5, right 10, bottom 15 leave 100 by 60; ToSquare keeps the shorter side
            // and centres it, 20 in from each side.
            var area = new SKRect(0, 0, 120, 80).WithPadding(new Thickness(10, 5, 10, 15));
            Assert.Equal(new SKRect(10, 5, 110, 65), area);
            Assert.Equal(new SKRect(30, 5, 90, 65), area.ToSquare());
            // A tall rectangle is centred vertically: 100 minus 60 leaves 20 above and below.
            Assert.Equal(new SKRect(0, 20, 60, 80), new SKRect(0, 0, 60, 100).ToSquare());
        }
        [Fact]
        public void MeasureTextGivesWidthSizeAndHalfDiagonal() {
            using var paint = new SKPaint { TextSize = 30 };
            DevExpress.Maui.Gauges.Internal.SkiaExtensions.MeasureText(paint, "Gauge", out var width, out var height, out var halfDiagonal);
            Assert.Equal(paint.MeasureText("Gauge"), width);
            // Height is the text size and 900 is its square, so the half diagonal is half of
            // sqrt(width² + 30²).
            Assert.Equal(30, height);
            Assert.Equal(System.Math.Sqrt(width * width + 900) / 2, halfDiagonal, 3);
            DevExpress.Maui.Gauges.Internal.SkiaExtensions.MeasureText(paint, "", out width, out height, out halfDiagonal);
            // Empty text yields zero height too, not the text size.
            Assert.Equal(new[] { 0f, 0f, 0f }, new[] { width, height, halfDiagonal });
        }
    }
}
