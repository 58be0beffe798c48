// Stand-in for the two conversions of SkiaSharp.Views.Maui.Core, a package no registry here
// serves.
using Microsoft.Maui.Graphics;
using SkiaSharp;
namespace SkiaSharp.Views.Maui {
    public static class MauiSkiaConversions {
        public static SKColor ToSKColor(this Color color) {
            color.ToRgba(out byte red, out byte green, out byte blue, out byte alpha);
            return new SKColor(red, green, blue, alpha);
        }
        public static SKPoint ToSKPoint(this Point point) => new SKPoint((float)point.X, (float)point.Y);
    }
}
