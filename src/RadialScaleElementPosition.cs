/*
 * Where a child ring sits against its parent's ring.
 */
namespace DevExpress.Maui.Gauges.Internal {
    enum RadialScaleElementPosition { Center, Inside, Outside }
}
