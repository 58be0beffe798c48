using DevExpress.Maui.Gauges;
using DevExpress.Maui.Gauges.Internal;
using SkiaSharp;
using Xunit;
namespace Gauges.Tests {
    public class NeedleTests {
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
            RadialGauge.Density = 1;
            SKColor nearPivot = bitmap.GetPixel(100, 102), nearTip = bitmap.GetPixel(100, 190);
            Assert.True(nearPivot.Red > 240 && nearPivot.Blue < 16, nearPivot.ToString());
            Assert.True(nearTip.Blue > 200 && nearTip.Red < 32, nearTip.ToString());
            Assert.Equal(0, bitmap.GetPixel(100, 97).Alpha);
            Assert.Equal(0, bitmap.GetPixel(100, 203).Alpha);
        }
    }
}
