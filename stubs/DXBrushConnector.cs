// Stand-in for an outside package that no registry here serves: a value holding either a
// colour or a brush.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Core.Internal {
    public static class DXBrushConnector {
        public struct ColorOrBrush {
            public ColorOrBrush(Color color) : this() { Color = color; }
            public ColorOrBrush(Brush brush) : this() { Brush = brush; IsBrush = true; }
            public bool IsBrush { get; }
            public Color Color { get; }
            public Brush Brush { get; }
        }
    }
}
