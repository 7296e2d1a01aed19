/*
 * Saves an AmmoInfoEx as an XML .ammo file and loads one back. WriteFileEx builds the whole
 * document in memory and then saves it. ReadFileEx loads the file, rebuilds the three measures
 * from the child elements, and takes the texts, drag table and BC from the root attributes. Both
 * sides use the same names, the invariant culture and Measure's unit names, so a null text or
 * measure is left out on writing and comes back null.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using MathEx.ExternalBallistic.Units;

namespace MathEx.ExternalBallistic
{
    public static class AmmoInfoController
    {
        /// <summary>
        /// The .ammo file: a root "ammo" whose attributes hold the texts, the drag table and the
        /// BC, and one element for each value with a unit, for example
        /// &lt;bullet-weight value="168" unit="gr" /&gt;. Numbers are in the invariant culture.
        /// </summary>
        public static class Serialization
        {
            public static void WriteFileEx(string file, AmmoInfoEx ammo)
            {
                XmlDocument xml = new XmlDocument();
                XmlElement root = xml.CreateElement("ammo");
                xml.AppendChild(root);
                // Null texts are skipped, so GetText reads them back as null rather than as an
                // empty string.
                SetText(root, "source", ammo.Source);
                SetText(root, "name", ammo.Name);
                SetText(root, "caliber", ammo.Caliber);
                SetText(root, "bullet-type", ammo.BulletType);
                // The table is stored by name, and ReadFileEx maps it back with NameToDragTable.
                root.SetAttribute("table", DragTableFactory.DragTableName(ammo.Table));
                // The round-trip format in the invariant culture lets double.Parse recover the
                // exact same double under any machine locale.
                root.SetAttribute("ballistic-coefficient", ammo.BallisticCoefficient.ToString("R", CultureInfo.InvariantCulture));
                // Each measure keeps the unit it was set in: 168 gr is written as value 168, unit
                // gr, with no conversion.
                AddValue(root, "bullet-weight", ammo.BulletWeight);
                AddValue(root, "muzzle-velocity", ammo.MuzzleVelocity);
                AddValue(root, "barrel-length", ammo.BarrelLength);
                xml.Save(file);
            }

            /// <summary>
            /// Throws when the file is not an ammo file or its table or BC is missing or bad.
            /// </summary>
            public static AmmoInfoEx ReadFileEx(string file)
            {
                XmlDocument xml = new XmlDocument();
                xml.Load(file);
                XmlElement root = xml.DocumentElement;
                if (root.Name != "ammo")
                {
                    throw new InvalidDataException("Not an ammo file: " + file);
                }
                // These stay null when their element is absent, and a repeated element overwrites
                // the earlier one.
                Weight weight = null;
                Velocity velocity = null;
                Distance barrel = null;
                foreach (XmlNode node in root.ChildNodes)
                {
                    XmlElement element = node as XmlElement;
                    if (element == null)
                    {
                        continue;
                    }
                    // The value is parsed before the name is checked, so every child element,
                    // known or not, needs a numeric value attribute or this throws.
                    double value = double.Parse(element.GetAttribute("value"), NumberStyles.Float, CultureInfo.InvariantCulture);
                    // NameToUnit throws ArgumentException on a unit name it does not know.
                    string unit = element.GetAttribute("unit");
                    if (element.Name == "bullet-weight")
                    {
                        weight = new Weight(value, Weight.NameToUnit(unit));
                    }
                    else if (element.Name == "muzzle-velocity")
                    {
                        velocity = new Velocity(value, Velocity.NameToUnit(unit));
                    }
                    else if (element.Name == "barrel-length")
                    {
                        barrel = new Distance(value, Distance.NameToUnit(unit));
                    }
                }
                // A missing ballistic-coefficient attribute reads as an empty string, which
                // double.Parse rejects.
                return new AmmoInfoEx(GetText(root, "source"), GetText(root, "name"), GetText(root, "caliber"), GetText(root, "bullet-type"), weight,
                    DragTableFactory.NameToDragTable(root.GetAttribute("table")),
                    double.Parse(root.GetAttribute("ballistic-coefficient"), NumberStyles.Float, CultureInfo.InvariantCulture),
                    velocity, barrel);
            }

            private static void SetText(XmlElement element, string name, string text)
            {
                if (text != null)
                {
                    element.SetAttribute(name, text);
                }
            }

            /// <summary>
            /// HasAttribute tells an absent attribute from an empty one, which GetAttribute alone
            /// would return the same way.
            /// </summary>
            private static string GetText(XmlElement element, string name)
            {
                return element.HasAttribute(name) ? element.GetAttribute(name) : null;
            }

            private static void AddValue<T, TUnit>(XmlElement root, string name, Measure<T, TUnit> value)
                where T : Measure<T, TUnit>
                where TUnit : struct
            {
                if (value != null)
                {
                    XmlElement element = root.OwnerDocument.CreateElement(name);
                    // Reading in SetUnit takes Convert's same-unit path, so the stored number is
                    // written unchanged.
                    element.SetAttribute("value", value.Get(value.SetUnit).ToString("R", CultureInfo.InvariantCulture));
                    element.SetAttribute("unit", Measure<T, TUnit>.UnitToName(value.SetUnit));
                    root.AppendChild(element);
                }
            }
        }
    }
}
