namespace MathEx.ExternalBallistic.Units
{
    /// <summary>
    /// An air pressure; conversions go through millimetres of mercury.
    /// </summary>
    public class Pressure : Measure<Pressure, Pressure.Unit>
    {
        public enum Unit
        {
            [Unit("inHg", 25.4)] InHg,
            [Unit("mmHg", 1)] MmHg,
        }

        public Pressure(double value, Unit unit)
            : base(value, unit)
        {
        }

        protected override Pressure Create(double value, Unit unit)
        {
            return new Pressure(value, unit);
        }
    }
}
