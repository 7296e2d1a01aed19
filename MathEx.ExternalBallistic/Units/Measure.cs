using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace MathEx.ExternalBallistic.Units
{
    /// <summary>
    /// Gives a unit enum member its short name and its conversion to the base unit of the
    /// quantity: base = (value + offset) * factor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class UnitAttribute : Attribute
    {
        internal readonly string Name;
        internal readonly double Factor;
        internal readonly double Offset;

        internal UnitAttribute(string name, double factor, double offset = 0)
        {
            Name = name;
            Factor = factor;
            Offset = offset;
        }
    }

    /// <summary>
    /// A value together with the unit it was set in. T is the quantity class itself and TUnit
    /// its nested Unit enum, whose members carry a UnitAttribute.
    /// </summary>
    public abstract class Measure<T, TUnit>
        where T : Measure<T, TUnit>
        where TUnit : struct
    {
        private static readonly Dictionary<TUnit, UnitAttribute> mUnits = ReadUnits();

        private readonly double mValue;
        private readonly TUnit mUnit;

        protected Measure(double value, TUnit unit)
        {
            mValue = value;
            mUnit = unit;
        }

        /// <summary>
        /// The unit the value was set in.
        /// </summary>
        public TUnit SetUnit
        {
            get { return mUnit; }
        }

        public double Get(TUnit unit)
        {
            return Convert(mValue, mUnit, unit);
        }

        public T ToUnit(TUnit unit)
        {
            return Create(Get(unit), unit);
        }

        protected abstract T Create(double value, TUnit unit);

        public string ToString(TUnit unit)
        {
            return ToString(unit, false, 2);
        }

        /// <summary>
        /// The number in the unit, in the invariant culture, followed by the unit name: 1000 yards
        /// grouped with no decimals give "1,000yd".
        /// </summary>
        public string ToString(TUnit unit, bool groupThousands, int precision)
        {
            string format = (groupThousands ? "N" : "F") + precision.ToString(CultureInfo.InvariantCulture);
            return Get(unit).ToString(format, CultureInfo.InvariantCulture) + UnitToName(unit);
        }

        public static double Convert(double value, TUnit from, TUnit to)
        {
            // The same unit gives the number back untouched, free of rounding through the base
            // unit (59 °F must not come back as 59.0000000000001 °F).
            if (EqualityComparer<TUnit>.Default.Equals(from, to))
            {
                return value;
            }
            UnitAttribute a = mUnits[from];
            UnitAttribute b = mUnits[to];
            return (value + a.Offset) * a.Factor / b.Factor - b.Offset;
        }

        public static string UnitToName(TUnit unit)
        {
            return mUnits[unit].Name;
        }

        public static TUnit NameToUnit(string name)
        {
            foreach (KeyValuePair<TUnit, UnitAttribute> unit in mUnits)
            {
                if (unit.Value.Name == name)
                {
                    return unit.Key;
                }
            }
            throw new ArgumentException("Unknown unit " + name, "name");
        }

        private static Dictionary<TUnit, UnitAttribute> ReadUnits()
        {
            Dictionary<TUnit, UnitAttribute> units = new Dictionary<TUnit, UnitAttribute>();
            foreach (FieldInfo field in typeof(TUnit).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                units[(TUnit)field.GetValue(null)] = field.GetCustomAttribute<UnitAttribute>();
            }
            return units;
        }
    }
}
