using System;
using System.Globalization;

namespace MathEx.ExternalBallistic.Units
{
    /// <summary>
    /// An angle; conversions go through degrees. MilDot and AMil divide the circle into 6400 and
    /// 6000 mils, Mil is the milliradian.
    /// </summary>
    public class Angle : Measure<Angle, Angle.Unit>
    {
        public enum Unit
        {
            [Unit("°", 1)] Degree,
            [Unit("moa", 1 / 60.0)] MOA,
            [Unit("mildot", 360 / 6400.0)] MilDot,
            [Unit("mil", 0.18 / System.Math.PI)] Mil,
            [Unit("amil", 360 / 6000.0)] AMil,
        }

        public Angle(double value, Unit unit)
            : base(value, unit)
        {
        }

        protected override Angle Create(double value, Unit unit)
        {
            return new Angle(value, unit);
        }

        /// <summary>
        /// Reads a number followed by a unit name, such as "10mil", in the invariant culture; a bare
        /// number is read in the unit passed in. Returns false, leaving value and unit as they
        /// were, on an unknown unit or a bad number.
        /// </summary>
        public static bool TryParse(string text, ref Angle value, ref Unit unit)
        {
            foreach (Unit candidate in Enum.GetValues(typeof(Unit)))
            {
                string name = UnitToName(candidate);
                double number;
                if (text.EndsWith(name, StringComparison.Ordinal) &&
                    double.TryParse(text.Substring(0, text.Length - name.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    value = new Angle(number, candidate);
                    unit = candidate;
                    return true;
                }
            }
            double bare;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out bare))
            {
                value = new Angle(bare, unit);
                return true;
            }
            return false;
        }
    }
}
