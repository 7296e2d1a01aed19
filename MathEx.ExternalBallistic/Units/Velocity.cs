namespace MathEx.ExternalBallistic.Units
{
    /// <summary>
    /// A speed; conversions go through metres per second.
    /// </summary>
    public class Velocity : Measure<Velocity, Velocity.Unit>
    {
        public enum Unit
        {
            [Unit("ft/s", 0.3048)] FeetPerSecond,
            [Unit("m/s", 1)] MetersPerSecond,
            [Unit("mi/h", 0.44704)] MPH,
            [Unit("km/h", 1 / 3.6)] KPH,
        }

        public Velocity(double value, Unit unit)
            : base(value, unit)
        {
        }

        protected override Velocity Create(double value, Unit unit)
        {
            return new Velocity(value, unit);
        }
    }
}
