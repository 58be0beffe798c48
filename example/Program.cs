/*
 * Builds one gray ring scale with two children sharing its pivot: a gradient range covering the
 * value's sweep and a needle marker. Both are laid out against the ring, which supplies their
 * radii and start angle, and the ring is drawn before its values so they lie on top.
 */
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Gauges;
using DevExpress.Maui.Gauges.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using System;
using System.IO;

// Draws a gauge showing 70 of 100 to a PNG: the first argument, else gauge.png.
RadialGauge.Density = 2;
int width = 640, height = 480;
var area = new SKRect(0, 0, width, height).WithPadding(new Thickness(10)).ToSquare();
var pivot = new SKPoint(area.MidX, area.MidY);
double value = 70;
// At Density 2, radii 95 to 105 put the stroke midline 200 pixels out; the arc runs clockwise from
// 135 degrees through 270, leaving the bottom open.
var ring = new RadialScale { Pivot = pivot, Position = (95, 105), Size = 10, ZeroAngle = 135, SweepAngle = 270 };
ring.Paint = Colors.LightGray.ToSKPaint(ring.Size, SKStrokeCap.Butt);
// The value's angle from the start of the ring, read whenever the needle is drawn.
Func<double> valueAngle = () => ring.SweepAngle * value / 100;
// The sweep is taken once here, 270 * 70 / 100 = 189 degrees, so later changes to the value would
// not move the range.
var range = new RadialScale { Pivot = pivot, Size = 6, SweepAngle = valueAngle() };
range.LayoutElementRelativeToElementWithOffset(ring, 4, RadialScaleElementPosition.Inside);
var stops = new GradientStopCollection { new GradientStop(Colors.Green, 0), new GradientStop(Colors.Red, 1) };
range.Paint = new LinearGradientBrush(stops, new Point(area.Left, 0), new Point(area.Right, 0)).ToSKPaint(range.Size);
ring.RangeIndicators.Add(range);
var path = SKPath.ParseSvgPathData("M0 -4 L40 0 L0 4 Z");
var needle = new NeedleScaleElement(80, 0, valueAngle, path, new SKRect(-40, -40, 40, 40)) { Pivot = pivot };
needle.Paint = new DXBrushConnector.ColorOrBrush(Colors.DarkRed).ToSKPaint();
needle.LayoutElementRelativeToElementWithOffset(ring, 0);
ring.Markers.Add(needle);
using var surface = SKSurface.Create(new SKImageInfo(width, height));
surface.Canvas.Clear(SKColors.White);
surface.Canvas.DrawArcScale(ring);
surface.Canvas.DrawArcScaleValues(ring);
using var image = surface.Snapshot();
using var data = image.Encode(SKEncodedImageFormat.Png, 100);
File.WriteAllBytes(args.Length > 0 ? args[0] : "gauge.png", data.ToArray());
