using System;
using System.Windows.Forms;

namespace BallisticCalculator
{
    public class CustomDistanceControl : CustomControlValue
    {
        private System.ComponentModel.IContainer components = null;
        private MathEx.ExternalBallistic.Units.Distance.Unit mOldUnit = MathEx.ExternalBallistic.Units.Distance.Unit.Yard;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion

        /// <summary>
        /// The distance
        /// </summary>
        public new MathEx.ExternalBallistic.Units.Distance Value
        {
            get
            {
                double value = base.Value;
                MathEx.ExternalBallistic.Units.Distance.Unit unit = MathEx.ExternalBallistic.Units.Distance.NameToUnit(this.UnitName);
                return new MathEx.ExternalBallistic.Units.Distance(value, unit);
            }

            set
            {
                base.Value = value.Get(value.SetUnit);
                this.UnitName = MathEx.ExternalBallistic.Units.Distance.UnitToName(value.SetUnit);
                this.mOldUnit = value.SetUnit;
            }
        }

        /// <summary>
        /// Creates a DistanceCustomControl
        /// </summary>
        public CustomDistanceControl()
        {
            this.Value = new MathEx.ExternalBallistic.Units.Distance(0, MathEx.ExternalBallistic.Units.Distance.Unit.Yard);
            this.InitializeComponent();

            this.Units = new string[]
            {
                MathEx.ExternalBallistic.Units.Distance.UnitToName(MathEx.ExternalBallistic.Units.Distance.Unit.Inch),
                MathEx.ExternalBallistic.Units.Distance.UnitToName(MathEx.ExternalBallistic.Units.Distance.Unit.Feet),
                MathEx.ExternalBallistic.Units.Distance.UnitToName(MathEx.ExternalBallistic.Units.Distance.Unit.Yard),
                MathEx.ExternalBallistic.Units.Distance.UnitToName(MathEx.ExternalBallistic.Units.Distance.Unit.Mile),
                MathEx.ExternalBallistic.Units.Distance.UnitToName(MathEx.ExternalBallistic.Units.Distance.Unit.MilliMeter),
                MathEx.ExternalBallistic.Units.Distance.UnitToName(MathEx.ExternalBallistic.Units.Distance.Unit.Centimeter),
                MathEx.ExternalBallistic.Units.Distance.UnitToName(MathEx.ExternalBallistic.Units.Distance.Unit.Meter),
                MathEx.ExternalBallistic.Units.Distance.UnitToName(MathEx.ExternalBallistic.Units.Distance.Unit.Kilometer)
            };
        }

        /// <summary>
        /// Get or set the unit of measurement for the distance.
        /// </summary>
        public MathEx.ExternalBallistic.Units.Distance.Unit Unit
        {
            get
            {
                return this.mOldUnit;
            }

            set
            {
                base.Value = MathEx.ExternalBallistic.Units.Distance.Convert(base.Value, this.mOldUnit, value);
                this.UnitName = MathEx.ExternalBallistic.Units.Distance.UnitToName(value);
                this.mOldUnit = value;
            }
        }

        /// <summary>
        /// Event triggered when units are changed.
        /// </summary>
        protected override void OnUnitChanged()
        {
            this.Unit = MathEx.ExternalBallistic.Units.Distance.NameToUnit(this.UnitName);
        }
    }
}
