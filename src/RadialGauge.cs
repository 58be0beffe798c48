namespace DevExpress.Maui.Gauges {
    public class RadialGauge {
        // Pixels per device-independent unit.
        public static float Density { get; set; } = 1;
    }
}
