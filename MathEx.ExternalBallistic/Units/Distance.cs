/*
 * A length built on Measure: each unit's attribute holds its short name and its size in metres. So
 * 1 ft becomes 1 × 0.3048 / 0.0254 = 12 in, with no offset.
 */
namespace MathEx.ExternalBallistic.Units
{
    /// <summary>
    /// A length; conversions go through metres.
    /// </summary>
    public class Distance : Measure<Distance, Distance.Unit>
    {
        public enum Unit
        {
            [Unit("in", 0.0254)] Inch,
            [Unit("ft", 0.3048)] Feet,
            [Unit("yd", 0.9144)] Yard,
            [Unit("mi", 1609.344)] Mile,
            [Unit("mm", 0.001)] MilliMeter,
            [Unit("cm", 0.01)] Centimeter,
            [Unit("m", 1)] Meter,
            [Unit("km", 1000)] Kilometer,
        }

        public Distance(double value, Unit unit)
            : base(value, unit)
        {
        }

        protected override Distance Create(double value, Unit unit)
        {
            return new Distance(value, unit);
        }
    }
}
