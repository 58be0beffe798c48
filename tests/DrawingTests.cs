/*
 * Renders scales onto bitmaps and samples single pixels to check drawing order, child layout
 * arithmetic and needle placement. Density is static, so each drawing test sets it first.
 */
using DevExpress.Maui.Gauges;
using DevExpress.Maui.Gauges.Internal;
using SkiaSharp;
using System;
using Xunit;
// RadialGauge.Density is static: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
namespace Gauges.Tests {
    public class DrawingTests {
        /// <summary>
        /// Radii 40 to 50 with a 10-pixel stroke: at Density 1 the stroke exactly fills the ring,
        /// so its midline at 45 is solid colour.
        /// </summary>
        static RadialScale Arc(double sweep, SKColor color) =>
            new RadialScale { Pivot = new SKPoint(100, 100), Position = (40, 50), Size = 10, SweepAngle = sweep, Paint = new SKPaint { Color = color, IsStroke = true, StrokeWidth = 10 } };
        // The pixel at the ring's midline (45 units, Density 1) at the given angle.
        static SKColor At(SKBitmap bitmap, double degrees) {
            var radians = degrees * Math.PI / 180;
            // Angles go clockwise since y grows downward, as in DrawArc: 90 degrees samples (100,
            // 145), straight below the pivot.
            return bitmap.GetPixel((int)(100 + 45 * Math.Cos(radians)), (int)(100 + 45 * Math.Sin(radians)));
        }
        [Fact]
        public void DrawArcScaleDrawsArcThenBackground() {
            RadialGauge.Density = 1;
            var scale = Arc(90, SKColors.Red);
            scale.ZeroAngle = 90;
            var background = Arc(45, SKColors.Blue);
            // Layout copies the scale's ZeroAngle of 90, so the background spans 90 to 135 degrees
            // over the red 90 to 180.
            background.LayoutElementRelativeToElementWithOffset(scale, 0);
            scale.BackgroundElements.Add(background);
            using var bitmap = new SKBitmap(200, 200);
            using (var canvas = new SKCanvas(bitmap))
                canvas.DrawArcScale(scale);
            // At 110 both arcs overlap and blue must win, so the background is drawn after the
            // arc; 70 and 200 lie outside both sweeps.
            Assert.Equal(SKColors.Blue, At(bitmap, 110));
            Assert.Equal(SKColors.Red, At(bitmap, 160));
            Assert.Equal(SKColors.Empty, At(bitmap, 70));
            Assert.Equal(SKColors.Empty, At(bitmap, 200));
        }
        [Fact]
        public void DrawArcScaleValuesDrawsRangesTickmarksThenMarkers() {
            RadialGauge.Density = 1;
            var scale = Arc(90, SKColors.Black);
            // Children are not laid out, so all start at 0 on the same radii; nested sweeps leave
            // 15 degrees to markers, 45 to tickmarks and 75 to ranges only if later passes paint
            // over earlier ones.
            scale.RangeIndicators.Add(Arc(90, SKColors.Red));
            scale.Tickmarks.Add(Arc(60, SKColors.Lime));
            scale.Markers.Add(Arc(30, SKColors.Blue));
            using var bitmap = new SKBitmap(200, 200);
            using (var canvas = new SKCanvas(bitmap))
                canvas.DrawArcScaleValues(scale);
            Assert.Equal(SKColors.Blue, At(bitmap, 15));
            Assert.Equal(SKColors.Lime, At(bitmap, 45));
            Assert.Equal(SKColors.Red, At(bitmap, 75));
        }
        [Theory]
        [InlineData(0, 42, 52)]
        [InlineData(1, 28, 38)]
        [InlineData(2, 52, 62)]
        public void LayoutPlacesElementOnParentRing(int position, double inner, double outer) {
            // Center, Inside, Outside.
            var parent = new RadialScale { Position = (40, 50), ZeroAngle = 135 };
            IRadialScaleElement element = new RadialScale { Size = 10 };
            // Size 10, offset 2 against ring 40 to 50: centred gives 40 to 50 moved out by 2;
            // inside ends 2 short of 40, at 38; outside starts at 52.
            element.LayoutElementRelativeToElementWithOffset(parent, 2, (RadialScaleElementPosition)position);
            Assert.Equal((inner, outer), element.Position);
            Assert.Same(parent, element.Parent);
            Assert.Equal(135, element.ZeroAngle);
        }
        [Fact]
        public void LayoutRejectsUnknownPosition() {
            IRadialScaleElement element = new RadialScale();
            // 3 names none of the three positions.
            Assert.Throws<ArgumentOutOfRangeException>(() => element.LayoutElementRelativeToElementWithOffset(new RadialScale(), 0, (RadialScaleElementPosition)3));
        }
        [Fact]
        public void NeedleLiesFromPivotAlongAngleWithTurnedGradient() {
            RadialGauge.Density = 2;
            var scale = new RadialScale { Position = (40, 50), ZeroAngle = 60 };
            // 30 degrees plus the scale's 60: pointing down; (60 - 10) * 2 = 100 pixels long.
            var needle = new NeedleScaleElement(60, 10, () => 30, SKPath.ParseSvgPathData("M0 -5 L50 0 L0 5 Z"), new SKRect(-50, -50, 50, 50)) {
                Pivot = new SKPoint(100, 100),
                Paint = new SKPaint { Shader = SKShader.CreateLinearGradient(new SKPoint(0, 0), new SKPoint(50, 0), new[] { SKColors.Red, SKColors.Blue }, SKShaderTileMode.Clamp) }
            };
            needle.LayoutElementRelativeToElementWithOffset(scale, 0);
            scale.Markers.Add(needle);
            using var bitmap = new SKBitmap(250, 250);
            using (var canvas = new SKCanvas(bitmap))
                canvas.DrawArcScaleValues(scale);
            // Restored before the asserts so a failing one cannot leave Density 2 for other tests.
            RadialGauge.Density = 1;
            // The needle points down from (100, 100) to y 200; its gradient turns and scales with
            // it, red at the base and blue near the tip.
            SKColor nearPivot = bitmap.GetPixel(100, 102), nearTip = bitmap.GetPixel(100, 190);
            Assert.True(nearPivot.Red > 240 && nearPivot.Blue < 16, nearPivot.ToString());
            Assert.True(nearTip.Blue > 200 && nearTip.Red < 32, nearTip.ToString());
            // Nothing is drawn behind the pivot or past the tip.
            Assert.Equal(0, bitmap.GetPixel(100, 97).Alpha);
            Assert.Equal(0, bitmap.GetPixel(100, 203).Alpha);
        }
    }
}
