/*
 * Places a scale element in a radial band relative to its parent and inherits the parent's zero
 * angle.
 */
using System;
namespace DevExpress.Maui.Gauges.Internal {
    static class RadialScaleElementExtensions {
        public static void LayoutElementRelativeToElementWithOffset(this IRadialScaleElement scaleElement, in IParentRadialScaleElement parent, double offset, RadialScaleElementPosition position = RadialScaleElementPosition.Center) {
            double center;
            switch (position) {
                case RadialScaleElementPosition.Center:
                    // Position holds a band's two radial bounds; for parent (100, 120), Size 10
                    // and offset 5, Center gives (110, 120), Inside (85, 95) and Outside (125,
                    // 135).
                    center = (parent.Position.Item1 + parent.Position.Item2) / 2 + offset;
                    break;
                case RadialScaleElementPosition.Inside:
                    center = parent.Position.Item1 - offset - scaleElement.Size / 2;
                    break;
                case RadialScaleElementPosition.Outside:
                    center = parent.Position.Item2 + offset + scaleElement.Size / 2;
                    break;
                default:
                    // Any other enum value throws before the element is changed.
                    throw new ArgumentOutOfRangeException(nameof(position));
            }
            scaleElement.Parent = parent;
            scaleElement.Position = (center - scaleElement.Size / 2, center + scaleElement.Size / 2);
            scaleElement.ZeroAngle = parent.ZeroAngle;
        }
    }
}
