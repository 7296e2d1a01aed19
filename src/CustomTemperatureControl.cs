using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    /// <summary>
    /// A temperature in one of the units of Temperature, converted when the user picks another unit.
    /// </summary>
    public class CustomTemperatureControl : CustomControlValue
    {
        private Temperature.Unit mOldUnit = Temperature.Unit.F;

        /// <summary>
        /// Reads the unit from the current UnitName. Setting stores the number in the Temperature's own unit
        /// and records that unit for later conversions.
        /// </summary>
        public new Temperature Value
        {
            get
            {
                return new Temperature( base.Value, Temperature.NameToUnit( UnitName ) );
            }
            set
            {
                base.Value = value.Get( value.SetUnit );
                UnitName = Temperature.UnitToName( value.SetUnit );
                mOldUnit = value.SetUnit;
            }
        }

        public CustomTemperatureControl()
        {
            Units = new string[]
            {
                Temperature.UnitToName( Temperature.Unit.F ),
                Temperature.UnitToName( Temperature.Unit.C )
            };
        }

        public Temperature.Unit Unit
        {
            get { return mOldUnit; }
            set
            {
                base.Value = Temperature.Convert( base.Value, mOldUnit, value );
                UnitName = Temperature.UnitToName( value );
                mOldUnit = value;
            }
        }

        protected override void OnUnitChanged()
        {
            Unit = Temperature.NameToUnit( UnitName );
        }
    }
}
