/*
 * An energy built on Measure, whose factors are in joules. For example, 100 ft-lbs converts as 100
 * × 1.3558179483314004 / 1 ≈ 135.58 J.
 */
namespace MathEx.ExternalBallistic.Units
{
    /// <summary>
    /// An energy; conversions go through joules.
    /// </summary>
    public class Energy : Measure<Energy, Energy.Unit>
    {
        public enum Unit
        {
            [Unit("ft-lbs", 1.3558179483314004)] FootPounds,
            [Unit("J", 1)] Joules,
        }

        public Energy(double value, Unit unit)
            : base(value, unit)
        {
        }

        protected override Energy Create(double value, Unit unit)
        {
            return new Energy(value, unit);
        }
    }
}
