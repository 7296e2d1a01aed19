/*
 * Presents the base control's number as a Velocity in feet per second, meters per second, mph or
 * km/h. mOldUnit records which unit the stored number is in. When the user picks another unit
 * name, OnUnitChanged passes it to Unit, which converts the number into the new unit instead of
 * relabelling it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    public class CustomVelocityControl : CustomControlValue
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Must always match the unit the base number is in, because Unit's setter converts from
        /// this unit; the default matches the first entry in the Units list.
        /// </summary>
        private Velocity.Unit mOldUnit = Velocity.Unit.FeetPerSecond;

        public Velocity Value
        {
            get
            {
                double value = base.Value;
                // The unit comes from the displayed name, not mOldUnit, so the result is whatever
                // unit the control currently shows.
                Velocity.Unit unit = Velocity.NameToUnit( UnitName );
                return new Velocity( value, unit );
            }
            set
            {
                // Stores the number in the value's own unit without conversion, so 800 m/s shows
                // as 800 with m/s selected; mOldUnit is then resynchronised.
                base.Value = value.Get( value.SetUnit );
                UnitName = Velocity.UnitToName( value.SetUnit );
                mOldUnit = value.SetUnit;
            }
        }

        public CustomVelocityControl()
        {
            InitializeComponent();
            Units = new string[] 
            { 
                Velocity.UnitToName( Velocity.Unit.FeetPerSecond ),
                Velocity.UnitToName( Velocity.Unit.MetersPerSecond ),
                Velocity.UnitToName( Velocity.Unit.MPH ),
                Velocity.UnitToName( Velocity.Unit.KPH )
            };
        }

        public Velocity.Unit Unit
        {
            get { return mOldUnit; }
            set
            {
                // Converts from the previous unit before mOldUnit is overwritten, so 1000 ft/s
                // switched to m/s becomes about 304.8.
                base.Value = Velocity.Convert( base.Value, mOldUnit, value );
                UnitName = Velocity.UnitToName( value );
                mOldUnit = value;
            }
        }

        protected override void OnUnitChanged()
        {
            // Maps the newly selected name back to a unit so the setter above converts the
            // displayed number.
            Unit = Velocity.NameToUnit( UnitName );
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
