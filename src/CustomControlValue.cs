using System;
using System.Globalization;
using System.Windows.Forms;

namespace BallisticCalculator
{
    /// <summary>
    /// A number box with a unit drop-down, the base of the typed value controls. The number is
    /// read and written in the invariant culture; a text that is not a number reads as 0.
    /// </summary>
    public class CustomControlValue : UserControl
    {
        public delegate void ValueChangedDelegate(object sender, EventArgs e);

        /// <summary>
        /// Raised when the number changes, whether typed or set from code.
        /// </summary>
        public event ValueChangedDelegate ValueChanged;

        private TextBox textBoxValue;
        private ComboBox comboBoxUnit;
        private string mUnitName = "";
        private string[] mUnits = new string[0];
        // Set while code changes the drop-down, so that only a unit the user picks reaches
        // OnUnitChanged.
        private bool mUnitFromCode;

        public CustomControlValue()
        {
            InitializeComponent();
        }

        public double Value
        {
            get
            {
                double value;
                double.TryParse(textBoxValue.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                return value;
            }
            set
            {
                // Twelve significant digits keep the number and drop the noise of unit
                // conversions: 59 °F shows as 15 °C, not 15.0000000000001.
                textBoxValue.Text = value.ToString("G12", CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// The unit shown. Setting it only relabels the number.
        /// </summary>
        public string UnitName
        {
            get
            {
                return mUnitName;
            }
            set
            {
                mUnitName = value;
                mUnitFromCode = true;
                comboBoxUnit.SelectedItem = value;
                mUnitFromCode = false;
            }
        }

        /// <summary>
        /// The unit names offered in the drop-down.
        /// </summary>
        public string[] Units
        {
            get
            {
                return mUnits;
            }
            set
            {
                mUnits = value;
                mUnitFromCode = true;
                comboBoxUnit.Items.Clear();
                comboBoxUnit.Items.AddRange(value);
                comboBoxUnit.SelectedItem = mUnitName;
                mUnitFromCode = false;
            }
        }

        /// <summary>
        /// Called after the user picked another unit; UnitName already holds it.
        /// </summary>
        protected virtual void OnUnitChanged()
        {
        }

        /// <summary>
        /// Scales the size along with the location when the form is scaled to its font; Mono
        /// otherwise moves a scaled user control but keeps its designed size.
        /// </summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified | BoundsSpecified.Size);
        }

        private void comboBoxUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mUnitFromCode && comboBoxUnit.SelectedItem != null)
            {
                mUnitName = (string)comboBoxUnit.SelectedItem;
                OnUnitChanged();
            }
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void InitializeComponent()
        {
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // textBoxValue
            // 
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxValue.TabIndex = 0;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(72, 24);
            this.comboBoxUnit.TabIndex = 1;
            this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            // 
            // CustomControlValue
            // 
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.comboBoxUnit);
            this.Name = "CustomControlValue";
            this.Size = new System.Drawing.Size(210, 22);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
