using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    /// <summary>
    /// An air pressure in one of the units of Pressure, converted when the user picks another unit.
    /// </summary>
    public class CustomPressureControl : CustomControlValue
    {
        private Pressure.Unit mOldUnit = Pressure.Unit.InHg;

        /// <summary>
        /// Reads the unit from the current UnitName. Setting stores the number in the Pressure's own unit
        /// and records that unit for later conversions.
        /// </summary>
        public new Pressure Value
        {
            get
            {
                return new Pressure( base.Value, Pressure.NameToUnit( UnitName ) );
            }
            set
            {
                base.Value = value.Get( value.SetUnit );
                UnitName = Pressure.UnitToName( value.SetUnit );
                mOldUnit = value.SetUnit;
            }
        }

        public CustomPressureControl()
        {
            Units = new string[]
            {
                Pressure.UnitToName( Pressure.Unit.InHg ),
                Pressure.UnitToName( Pressure.Unit.MmHg )
            };
        }

        public Pressure.Unit Unit
        {
            get { return mOldUnit; }
            set
            {
                base.Value = Pressure.Convert( base.Value, mOldUnit, value );
                UnitName = Pressure.UnitToName( value );
                mOldUnit = value;
            }
        }

        protected override void OnUnitChanged()
        {
            Unit = Pressure.NameToUnit( UnitName );
        }
    }
}
