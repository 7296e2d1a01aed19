using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    /// <summary>
    /// Keeps the values of registered controls under their keys. GatherFrom reads the controls
    /// and Save writes them to a .trace file; Load reads a file and FillForm writes the values
    /// back, leaving a control whose key the file lacks as it is.
    /// The file is XML: a root "trace" with one "control" element for each key, its value and,
    /// for a value with a unit, the unit name; numbers are in the invariant culture.
    /// </summary>
    public class FormState
    {
        private List<KeyValuePair<string, Control>> mControls = new List<KeyValuePair<string, Control>>();
        // Each key maps to its value text and its unit name, or null for a value with no unit.
        private Dictionary<string, string[]> mValues = new Dictionary<string, string[]>();

        public void AddControl(string key, Control control)
        {
            mControls.Add(new KeyValuePair<string, Control>(key, control));
        }

        public void GatherFrom()
        {
            mValues.Clear();
            foreach (KeyValuePair<string, Control> entry in mControls)
            {
                Control control = entry.Value;
                string value = control.Text;
                string unit = null;
                if (control is CustomControlValue)
                {
                    value = ((CustomControlValue)control).Value.ToString("R", CultureInfo.InvariantCulture);
                    unit = ((CustomControlValue)control).UnitName;
                }
                else if (control is BallisticInfoListControl)
                {
                    value = ((BallisticInfoListControl)control).Imperial.ToString();
                    unit = Angle.UnitToName(((BallisticInfoListControl)control).AngleUnit);
                }
                else if (control is CheckBox)
                {
                    value = ((CheckBox)control).Checked.ToString();
                }
                else if (control is RadioButton)
                {
                    value = ((RadioButton)control).Checked.ToString();
                }
                mValues[entry.Key] = new string[] { value, unit };
            }
        }

        public void FillForm()
        {
            foreach (KeyValuePair<string, Control> entry in mControls)
            {
                string[] saved;
                if (!mValues.TryGetValue(entry.Key, out saved))
                {
                    continue;
                }
                Control control = entry.Value;
                string value = saved[0];
                string unit = saved[1];
                double number;
                double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                // A typed control is set through its own Value, so that it converts from the
                // restored unit when the user later picks another one.
                if (control is CustomDistanceControl)
                {
                    ((CustomDistanceControl)control).Value = new Distance(number, Distance.NameToUnit(unit));
                }
                else if (control is CustomVelocityControl)
                {
                    ((CustomVelocityControl)control).Value = new Velocity(number, Velocity.NameToUnit(unit));
                }
                else if (control is CustomWeightControl)
                {
                    ((CustomWeightControl)control).Value = new Weight(number, Weight.NameToUnit(unit));
                }
                else if (control is CustomAngleControl)
                {
                    ((CustomAngleControl)control).Value = new Angle(number, Angle.NameToUnit(unit));
                }
                else if (control is CustomTemperatureControl)
                {
                    ((CustomTemperatureControl)control).Value = new Temperature(number, Temperature.NameToUnit(unit));
                }
                else if (control is CustomPressureControl)
                {
                    ((CustomPressureControl)control).Value = new Pressure(number, Pressure.NameToUnit(unit));
                }
                else if (control is BallisticInfoListControl)
                {
                    ((BallisticInfoListControl)control).Imperial = bool.Parse(value);
                    ((BallisticInfoListControl)control).AngleUnit = Angle.NameToUnit(unit);
                }
                else if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = bool.Parse(value);
                }
                else if (control is RadioButton)
                {
                    ((RadioButton)control).Checked = bool.Parse(value);
                }
                else if (control is ComboBox && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDownList)
                {
                    ((ComboBox)control).SelectedIndex = ((ComboBox)control).FindStringExact(value);
                }
                else
                {
                    control.Text = value;
                }
            }
        }

        public void Save(string file)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("trace");
            xml.AppendChild(root);
            foreach (KeyValuePair<string, string[]> entry in mValues)
            {
                XmlElement element = xml.CreateElement("control");
                element.SetAttribute("key", entry.Key);
                element.SetAttribute("value", entry.Value[0]);
                if (entry.Value[1] != null)
                {
                    element.SetAttribute("unit", entry.Value[1]);
                }
                root.AppendChild(element);
            }
            xml.Save(file);
        }

        /// <summary>
        /// Throws when the file is not a trace file.
        /// </summary>
        public void Load(string file)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            if (xml.DocumentElement.Name != "trace")
            {
                throw new InvalidDataException("Not a trace file: " + file);
            }
            mValues.Clear();
            foreach (XmlElement element in xml.DocumentElement.GetElementsByTagName("control"))
            {
                mValues[element.GetAttribute("key")] = new string[]
                {
                    element.GetAttribute("value"),
                    element.HasAttribute("unit") ? element.GetAttribute("unit") : null
                };
            }
        }
    }
}
