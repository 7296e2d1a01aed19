/*
 * Presents the base control's number as a Weight in grains or grams. It follows the same scheme as
 * the velocity control: mOldUnit records the unit of the stored number, and unit changes convert
 * it. Here mOldUnit gets its first value from the constructor's Value assignment, which sets zero
 * grains.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    public class CustomWeightControl : CustomControlValue
    {
        /// <summary>
        /// Has no initializer; the constructor sets it to grain through the Value setter before any
        /// conversion can use it.
        /// </summary>
        private Weight.Unit mOldUnit;
        private System.ComponentModel.IContainer components;

        public Weight Value
        {
            get
            {
                double value = base.Value;
                Weight.Unit unit = Weight.NameToUnit( UnitName );
                return new Weight( value, unit );
            }
            set
            {
                base.Value = value.Get( value.SetUnit );
                UnitName = Weight.UnitToName( value.SetUnit );
                mOldUnit = value.SetUnit;
            }
        }

        public CustomWeightControl()
        {
            // Runs before InitializeComponent and before the Units list exists, so the control
            // starts at 0 in grains.
            Value = new Weight( 0.0, Weight.Unit.Grain );
            InitializeComponent();
            Units = new string[] { Weight.UnitToName( Weight.Unit.Grain ), Weight.UnitToName( Weight.Unit.Gram ) };
        }

        public Weight.Unit Unit
        {
            get { return mOldUnit; }
            set
            {
                // Uses the previous unit as the source, so 100 grains switched to grams becomes
                // about 6.48.
                base.Value = Weight.Convert( base.Value, mOldUnit, value );
                UnitName = Weight.UnitToName( value );
                mOldUnit = value;
            }
        }

        protected override void OnUnitChanged()
        {
            // Converts the displayed number whenever the selected unit name changes.
            Unit = Weight.NameToUnit( UnitName );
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
