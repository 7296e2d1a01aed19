/*
 * A Windows Forms user control that plots up to four ballistic result tables on a ZedGraph chart,
 * showing one chosen quantity against range in imperial or metric units. The data slots, curve
 * names, display mode, unit system and angle unit are fields that both Fill and UpdateChartRange
 * read. Every setter and SetData rebuilds all curves through Fill, which also resets the chart to
 * its full scale. After the user zooms or scrolls, the chart's events call UpdateChartRange, which
 * refits only the Y axis to the points inside the visible X window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using MathEx.ExternalBallistic;
using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    public partial class ChartControl : UserControl
    {
        /// <summary>
        /// Selects which per-point quantity from a BallisticInfoCollection is plotted. Fill and
        /// UpdateChartRange each map every member to one property and unit.
        /// </summary>
        public enum DisplayInfo
        {
            Velocity,
            Energy,
            Path,
            Hold,
            Windage,
            WindageAdj,
            OptimalGameWeight
        }

        // array for all potential curves
        BallisticInfoCollection[] mData = new BallisticInfoCollection[4];
        /// <summary>
        /// Legend names, one for each slot of mData. SetData writes both arrays at the same index,
        /// so entry d always names curve d.
        /// </summary>
        string[] mNames = new string[] { "", "", "", "" };

        /// <summary>
        /// True plots range in yards, with inches, ft-lbs, ft/s and pounds on the Y axis. False
        /// switches to meters, centimeters, joules, m/s and kilograms.
        /// </summary>
        bool mImperial = true;
        DisplayInfo mDisplay = DisplayInfo.Path;
        /// <summary>
        /// Used only by the Hold and WindageAdj modes, which are angles. The other modes follow
        /// mImperial instead.
        /// </summary>
        Angle.Unit mAngleUnit = Angle.Unit.MOA;

        public ChartControl()
        {
            InitializeComponent();

            // zedGraphControl settings
            zedGraphControl.IsShowHScrollBar = true;
            zedGraphControl.IsShowVScrollBar = true;
            zedGraphControl.IsShowContextMenu = true;

            // Plain left-drag pans the chart, and Shift plus left-drag draws a zoom box. Both
            // gestures end in the zoom or scroll handlers below.
            zedGraphControl.PanButtons = MouseButtons.Left;
            zedGraphControl.PanModifierKeys = Keys.None;
            zedGraphControl.ZoomButtons = MouseButtons.Left;
            zedGraphControl.ZoomModifierKeys = Keys.Shift;

            // zedGraph pane settings
            zedGraphControl.GraphPane.XAxis.MajorGrid.IsVisible = true;
            zedGraphControl.GraphPane.XAxis.MinorGrid.IsVisible = true;

            zedGraphControl.GraphPane.YAxis.MajorGrid.IsVisible = true;
            zedGraphControl.GraphPane.YAxis.MinorGrid.IsVisible = true;

            zedGraphControl.GraphPane.YAxis.Scale.MaxAuto = true;
            zedGraphControl.GraphPane.YAxis.Scale.MinAuto = true;
            // Auto-scaling adds 10% headroom above the highest Y value. The X axis gets none, so
            // it ends at the last range.
            zedGraphControl.GraphPane.YAxis.Scale.MaxGrace = 0.1;
            zedGraphControl.GraphPane.XAxis.Scale.MaxGrace = 0;

            // Hovering over a point shows its value. Fill puts a formatted text in each point's
            // Tag, and ZedGraph shows a string Tag in that tooltip.
            zedGraphControl.IsShowPointValues = true;
        }

        /// <summary>
        /// Refits the Y axis to the points whose range lies inside the current X-axis window. Each
        /// point is converted to the same units Fill plotted, so the window and the ranges match.
        /// </summary>
        private void UpdateChartRange()
        {
            if (mData == null)
                return;

            // determine the range available in range for the given X range
            int pointCount = 0;
            double min, max;
            // These start values are replaced by the first counted point; they are never used when
            // pointCount stays 0.
            double plotMin = double.MaxValue;
            double plotMax = double.MinValue;

            // The X limits are read in the current unit system, yards or meters, because Fill set
            // them that way.
            min = zedGraphControl.GraphPane.XAxis.Scale.Min;
            max = zedGraphControl.GraphPane.XAxis.Scale.Max;

            for (int d = 0; d < mData.Length; d++)
            {
                BallisticInfoCollection list = mData[d];
                if (list == null)
                    continue;

                for (int i = 0; i < list.Count; i++)
                {
                    double range;
                    // Range is converted to the same unit as the X axis before it is compared with
                    // min and max.
                    range = list[i].Range.Get(mImperial ? MathEx.ExternalBallistic.Units.Distance.Unit.Yard : MathEx.ExternalBallistic.Units.Distance.Unit.Meter);

                    bool ignore=false;

                    // Both ends are inclusive. A point exactly on the window edge counts toward
                    // the Y limits.
                    if (range >= min && range <= max)
                    {
                        // find value in that range
                        double val = 0;

                        switch (mDisplay)
                        {
                            case DisplayInfo.Energy:
                                val = list[i].BulletEnergy.Get(mImperial ? MathEx.ExternalBallistic.Units.Energy.Unit.FootPounds : MathEx.ExternalBallistic.Units.Energy.Unit.Joules);
                                break;
                            case DisplayInfo.Hold:
                                // The first entry of each collection is skipped for Hold and
                                // WindageAdj, just as Fill skips it. Without this, the Y range
                                // would fit a point that is not drawn.
                                ignore = (i == 0);
                                val = list[i].Hold.Get(mAngleUnit);
                                break;
                            case DisplayInfo.OptimalGameWeight:
                                val = list[i].OptimalGameWeight.Get(mImperial ? MathEx.ExternalBallistic.Units.Weight.Unit.Pounds : MathEx.ExternalBallistic.Units.Weight.Unit.Kilograms);
                                break;
                            case DisplayInfo.Path:
                                val = list[i].Path.Get(mImperial ? MathEx.ExternalBallistic.Units.Distance.Unit.Inch : MathEx.ExternalBallistic.Units.Distance.Unit.Centimeter);
                                break;
                            case DisplayInfo.Velocity:
                                val = list[i].BulletVelocity.Get(mImperial ? MathEx.ExternalBallistic.Units.Velocity.Unit.FeetPerSecond : MathEx.ExternalBallistic.Units.Velocity.Unit.MetersPerSecond);
                                break;
                            case DisplayInfo.Windage:
                                val = list[i].Windage.Get(mImperial ? MathEx.ExternalBallistic.Units.Distance.Unit.Inch : MathEx.ExternalBallistic.Units.Distance.Unit.Centimeter);
                                break;
                            case DisplayInfo.WindageAdj:
                                ignore = (i == 0);
                                val = list[i].WindageCorrection.Get(mAngleUnit);
                                break;
                        }

                        if (!ignore)
                        {
                            if (val < plotMin)
                                plotMin = val;
                            if (val > plotMax)
                                plotMax = val;

                            pointCount++;
                        }
                    }
                }
            }

            // If no point falls in the window, the Y axis is left as it was, so an empty window
            // keeps its previous scale.
            if (pointCount > 0)
            {
                // add +10% to max and -10% to min
                double delta = plotMax - plotMin;
                // A flat curve would give a zero-height axis. With delta 10 the padding becomes 1
                // on each side, so all values of 5 give an axis from 4 to 6.
                if (delta == 0)
                    delta = 10;

                // Each side gets 10% of the spread. For values from 2 to 12, delta is 10, so the
                // axis runs from 1 to 13.
                zedGraphControl.GraphPane.YAxis.Scale.Max = plotMax + delta / 10;
                zedGraphControl.GraphPane.YAxis.Scale.Min = plotMin - delta / 10;

                zedGraphControl.AxisChange();
                zedGraphControl.Invalidate();
            }
        }

        /// <summary>
        /// Zooming changes the X window, so the Y axis is refit to the points still visible.
        /// </summary>
        void zedGraphControl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            UpdateChartRange();
        }

        /// <summary>
        /// Scrolling moves the X window, so the Y axis is refit in the same way as after a zoom.
        /// </summary>
        void zedGraphControl_ScrollDoneEvent(ZedGraphControl sender, ScrollBar scrollBar, ZoomState oldState, ZoomState newState)
        {
            UpdateChartRange();
        }

        public DisplayInfo Display
        {
            get { return mDisplay; }
            // Every assignment redraws all curves, even if the mode has not changed.
            set { mDisplay = value; Fill(); }
        }

        public Angle.Unit AngleUnit
        {
            get { return mAngleUnit; }
            set 
            { 
                mAngleUnit = value;
                // Fill runs on every assignment, because Hold and WindageAdj values and their axis
                // title depend on this unit.
                Fill();
            }
        }

        public bool Imperial
        {
            get { return mImperial; }
            set 
            {
                // need to convert
                bool changes = mImperial != value;

                mImperial = value;
                if (changes && mData != null)
                {
                    // recalculate
                    Fill();
                }
            }
        }

        /// <summary>
        /// Reports whether slot id holds data. An id outside 0 to 3 returns false instead of
        /// throwing.
        /// </summary>
        public bool hasData(int id)
        {
            if (id < 0 || id >= mData.Length)
                return false;

            return (mData[id] != null);
        }

        /// <summary>
        /// Stores one curve's data and legend name in slot id, then redraws everything. Passing
        /// null data empties the slot, and Fill skips it. Unlike hasData, this does not check id: a
        /// value outside 0 to 3 throws IndexOutOfRangeException.
        /// </summary>
        public void SetData(int id, string name, BallisticInfoCollection data)
        {
            mData[id] = data;
            mNames[id] = name;

            Fill();
        }

        /// <summary>
        /// Rebuilds the chart from scratch. All curves are cleared, and one curve is added for each
        /// non-null slot, with values converted to the current mode and units.
        /// </summary>
        void Fill()
        {
            zedGraphControl.GraphPane.CurveList.Clear();

            for (int d = 0; d < mData.Length; d++)
            {
                BallisticInfoCollection list = mData[d];
                if (list == null)
                    continue;

                // Titles depend only on mode and units, so every slot writes the same titles. If
                // every slot is empty, the titles keep their previous text.
                string unitStr = "";
                string typeStr = "";

                // setup curve with titles and units
                switch (mDisplay)
                {
                    case DisplayInfo.Energy:
                        typeStr = "Energy";
                        unitStr = this.mImperial ? "ft-lbs" : "J";
                        break;
                    case DisplayInfo.Hold:
                        typeStr = "Hold";
                        unitStr = Angle.UnitToName(this.mAngleUnit);
                        break;
                    case DisplayInfo.OptimalGameWeight:
                        typeStr = "Optimal Game Weight";
                        unitStr = this.mImperial ? "lb" : "kg";
                        break;
                    case DisplayInfo.Path:
                        typeStr = "Path";
                        unitStr = this.mImperial ? "in" : "cm";
                        break;
                    case DisplayInfo.Velocity:
                        typeStr = "Velocity";
                        unitStr = this.mImperial ? "ft/s" : "m/s";
                        break;
                    case DisplayInfo.Windage:
                        typeStr = "Windage";
                        unitStr = this.mImperial ? "in" : "cm";
                        break;
                    case DisplayInfo.WindageAdj:
                        typeStr = "Windage Adjustment";
                        unitStr = Angle.UnitToName(this.mAngleUnit);
                        break;
                }

                this.zedGraphControl.GraphPane.Title.Text = typeStr;
                this.zedGraphControl.GraphPane.YAxis.Title.Text = typeStr + " (" + unitStr + ")";
                this.zedGraphControl.GraphPane.XAxis.Title.Text = this.mImperial ? "Distance (yd)" : "Distance (m)";

                PointPairList graphData = new PointPairList();

                // add items from output to graph
                MathEx.ExternalBallistic.Units.Distance.Unit rangeUnit = this.mImperial ? MathEx.ExternalBallistic.Units.Distance.Unit.Yard : MathEx.ExternalBallistic.Units.Distance.Unit.Meter;

                for (int i = 0; i < list.Count; i++)
                {
                    double val = 0.0;
                    // valStr is the readable form of the same value, used only in the point
                    // tooltip. The numbers passed to ToString differ by quantity: 0 for energy,
                    // weight and velocity, 2 for the others.
                    string valStr = "0";
                    bool ignore = false;
                                                           
                    // set the value for each of the data display modes of the UI
                    switch (this.mDisplay)
                    {
                        case DisplayInfo.Energy:
                            val = list[i].BulletEnergy.Get(this.mImperial ? MathEx.ExternalBallistic.Units.Energy.Unit.FootPounds : MathEx.ExternalBallistic.Units.Energy.Unit.Joules);
                            valStr = list[i].BulletEnergy.ToString(this.mImperial ? MathEx.ExternalBallistic.Units.Energy.Unit.FootPounds : MathEx.ExternalBallistic.Units.Energy.Unit.Joules, true, 0);
                            break;
                        case DisplayInfo.Hold:
                            // The first entry is left off the Hold and WindageAdj curves.
                            // UpdateChartRange skips the same entry, so both see the same set of
                            // points.
                            ignore = (i == 0);
                            val = list[i].Hold.Get(this.mAngleUnit);
                            valStr = list[i].Hold.ToString(this.mAngleUnit, false, 2);
                            break;
                        case DisplayInfo.OptimalGameWeight:
                            val = list[i].OptimalGameWeight.Get(this.mImperial ? MathEx.ExternalBallistic.Units.Weight.Unit.Pounds : MathEx.ExternalBallistic.Units.Weight.Unit.Kilograms);
                            valStr = list[i].OptimalGameWeight.ToString(this.mImperial ? MathEx.ExternalBallistic.Units.Weight.Unit.Pounds : MathEx.ExternalBallistic.Units.Weight.Unit.Kilograms, true, 0);
                            break;
                        case DisplayInfo.Path:
                            val = list[i].Path.Get(this.mImperial ? MathEx.ExternalBallistic.Units.Distance.Unit.Inch : MathEx.ExternalBallistic.Units.Distance.Unit.Centimeter);
                            valStr = list[i].Path.ToString(this.mImperial ? MathEx.ExternalBallistic.Units.Distance.Unit.Inch : MathEx.ExternalBallistic.Units.Distance.Unit.Centimeter, false, 2);
                            break;
                        case DisplayInfo.Velocity:
                            val = list[i].BulletVelocity.Get(this.mImperial ? MathEx.ExternalBallistic.Units.Velocity.Unit.FeetPerSecond : MathEx.ExternalBallistic.Units.Velocity.Unit.MetersPerSecond);
                            valStr = list[i].BulletVelocity.ToString(this.mImperial ? MathEx.ExternalBallistic.Units.Velocity.Unit.FeetPerSecond : MathEx.ExternalBallistic.Units.Velocity.Unit.MetersPerSecond, true, 0);
                            break;
                        case DisplayInfo.Windage:
                            val = list[i].Windage.Get(this.mImperial ? MathEx.ExternalBallistic.Units.Distance.Unit.Inch : MathEx.ExternalBallistic.Units.Distance.Unit.Centimeter);
                            valStr = list[i].Windage.ToString(this.mImperial ? MathEx.ExternalBallistic.Units.Distance.Unit.Inch : MathEx.ExternalBallistic.Units.Distance.Unit.Centimeter, false, 2);
                            break;
                        case DisplayInfo.WindageAdj:
                            ignore = (i == 0);
                            val = list[i].WindageCorrection.Get(this.mAngleUnit);
                            valStr = list[i].WindageCorrection.ToString(this.mAngleUnit, false, 2);
                            break;
                    }

                    // add to graph
                    if (!ignore)
                    {
                        PointPair p = new PointPair(list[i].Range.Get(rangeUnit), val);
                        // Placeholder {1} is the value text and {0} is the range, so the tooltip
                        // reads value first, then "at", then the range, each in the current units.
                        p.Tag = String.Format("{1} at {0}",
                            list[i].Range.ToString(rangeUnit),
                            valStr);
                        graphData.Add(p);
                    }
                }

                // Each slot has a fixed color: slot 0 red, 1 blue, 2 brown, 3 green. A curve keeps
                // its color whichever other slots are filled.
                Color color = System.Drawing.Color.Red;
                switch (d)
                {
                    case 1: color = System.Drawing.Color.Blue; break;
                    case 2: color = System.Drawing.Color.Brown; break;
                    case 3: color = System.Drawing.Color.Green; break;
                }
                // An empty slot name still adds a curve, with an empty legend label.
                LineItem curve = zedGraphControl.GraphPane.AddCurve(mNames[d], graphData, color,SymbolType.Circle);
                curve.IsVisible = true;
            }

            zedGraphControl.AxisChange();
            // Restoring the scale after a refill drops any zoom the user had, so the new data
            // is shown in full, and a chart whose last curve was removed is redrawn empty.
            zedGraphControl.RestoreScale(zedGraphControl.GraphPane);
            zedGraphControl.Invalidate();
        }

        public void ZoomAll()
        {
            // Returns the chart to its auto-scaled full view, undoing any zoom or pan. The Y axis
            // is not refit here by UpdateChartRange.
            zedGraphControl.RestoreScale(zedGraphControl.GraphPane);
        }

        public void SavePicture()
        {
            // ZedGraph asks the user for a file name and saves the chart as an image.
            zedGraphControl.SaveAsBitmap();
        }

        public void CopyPicture()
        {
            // Puts the chart image on the clipboard. The false argument stops ZedGraph from
            // showing a confirmation message.
            zedGraphControl.Copy(false);
        }

    }
}
