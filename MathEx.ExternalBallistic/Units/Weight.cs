namespace MathEx.ExternalBallistic.Units
{
    /// <summary>
    /// A mass; conversions go through grams.
    /// </summary>
    public class Weight : Measure<Weight, Weight.Unit>
    {
        public enum Unit
        {
            [Unit("gr", 0.06479891)] Grain,
            [Unit("g", 1)] Gram,
            [Unit("lb", 453.59237)] Pounds,
            [Unit("kg", 1000)] Kilograms,
        }

        public Weight(double value, Unit unit)
            : base(value, unit)
        {
        }

        protected override Weight Create(double value, Unit unit)
        {
            return new Weight(value, unit);
        }
    }
}
