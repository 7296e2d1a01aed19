/*
 * Shows a collection of ballistic results as rows in a details list view and exports them as
 * comma-separated text. SetInfo stores the collection and Fill writes one row per entry,
 * formatting every quantity in imperial or metric units plus a chosen angle unit. Changing the
 * Imperial or AngleUnit property, directly or through the context-menu handlers, reruns Fill in
 * place on the existing rows. Copy, Copyall and SaveCsv build the same header and per-row text
 * with AddHeaderToString and AddOneItemToString, then send it to the clipboard or to an ASCII
 * file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MathEx.ExternalBallistic;
using Units = MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    public partial class BallisticInfoListControl : UserControl
    {
        /// <summary>
        /// Unit selection read by Fill, AddOneItemToString and AddHeaderToString; the control
        /// starts in imperial units with MilDot angles.
        /// </summary>
        private bool mImperial = true;
        private Units.Angle.Unit mAngleUnits = Units.Angle.Unit.MilDot;

        public BallisticInfoListControl()
        {
            InitializeComponent();

            // Always right align column 0
            listViewData.Columns[0].TextAlign = HorizontalAlignment.Right;
        }


        /// <summary>
        /// Returns the collection last passed to SetInfo, or null before any SetInfo call and after
        /// Clear.
        /// </summary>
        public BallisticInfoCollection Data
        {
            get
            {
                return mCollection;
            }
        }


        BallisticInfoCollection mCollection = null;

        /// <summary>
        /// Clearing the items first forces Fill down its rebuild branch, since the item count is
        /// then 0; with an empty collection both counts are 0, so Fill takes the update branch and
        /// loops over nothing.
        /// </summary>
        public void SetInfo(BallisticInfoCollection collection)
        {
            mCollection = collection;

            listViewData.Items.Clear();
            Fill();
        }

        /// <summary>
        /// Requires mCollection to be non-null. When the row count differs from the collection
        /// count, every row is rebuilt; otherwise the existing rows are rewritten in place, which
        /// is the path taken after a unit change. BeginUpdate and EndUpdate bracket the work so the
        /// list repaints once.
        /// </summary>
        private void Fill()
        {
            listViewData.BeginUpdate();

            if (listViewData.Items.Count != mCollection.Count)
            {
                listViewData.Items.Clear();

                bool first = true;

                foreach (BallisticInfo info in mCollection)
                {
                    // The empty text fills the zero-width first column, so the data sub-items sit
                    // at indexes 1 to 9, matching the indexes the update branch writes to.
                    ListViewItem item = listViewData.Items.Add("");

                    if (mImperial)
                    {
                        item.SubItems.Add(info.Range.ToString(Units.Distance.Unit.Yard, true, 0));
                        item.SubItems.Add(info.BulletVelocity.ToString(Units.Velocity.Unit.FeetPerSecond, true, 1));
                        item.SubItems.Add(info.BulletEnergy.ToString(Units.Energy.Unit.FootPounds, true, 0));
                        item.SubItems.Add(info.Path.ToString(Units.Distance.Unit.Inch, false, 2));
                        // The first row gets blank Hold and Windage Adj. cells, and every later
                        // row shows the values in mAngleUnits; the update branch does the same by
                        // testing index == 0.
                        if (first)
                        {
                            item.SubItems.Add("");
                        }
                        else
                        {
                            item.SubItems.Add(info.Hold.ToString(mAngleUnits, false, 2));
                        }
                        item.SubItems.Add(info.Windage.ToString(Units.Distance.Unit.Inch, false, 2));
                        if (first)
                        {
                            item.SubItems.Add("");
                        }
                        else
                        {
                            item.SubItems.Add(info.WindageCorrection.ToString(mAngleUnits, false, 2));
                        }
                        item.SubItems.Add(info.OptimalGameWeight.ToString(Units.Weight.Unit.Pounds, true, 0));
                    }
                    else
                    {
                        item.SubItems.Add(info.Range.ToString(Units.Distance.Unit.Meter, true, 0));
                        item.SubItems.Add(info.BulletVelocity.ToString(Units.Velocity.Unit.MetersPerSecond, true, 1));
                        item.SubItems.Add(info.BulletEnergy.ToString(Units.Energy.Unit.Joules, true, 0));
                        item.SubItems.Add(info.Path.ToString(Units.Distance.Unit.Centimeter, false, 2));
                        if (first)
                        {
                            item.SubItems.Add("");
                        }
                        else
                        {
                            item.SubItems.Add(info.Hold.ToString(mAngleUnits, false, 2));
                        }
                        item.SubItems.Add(info.Windage.ToString(Units.Distance.Unit.Centimeter, false, 2));
                        if (first)
                        {
                            item.SubItems.Add("");
                        }
                        else
                        {
                            item.SubItems.Add(info.WindageCorrection.ToString(mAngleUnits, false, 2));
                        }
                        item.SubItems.Add(info.OptimalGameWeight.ToString(Units.Weight.Unit.Kilograms, true, 0));
                    }
                    // Skips the first three characters of the time text and keeps at most nine. A
                    // string of 12 or more characters yields characters 3 to 11; a 10-character
                    // string gives length 7, so characters 3 to 9 are kept.
                    string time = info.Time.ToString();
                    int length = 9;
                    if (time.Length < 12)
                    {
                        length = time.Length - 3;
                    }
                    item.SubItems.Add(time.Substring(3, length));

                    first = false;
                }
            }
            else
            {
                // Relies on the row order matching the collection's enumeration order, since row
                // index and collection position advance together.
                int index = 0;
                foreach (BallisticInfo info in mCollection)
                {
                    ListViewItem item = listViewData.Items[index];

                    if (mImperial)
                    {
                        item.SubItems[1].Text = info.Range.ToString(Units.Distance.Unit.Yard, true, 0);
                        item.SubItems[2].Text = info.BulletVelocity.ToString(Units.Velocity.Unit.FeetPerSecond, true, 1);
                        item.SubItems[3].Text = info.BulletEnergy.ToString(Units.Energy.Unit.FootPounds, true, 0);
                        item.SubItems[4].Text = info.Path.ToString(Units.Distance.Unit.Inch, false, 2);
                        if (index == 0)
                        {
                            item.SubItems[5].Text = "";
                        }
                        else
                        {
                            item.SubItems[5].Text = info.Hold.ToString(mAngleUnits, false, 2);
                        }
                        item.SubItems[6].Text = info.Windage.ToString(Units.Distance.Unit.Inch, false, 2);
                        if (index == 0)
                        {
                            item.SubItems[7].Text = "";
                        }
                        else
                        {
                            item.SubItems[7].Text = info.WindageCorrection.ToString(mAngleUnits, false, 2);
                        }
                        item.SubItems[8].Text = info.OptimalGameWeight.ToString(Units.Weight.Unit.Pounds, true, 0);
                    }
                    else
                    {
                        item.SubItems[1].Text = info.Range.ToString(Units.Distance.Unit.Meter, true, 0);
                        item.SubItems[2].Text = info.BulletVelocity.ToString(Units.Velocity.Unit.MetersPerSecond, true, 1);
                        item.SubItems[3].Text = info.BulletEnergy.ToString(Units.Energy.Unit.Joules, true, 0);
                        item.SubItems[4].Text = info.Path.ToString(Units.Distance.Unit.Centimeter, false, 2);
                        if (index == 0)
                        {
                            item.SubItems[5].Text = "";
                        }
                        else
                        {
                            item.SubItems[5].Text = info.Hold.ToString(mAngleUnits, false, 2);
                        }
                        item.SubItems[6].Text = info.Windage.ToString(Units.Distance.Unit.Centimeter, false, 2);
                        if (index == 0)
                        {
                            item.SubItems[7].Text = "";
                        }
                        else
                        {
                            item.SubItems[7].Text = info.WindageCorrection.ToString(mAngleUnits, false, 2);
                        }
                        item.SubItems[8].Text = info.OptimalGameWeight.ToString(Units.Weight.Unit.Kilograms, true, 0);
                    }
                    string time = info.Time.ToString();
                    int length = 9;
                    if (time.Length < 12)
                    {
                        length = time.Length - 3;
                    }
                    item.SubItems[9].Text = time.Substring(3, length);
                    // Advances in step with the enumeration so the next entry is written to the
                    // next row.
                    index++;
                }
            }

            listViewData.EndUpdate();
        }

        /// <summary>
        /// With mCollection null, unit changes no longer trigger a refill, and CanCopy and CanSave
        /// both return false.
        /// </summary>
        public void Clear()
        {
            mCollection = null;
            listViewData.Items.Clear();
        }

        public bool Imperial
        {
            get
            {
                return mImperial;
            }
            set
            {
                // Fill runs only on a real change with data present, so setting the current value
                // again costs nothing. Because the row count still matches, Fill rewrites the
                // cells instead of recreating rows.
                bool changed = (mImperial != value);
                mImperial = value;
                if (changed && mCollection != null)
                {
                    Fill();
                }
            }
        }

        public Units.Angle.Unit AngleUnit
        {
            get
            {
                return mAngleUnits;
            }
            set
            {
                // Same rule as Imperial: only an actual change with a loaded collection refreshes
                // the rows, keeping the Hold and Windage Adj. columns in the new angle unit.
                bool changed = (mAngleUnits != value);
                mAngleUnits = value;
                if (changed && mCollection != null)
                {
                    Fill();
                }
            }
        }

        /// <summary>
        /// Each menu handler goes through its property, so the refresh rule there also applies to
        /// menu clicks.
        /// </summary>
        private void imperialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Imperial = true;
        }

        private void metricToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Imperial = false;
        }

        private void anglesMOAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AngleUnit = Units.Angle.Unit.MOA;
        }

        private void anglesMDotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AngleUnit = Units.Angle.Unit.MilDot;
        }

        private void anglesMilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AngleUnit = Units.Angle.Unit.Mil;
        }

        private void anglesAMilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AngleUnit = Units.Angle.Unit.AMil;
        }

        /// <summary>
        /// Appends one CSV line for the entry at index, in the same column order as
        /// AddHeaderToString. Numbers are read in the current units and formatted with a fresh
        /// NumberFormatInfo, so the output does not depend on the current culture.
        /// </summary>
        private void AddOneItemToString(StringBuilder b, int index)
        {
            BallisticInfo info = mCollection[index];

            System.Globalization.NumberFormatInfo format = new System.Globalization.NumberFormatInfo();
            format.NumberDecimalDigits = 0;
            format.CurrencyDecimalSeparator = ".";
            format.NumberGroupSeparator = ",";
            // A single group size of 0 turns off digit grouping, so no comma appears inside a
            // number, where it would split a CSV field.
            format.NumberGroupSizes = new int[] { 0 };

            double range, velocity, energy, path, hold, windage, windageAdj, opw;

            if (mImperial)
            {
                range = info.Range.Get(Units.Distance.Unit.Yard);
                velocity = info.BulletVelocity.Get(Units.Velocity.Unit.FeetPerSecond);
                energy = info.BulletEnergy.Get(Units.Energy.Unit.FootPounds);
                path = info.Path.Get(Units.Distance.Unit.Inch);
                hold = info.Hold.Get(mAngleUnits);
                windage = info.Windage.Get(Units.Distance.Unit.Inch);
                windageAdj = info.WindageCorrection.Get(mAngleUnits);
                opw = info.OptimalGameWeight.Get(Units.Weight.Unit.Pounds);
            }
            else
            {
                range = info.Range.Get(Units.Distance.Unit.Meter);
                velocity = info.BulletVelocity.Get(Units.Velocity.Unit.MetersPerSecond);
                energy = info.BulletEnergy.Get(Units.Energy.Unit.Joules);
                path = info.Path.Get(Units.Distance.Unit.Centimeter);
                hold = info.Hold.Get(mAngleUnits);
                windage = info.Windage.Get(Units.Distance.Unit.Centimeter);
                windageAdj = info.WindageCorrection.Get(mAngleUnits);
                opw = info.OptimalGameWeight.Get(Units.Weight.Unit.Kilograms);
            }

            // NumberDecimalDigits changes before each value: range and energy get 0 decimals,
            // velocity 1, and path onward keeps 2, so hold, windage, windage adjustment and game
            // weight are also written with 2. For example, a velocity of 2650.34 becomes "2650.3".
            format.NumberDecimalDigits = 0;
            b.Append(range.ToString("N", format));
            b.Append(',');
            format.NumberDecimalDigits = 1;
            b.Append(velocity.ToString("N", format));
            b.Append(',');
            format.NumberDecimalDigits = 0;
            b.Append(energy.ToString("N", format));
            b.Append(',');
            format.NumberDecimalDigits = 2;
            b.Append(path.ToString("N", format));
            b.Append(',');
            // As in the list view, row 0 leaves the Hold field empty; the following comma is still
            // written so every later field keeps its position.
            if (index != 0)
            {
                b.Append(hold.ToString("N", format));
            }
            b.Append(',');
            b.Append(windage.ToString("N", format));
            b.Append(',');
            if (index != 0)
            {
                b.Append(windageAdj.ToString("N", format));
            }
            b.Append(',');
            b.Append(opw.ToString("N", format));
            b.Append(',');
            // Same time trimming as Fill: characters from position 3 on, at most nine of them.
            string time = info.Time.ToString();
            int length = 9;
            if (time.Length < 12)
            {
                length = time.Length - 3;
            }
            b.Append(time.Substring(3, length));
            b.AppendLine();
        }

        /// <summary>
        /// Builds the header line, with each column's unit in parentheses taken from mImperial and
        /// mAngleUnits; the order must match the field order in AddOneItemToString.
        /// </summary>
        private void AddHeaderToString(StringBuilder b)
        {
            b.Append("Range(");
            if (mImperial)
            {
                b.Append("yd");
            }
            else
            {
                b.Append("m");
            }
            b.Append("),Velocity(");
            if (mImperial)
            {
                b.Append("ft/s");
            }
            else
            {
                b.Append("m/s");
            }
            b.Append("),Energy(");
            if (mImperial)
            {
                b.Append("ft-lbs");
            }
            else
            {
                b.Append("J");
            }
            b.Append("),Drop(");
            if (mImperial)
            {
                b.Append("in");
            }
            else
            {
                b.Append("cm");
            }
            b.Append("),Hold(");
            // The two angle columns use the name that Units.Angle.UnitToName returns for the
            // current angle unit, so a pasted header names the same unit as the values below it.
            b.Append(Units.Angle.UnitToName(mAngleUnits));
            b.Append("),Windage(");
            if (mImperial)
            {
                b.Append("in");
            }
            else
            {
                b.Append("cm");
            }
            b.Append("),WindageAdj(");
            b.Append(Units.Angle.UnitToName(mAngleUnits));
            b.Append("),OWG(");
            if (mImperial)
            {
                b.Append("lb");
            }
            else
            {
                b.Append("kg");
            }
            b.Append("),Time");
            b.AppendLine();
        }

        /// <summary>
        /// Copying needs both loaded data and at least one selected row; a true result guarantees
        /// Copy has rows to write.
        /// </summary>
        public bool CanCopy()
        {
            return mCollection != null && listViewData.SelectedIndices.Count > 0;
        }

        /// <summary>
        /// Copyall and SaveCsv index into mCollection without a null check, so this result tells
        /// whether they can run.
        /// </summary>
        public bool CanSave()
        {
            return mCollection != null;
        }

        /// <summary>
        /// Rows are written in the order SelectedIndices gives them, after one header line, and the
        /// text replaces the clipboard contents.
        /// </summary>
        public void Copy()
        {
            StringBuilder b = new StringBuilder();
            AddHeaderToString(b);

            foreach (int index in listViewData.SelectedIndices)
            {
                AddOneItemToString(b, index);
            }

            Clipboard.Clear();
            Clipboard.SetText(b.ToString());
        }

        /// <summary>
        /// Exports every entry regardless of selection, including row 0 with its empty angle
        /// fields.
        /// </summary>
        public void Copyall()
        {
            StringBuilder b = new StringBuilder();
            AddHeaderToString(b);

            for(int index=0; index<mCollection.Count; index++)
            {
                AddOneItemToString(b, index);
            }

            Clipboard.Clear();
            Clipboard.SetText(b.ToString());
        }

        /// <summary>
        /// Nothing is built or written unless the dialog returns OK. The chosen file is overwritten
        /// (append is false) and written as ASCII text.
        /// </summary>
        public void SaveCsv()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Csv files (*.csv)|*.csv|All files (*.*)|*.*";
            dlg.RestoreDirectory = true;
            dlg.CheckPathExists = true;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                StringBuilder b = new StringBuilder();
                AddHeaderToString(b);
                for(int index=0; index<mCollection.Count; index++)
                {
                    AddOneItemToString(b, index);
                }

                using (System.IO.StreamWriter stream = new System.IO.StreamWriter(dlg.FileName, false, Encoding.ASCII))
                {
                    stream.Write(b.ToString());
                }
            }
        }
    }
}
