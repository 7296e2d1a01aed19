using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    /// <summary>
    /// An angle in one of the units of Angle, converted when the user picks another unit.
    /// </summary>
    public class CustomAngleControl : CustomControlValue
    {
        private Angle.Unit mOldUnit = Angle.Unit.Degree;

        /// <summary>
        /// Reads the unit from the current UnitName. Setting stores the number in the Angle's own unit
        /// and records that unit for later conversions.
        /// </summary>
        public new Angle Value
        {
            get
            {
                return new Angle( base.Value, Angle.NameToUnit( UnitName ) );
            }
            set
            {
                base.Value = value.Get( value.SetUnit );
                UnitName = Angle.UnitToName( value.SetUnit );
                mOldUnit = value.SetUnit;
            }
        }

        public CustomAngleControl()
        {
            Units = new string[]
            {
                Angle.UnitToName( Angle.Unit.Degree ),
                Angle.UnitToName( Angle.Unit.MOA ),
                Angle.UnitToName( Angle.Unit.MilDot ),
                Angle.UnitToName( Angle.Unit.Mil ),
                Angle.UnitToName( Angle.Unit.AMil )
            };
        }

        public Angle.Unit Unit
        {
            get { return mOldUnit; }
            set
            {
                base.Value = Angle.Convert( base.Value, mOldUnit, value );
                UnitName = Angle.UnitToName( value );
                mOldUnit = value;
            }
        }

        protected override void OnUnitChanged()
        {
            Unit = Angle.NameToUnit( UnitName );
        }
    }
}
