/*
 * Tests the unit types of MathEx.ExternalBallistic.Units. It checks conversions for each quantity,
 * that ToUnit changes the stored unit, text formatting and unit names, and how Angle.TryParse
 * treats text with and without a unit suffix.
 */
using MathEx.ExternalBallistic.Units;
using Xunit;

namespace BallisticCalculator.Tests
{
    public class UnitsTests
    {
        [Fact]
        public void ConvertsBetweenUnitsOfEachQuantity()
        {
            Assert.Equal(914.4, new Distance(1000, Distance.Unit.Yard).Get(Distance.Unit.Meter), 9);
            Assert.Equal(304.8, Velocity.Convert(1000, Velocity.Unit.FeetPerSecond, Velocity.Unit.MetersPerSecond), 9);
            Assert.Equal(6.479891, Weight.Convert(100, Weight.Unit.Grain, Weight.Unit.Gram), 9);
            Assert.Equal(1.3558179, new Energy(1, Energy.Unit.FootPounds).Get(Energy.Unit.Joules), 6);
            Assert.Equal(15, new Temperature(59, Temperature.Unit.F).Get(Temperature.Unit.C), 9);
            Assert.Equal(59.0, new Temperature(59, Temperature.Unit.F).ToUnit(Temperature.Unit.F).Get(Temperature.Unit.F));
            Assert.Equal(760, new Pressure(29.921, Pressure.Unit.InHg).Get(Pressure.Unit.MmHg), 1);
            Assert.Equal(60, new Angle(1, Angle.Unit.Degree).Get(Angle.Unit.MOA), 9);
            // A full circle is 6400 MilDot, 6000 AMil and 2000π Mil, so Mil is the true
            // milliradian.
            Assert.Equal(6400, new Angle(360, Angle.Unit.Degree).Get(Angle.Unit.MilDot), 9);
            Assert.Equal(6000, new Angle(360, Angle.Unit.Degree).Get(Angle.Unit.AMil), 9);
            Assert.Equal(2000 * System.Math.PI, new Angle(360, Angle.Unit.Degree).Get(Angle.Unit.Mil), 9);

            // ToUnit changes SetUnit as well as the value, so 1 yd becomes 36 inch.
            Distance inches = new Distance(1, Distance.Unit.Yard).ToUnit(Distance.Unit.Inch);
            Assert.Equal(Distance.Unit.Inch, inches.SetUnit);
            Assert.Equal(36, inches.Get(Distance.Unit.Inch), 9);
        }

        [Fact]
        public void NamesAndTextFollowTheUnit()
        {
            // With the flag set, the text carries a thousands separator. The two-argument form
            // prints two decimals. -1 m is -3.2808 ft, which rounds to -3.28.
            Assert.Equal("1,000yd", new Distance(1000, Distance.Unit.Yard).ToString(Distance.Unit.Yard, true, 0));
            Assert.Equal("1000.00yd", new Distance(1000, Distance.Unit.Yard).ToString(Distance.Unit.Yard));
            Assert.Equal("-3.28ft", new Distance(-1, Distance.Unit.Meter).ToString(Distance.Unit.Feet, false, 2));
            Assert.Equal(Velocity.Unit.MPH, Velocity.NameToUnit(Velocity.UnitToName(Velocity.Unit.MPH)));
            Assert.Equal("°F", Temperature.UnitToName(Temperature.Unit.F));
            // An unknown unit name throws ArgumentException instead of returning a default.
            Assert.Throws<System.ArgumentException>(() => Distance.NameToUnit("furlong"));
        }

        [Fact]
        public void AngleParsesNumberWithOrWithoutUnitName()
        {
            Angle angle = null;
            Angle.Unit unit = Angle.Unit.Degree;
            Assert.True(Angle.TryParse("10mil", ref angle, ref unit));
            Assert.Equal(Angle.Unit.Mil, unit);
            Assert.Equal(10, angle.Get(Angle.Unit.Mil), 9);
            Assert.True(Angle.TryParse("1.5amil", ref angle, ref unit));
            Assert.Equal(Angle.Unit.AMil, unit);

            // Text without a unit name keeps the unit passed in by ref, which here is still AMil
            // from the previous parse.
            Assert.True(Angle.TryParse("10", ref angle, ref unit));
            Assert.Equal(Angle.Unit.AMil, unit);
            Assert.Equal(10, angle.Get(Angle.Unit.AMil), 9);

            // A failed parse returns false and leaves the angle from the last success, still 10
            // AMil, untouched.
            Assert.False(Angle.TryParse("10grad", ref angle, ref unit));
            Assert.False(Angle.TryParse("ten mil", ref angle, ref unit));
            Assert.Equal(10, angle.Get(Angle.Unit.AMil), 9);
        }
    }
}
