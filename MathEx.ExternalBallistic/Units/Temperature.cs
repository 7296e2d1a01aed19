namespace MathEx.ExternalBallistic.Units
{
    /// <summary>
    /// A temperature; conversions go through kelvin.
    /// </summary>
    public class Temperature : Measure<Temperature, Temperature.Unit>
    {
        public enum Unit
        {
            [Unit("°F", 5 / 9.0, 459.67)] F,
            [Unit("°C", 1, 273.15)] C,
        }

        public Temperature(double value, Unit unit)
            : base(value, unit)
        {
        }

        protected override Temperature Create(double value, Unit unit)
        {
            return new Temperature(value, unit);
        }
    }
}
