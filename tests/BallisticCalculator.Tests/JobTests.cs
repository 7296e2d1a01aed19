/*
 * Runs each job of the program through its real forms: traces, ammo and trace files, the BC
 * dialogs, table, chart, compare and reticle views. The constructor makes a fresh temp folder,
 * points Program's private mAppPath at the test output folder by reflection and settles the file
 * dialogs; tests then click event handlers by name, answer modal dialogs and read controls, and
 * Dispose disposes every open form and deletes the folder. xUnit builds a new instance for each
 * test, so each test gets its own folder and starting state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MathEx.ExternalBallistic;
using MathEx.ExternalBallistic.Units;
using Xunit;
using ZedGraph;

namespace BallisticCalculator.Tests
{
    /// <summary>
    /// One test for each job of the program, run through its own windows.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Random name under the temp path, so files one test writes never meet another test's
        /// files.
        /// </summary>
        private readonly string mFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public JobTests()
        {
            Directory.CreateDirectory(mFolder);
            // Program.Main sets the folder beside the exe; the tests run the program from theirs.
            typeof(Program).GetField("mAppPath", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, AppDomain.CurrentDomain.BaseDirectory);
            // Mono's file dialogs open where the last one was left, as kept in ~/.mono; where that
            // folder is gone they open on ~/Desktop, and where that is missing too they take no
            // file. One dialog closed here leaves them on a folder that stays.
            Ui.WhenModal(dialog => dialog.Close());
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// OpenForms is copied to an array first, because disposing a form removes it from that
        /// collection and enumerating it while it changes would throw.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            // Recursive, since tests leave .ammo, .trace, .csv and .png files here.
            Directory.Delete(mFolder, true);
        }

        /// <summary>
        /// Every file a test saves or loads goes through here, so Dispose removes it.
        /// </summary>
        private string FileIn(string name)
        {
            return Path.Combine(mFolder, name);
        }

        /// <summary>
        /// Runs the same handler as the Calculate menu and returns the table control's Data, which
        /// is null when the form refuses the input (see the bad input test).
        /// </summary>
        private static BallisticInfoCollection Calculate(TraceForm trace)
        {
            Ui.Click(trace, "calculateToolStripMenuItem_Click");
            return Ui.Get<BallisticInfoListControl>(trace, "ballisticInfoListControl").Data;
        }

        /// <summary>
        /// Builds and shows the MDI parent window for the tests that need one, storing it in
        /// Program's private static mAppForm by reflection before Show.
        /// </summary>
        private static AppForm ShowMainWindow()
        {
            AppForm app = new AppForm();
            typeof(Program).GetField("mAppForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, app);
            app.Show();
            return app;
        }

        [Fact]
        public void StartShowsFileMenuAndMergesTheTraceMenu()
        {
            AppForm app = ShowMainWindow();
            // OfType keeps only menu items, so separators in the File menu don't count toward the
            // six expected entries.
            ToolStripMenuItem file = (ToolStripMenuItem)app.MainMenuStrip.Items[0];
            Assert.Equal(new[] { "New &Imperial Trace", "New &Metric Trace", "&Open...", "&Save", "Save &As...", "E&xit" },
                file.DropDownItems.OfType<ToolStripMenuItem>().Select(item => item.Text));

            Ui.Click(app, "newImperialToolStripMenuItem_Click");
            // Pending window messages are processed before ActiveMdiChild and the merged menu are
            // read; the second top-level item must then be the trace form's &Trace menu.
            Application.DoEvents();
            Assert.IsType<TraceForm>(app.ActiveMdiChild);
            Assert.Equal("&Trace", app.MainMenuStrip.Items[1].Text);
        }

        [Fact]
        public void NewMetricTraceHasMetricDefaults()
        {
            TraceForm trace = Ui.Trace(false);
            Assert.Equal(38, Ui.Get<CustomDistanceControl>(trace, "distanceSightHeight").Value.Get(Distance.Unit.MilliMeter));
            Assert.Equal(Distance.Unit.Meter, Ui.Get<CustomDistanceControl>(trace, "distanceZeroDistance").Value.SetUnit);
            Assert.Equal(1000, Ui.Get<CustomDistanceControl>(trace, "distanceMax").Value.Get(Distance.Unit.Meter));
            Assert.Equal(15, Ui.Get<CustomTemperatureControl>(trace, "temperatureAtmo").Value.Get(Temperature.Unit.C));
            Assert.Equal("mmHg", Ui.Get<CustomPressureControl>(trace, "pressureAtmo").UnitName);
            Assert.Equal("FMJ", Ui.Get<ComboBox>(trace, "comboBoxBulletType").Text);
            Assert.Equal("G1", Ui.Get<ComboBox>(trace, "comboBoxDragTable").Text);
            Assert.False(Ui.Get<BallisticInfoListControl>(trace, "ballisticInfoListControl").Imperial);
        }

        [Fact]
        public void AmmoIsSavedLoadedAndGetsBCFromTheDialogs()
        {
            TraceForm trace = Ui.Trace();
            // The caliber list must be filled with presets; Text is then set freely, so .308 Win
            // need not be one of them.
            Assert.True(Ui.Get<ComboBox>(trace, "comboBoxCaliber").Items.Count > 5);
            Ui.Get<TextBox>(trace, "textBoxName").Text = "Match";
            Ui.Get<ComboBox>(trace, "comboBoxCaliber").Text = ".308 Win";
            Ui.Get<ComboBox>(trace, "comboBoxDragTable").SelectedItem = "G7";
            // The same path is given to the save dialog here and the open dialog below, so the
            // second trace loads exactly what the first wrote.
            Ui.WhenFileDialog(FileIn("match.ammo"));
            Ui.Click(trace, "buttonSaveAmmo_Click");

            TraceForm other = Ui.Trace(false);
            Ui.WhenFileDialog(FileIn("match.ammo"));
            Ui.Click(other, "buttonLoadAmmo_Click");
            Assert.Equal("Match", Ui.Get<TextBox>(other, "textBoxName").Text);
            Assert.Equal(".308 Win", Ui.Get<ComboBox>(other, "comboBoxCaliber").Text);
            Assert.Equal("G7", Ui.Get<ComboBox>(other, "comboBoxDragTable").Text);
            // 0.462 was never typed: it is the imperial trace's starting BC, saved with the ammo;
            // likewise 2650 ft/s and gr come from that trace.
            Assert.Equal("0.462", Ui.Get<TextBox>(other, "textBoxBC").Text);
            Assert.Equal("gr", Ui.Get<CustomWeightControl>(other, "weightBullet").UnitName);
            Assert.Equal(2650, Ui.Get<CustomVelocityControl>(other, "velocityBullet").Value.Get(Velocity.Unit.FeetPerSecond));
            // An empty BC blocks the save; the message text is compared exactly, spelling
            // included.
            Ui.Get<TextBox>(trace, "textBoxBC").Text = "";
            var message = Ui.WhenMessage();
            Ui.Click(trace, "buttonSaveAmmo_Click");
            Assert.Equal("Can't recognize ballstic coefficient", message.Value);

            Ui.WhenModal(dialog =>
            {
                Ui.Get<CustomWeightControl>(dialog, "weightBullet").Value = new Weight(175, Weight.Unit.Grain);
                Ui.Get<CustomDistanceControl>(dialog, "distanceDiameter").Value = new Distance(0.308, Distance.Unit.Inch);
                Ui.Click(dialog, "buttonOK_Click");
            });
            Ui.Click(trace, "buttonCalcBC2_Click");
            Assert.Equal("0.264", Ui.Get<TextBox>(trace, "textBoxBC").Text);

            // 2458 ft/s is close to the 2457.6 ft/s the starting trace gives at 100 yd (see the
            // CSV test), so BC1 works back to about 0.462, checked to two decimals.
            Ui.WhenModal(dialog =>
            {
                Ui.Get<CustomVelocityControl>(dialog, "velocityFirst").Value = new Velocity(2650, Velocity.Unit.FeetPerSecond);
                Ui.Get<CustomVelocityControl>(dialog, "velocitySecond").Value = new Velocity(2458, Velocity.Unit.FeetPerSecond);
                Ui.Click(dialog, "buttonOK_Click");
            });
            Ui.Click(trace, "buttonCalcBC1_Click");
            Assert.Equal(0.462, double.Parse(Ui.Get<TextBox>(trace, "textBoxBC").Text, System.Globalization.CultureInfo.InvariantCulture), 2);
        }

        [Fact]
        public void ZeroTakesPresetsAndItsOwnAmmo()
        {
            TraceForm trace = Ui.Trace();
            // Picking a preset fills the distance control; index 4 must give 5 cm, to nine decimal
            // places.
            Ui.Get<ComboBox>(trace, "comboBoxSightHeight").SelectedIndex = 4;
            Assert.Equal(5, Ui.Get<CustomDistanceControl>(trace, "distanceSightHeight").Value.Get(Distance.Unit.Centimeter), 9);

            // With the same ammo used for zero, the zero BC box is off; unchecking turns on it and
            // the load button.
            Assert.False(Ui.Get<TextBox>(trace, "textBoxZeroBC").Enabled);
            Ui.Get<CheckBox>(trace, "checkBoxSameAmmo").Checked = false;
            Assert.True(Ui.Get<TextBox>(trace, "textBoxZeroBC").Enabled);
            Assert.True(Ui.Get<Button>(trace, "buttonLoadZeroAmmo").Enabled);

            // The ammo file is written straight through the serializer, so only the zero load is
            // tested here: G7, BC 0.25 and 800 m/s must land in the zero fields.
            AmmoInfoController.Serialization.WriteFileEx(FileIn("zero.ammo"), new AmmoInfoEx(null, "Zero", null, null, null,
                DragTableFactory.NameToDragTable("G7"), 0.25, new Velocity(800, Velocity.Unit.MetersPerSecond), null));
            Ui.WhenFileDialog(FileIn("zero.ammo"));
            Ui.Click(trace, "buttonLoadZeroAmmo_Click");
            Assert.Equal("0.25", Ui.Get<TextBox>(trace, "textBoxZeroBC").Text);
            Assert.Equal("G7", Ui.Get<ComboBox>(trace, "comboBoxZeroDragTable").Text);
            Assert.Equal(800, Ui.Get<CustomVelocityControl>(trace, "velocityZeroVelocity").Value.Get(Velocity.Unit.MetersPerSecond));
        }

        [Fact]
        public void SpinDriftPresetFillsTheBulletAndDriftsTheTable()
        {
            TraceForm trace = Ui.Trace();
            // Measured first, before the preset and spin drift are applied; row 40 is the 1000 yd
            // row.
            double without = Calculate(trace)[40].Windage.Get(Distance.Unit.Inch);

            ComboBox presets = Ui.Get<ComboBox>(trace, "comboBoxDriftPreset");
            // FindStringExact matches the preset's ToString, which is its name.
            presets.SelectedIndex = presets.FindStringExact(".308");
            Assert.Equal(0.308, Ui.Get<CustomDistanceControl>(trace, "distanceSpinBulletDiameter").Value.Get(Distance.Unit.Inch));
            Assert.Equal(1.3, Ui.Get<CustomDistanceControl>(trace, "distanceSpinBulletLength").Value.Get(Distance.Unit.Inch));
            Assert.Equal(12, Ui.Get<CustomDistanceControl>(trace, "distanceSpinRiflingTwist").Value.Get(Distance.Unit.Inch), 9);
            // A preset always selects right-hand twist, whatever it was built with.
            Assert.True(Ui.Get<RadioButton>(trace, "radioButtonRH").Checked);
            Ui.Get<CheckBox>(trace, "checkBoxSpinDrift").Checked = true;
            // With no wind and spin drift off the trace has no windage at all; turning drift on
            // must push it past 5 in at 1000 yd.
            Assert.Equal(0, without);
            Assert.True(Calculate(trace)[40].Windage.Get(Distance.Unit.Inch) > 5);
        }

        [Fact]
        public void AtmosphereGoesIntoTheCalculationAndResets()
        {
            TraceForm trace = Ui.Trace();
            // Row 20 is 500 yd in the starting trace.
            double standard = Calculate(trace)[20].Path.Get(Distance.Unit.Inch);
            CustomDistanceControl altitude = Ui.Get<CustomDistanceControl>(trace, "distanceAltAtmo");
            // Thinner air at 6000 ft means less drag, so the bullet drops less and the path at 500
            // yd sits higher than at standard conditions.
            altitude.Value = new Distance(6000, Distance.Unit.Feet);
            Ui.Get<TextBox>(trace, "textBoxHumidity").Text = "10";
            Ui.Get<CustomVelocityControl>(trace, "velocityWind").Value = new Velocity(10, Velocity.Unit.MPH);
            Ui.Get<CustomAngleControl>(trace, "angleWind").Value = new Angle(90, Angle.Unit.Degree);
            BallisticInfo thin = Calculate(trace)[20];
            Assert.True(thin.Path.Get(Distance.Unit.Inch) > standard);
            Assert.True(thin.Windage.Get(Distance.Unit.Inch) < 0);

            // Reset puts back the standard atmosphere and clears the wind, as the four checks
            // below show.
            Ui.Click(trace, "buttonResetAtmo_Click");
            Assert.Equal(0, altitude.Value.Get(Distance.Unit.Feet));
            Assert.Equal("78", Ui.Get<TextBox>(trace, "textBoxHumidity").Text);
            Assert.Equal(29.92, Ui.Get<CustomPressureControl>(trace, "pressureAtmo").Value.Get(Pressure.Unit.InHg), 9);
            Assert.Equal(0, Ui.Get<CustomVelocityControl>(trace, "velocityWind").Value.Get(Velocity.Unit.MPH));
        }

        [Fact]
        public void CalculateFillsTableChartAndReticle()
        {
            TraceForm trace = Ui.Trace();
            BallisticInfoCollection rows = Calculate(trace);
            // 41 rows from 0 to 1000 yd means one row each 25 yd, so row 20 is 500 yd and row 4 is
            // 100 yd.
            Assert.Equal(41, rows.Count);
            Assert.Equal(1000, rows[40].Range.Get(Distance.Unit.Yard), 9);
            Assert.InRange(rows[20].Path.Get(Distance.Unit.Inch), -63, -53);
            ListView list = Ui.Get<ListView>(Ui.Get<BallisticInfoListControl>(trace, "ballisticInfoListControl"), "listViewData");
            Assert.Equal("500yd", list.Items[20].SubItems[1].Text);
            // Column 5 of the first row, at the muzzle, is left blank.
            Assert.Equal("", list.Items[0].SubItems[5].Text);
            ZedGraphControl chart = Ui.Get<ZedGraphControl>(Ui.Get<ChartControl>(trace, "chartControl"), "zedGraphControl");
            Assert.Equal(41, chart.GraphPane.CurveList[0].Points.Count);
            // The reticle keeps the very same collection, not an equal one, plus its own 501-row
            // short-range set.
            Assert.Same(rows, Ui.Get<BallisticInfoCollection>(Ui.Get<ReticleControl>(trace, "reticleControl"), "mInfo"));
            Assert.Equal(501, Ui.Get<BallisticInfoCollection>(Ui.Get<ReticleControl>(trace, "reticleControl"), "mShortRangeInfo").Count);
        }

        [Fact]
        public void CalculateRefusesBadInputWithTheFormsMessages()
        {
            TraceForm trace = Ui.Trace();
            Ui.Get<TextBox>(trace, "textBoxBC").Text = "abc";
            var message = Ui.WhenMessage();
            // The return value is ignored in the first two cases; only the third also asserts that
            // Data is null.
            Calculate(trace);
            Assert.Equal("Can't recognize ballstic coefficient", message.Value);

            Ui.Get<TextBox>(trace, "textBoxBC").Text = "0.462";
            // BC is put right first, so the velocity check is what fires next; the weight case
            // below likewise fixes velocity first.
            Ui.Get<CustomVelocityControl>(trace, "velocityBullet").Value = new Velocity(0, Velocity.Unit.FeetPerSecond);
            message = Ui.WhenMessage();
            Calculate(trace);
            Assert.Equal("Bullet velocity can't be zero or negative", message.Value);

            Ui.Get<CustomVelocityControl>(trace, "velocityBullet").Value = new Velocity(2650, Velocity.Unit.FeetPerSecond);
            Ui.Get<CustomWeightControl>(trace, "weightBullet").Value = new Weight(0, Weight.Unit.Grain);
            message = Ui.WhenMessage();
            Assert.Null(Calculate(trace));
            Assert.Equal("Not all data required for calculation are filled", message.Value);
        }

        [Fact]
        public void UnitsSwitchTableChartAndReticleTogether()
        {
            TraceForm trace = Ui.Trace();
            Calculate(trace);
            // Both menu picks must reach table, chart and reticle together.
            Ui.Click(trace, "metricToolStripMenuItem_Click");
            Ui.Click(trace, "milToolStripMenuItem_Click");
            BallisticInfoListControl table = Ui.Get<BallisticInfoListControl>(trace, "ballisticInfoListControl");
            // 500 yd × 0.9144 = 457.2 m, shown rounded as 457m.
            Assert.Equal("457m", Ui.Get<ListView>(table, "listViewData").Items[20].SubItems[1].Text);
            Assert.Equal(Angle.Unit.Mil, table.AngleUnit);
            Assert.False(Ui.Get<ChartControl>(trace, "chartControl").Imperial);
            Assert.Equal(Angle.Unit.Mil, Ui.Get<ChartControl>(trace, "chartControl").AngleUnit);
            Assert.False(Ui.Get<ReticleControl>(trace, "reticleControl").Imperial);

            CustomVelocityControl velocity = Ui.Get<CustomVelocityControl>(trace, "velocityBullet");
            // 2650 ft/s × 0.3048 = 807.72 m/s; reading back in ft/s still gives 2650, so the pick
            // converted rather than relabelled.
            Ui.PickUnit(velocity, "m/s");
            Assert.Equal(807.72, velocity.Value.Get(Velocity.Unit.MetersPerSecond), 9);
            Assert.Equal(2650, velocity.Value.Get(Velocity.Unit.FeetPerSecond), 9);
        }

        [Fact]
        public void TableCopiesAndSavesCsv()
        {
            TraceForm trace = Ui.Trace();
            Calculate(trace);
            BallisticInfoListControl table = Ui.Get<BallisticInfoListControl>(trace, "ballisticInfoListControl");
            // Row 4 is 100 yd; copy takes only the selected rows, giving the header plus one line.
            Ui.Get<ListView>(table, "listViewData").Items[4].Selected = true;
            Ui.Click(trace, "copyToolStripMenuItem_Click");
            string[] lines = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("Range(yd),Velocity(ft/s),Energy(ft-lbs),Drop(in),Hold(mildot),Windage(in),WindageAdj(mildot),OWG(lb),Time", lines[0]);
            Assert.Equal(2, lines.Length);
            Assert.Equal("100,2457.6,2253,0.00,0.00,0.00,0.00,628.44,00:00.117", lines[1]);

            // The table's own menu switches it to metric; copy all then gives the header and all
            // 41 rows, 42 lines.
            Ui.Click(table, "metricToolStripMenuItem_Click");
            Ui.Click(trace, "copyAllToolStripMenuItem_Click");
            Assert.Equal(42, Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.StartsWith("Range(m),", Clipboard.GetText());

            Ui.WhenFileDialog(FileIn("table.csv"));
            Ui.Click(trace, "saveCsvToolStripMenuItem_Click");
            // The saved CSV must hold exactly the copy-all text.
            Assert.Equal(Clipboard.GetText(), File.ReadAllText(FileIn("table.csv")));
        }

        [Fact]
        public void ChartShowsEachQuantityAndSavesItsImage()
        {
            TraceForm trace = Ui.Trace();
            BallisticInfoCollection rows = Calculate(trace);
            ZedGraphControl chart = Ui.Get<ZedGraphControl>(Ui.Get<ChartControl>(trace, "chartControl"), "zedGraphControl");
            Ui.Click(trace, "velocityToolStripMenuItem_Click");
            Assert.Equal("Velocity (ft/s)", chart.GraphPane.YAxis.Title.Text);
            Assert.Equal(rows[10].BulletVelocity.Get(Velocity.Unit.FeetPerSecond), chart.GraphPane.CurveList[0].Points[10].Y);
            // The hold chart has 40 points, one fewer than the 41 rows.
            Ui.Click(trace, "holdToolStripMenuItem_Click");
            Assert.Equal(40, chart.GraphPane.CurveList[0].Points.Count);
            // Zoom all and the image save only need to run; the saved image is checked just for a
            // width over 100 px.
            Ui.Click(trace, "zoomAllToolStripMenuItem_Click");

            Ui.WhenFileDialog(FileIn("chart.png"));
            Ui.Click(trace, "saveImageToolStripMenuItem_Click");
            using (Image image = Image.FromFile(FileIn("chart.png")))
            {
                Assert.True(image.Width > 100);
            }
        }

        [Fact]
        public void CompareCollectsUpToFourTracesAndReopens()
        {
            AppForm app = ShowMainWindow();
            TraceForm trace = Ui.Trace();
            trace.MdiParent = app;
            Calculate(trace);
            // First and fourth slots are filled and the second left empty, so hasData can be
            // checked per slot.
            Ui.Click(trace, "addAsFirstToolStripMenuItem_Click");
            Ui.Click(trace, "addAsFourthToolStripMenuItem_Click");
            // The compare form is kept in the app form's private mCompareForm as its MDI child.
            CompareForm compare = Ui.Get<CompareForm>(app, "mCompareForm");
            Assert.Same(app, compare.MdiParent);
            ChartControl chart = Ui.Get<ChartControl>(compare, "chartControl");
            Assert.True(chart.hasData(0) && chart.hasData(3) && !chart.hasData(1));

            Ui.Click(compare, "removeFirstItemToolStripMenuItem_Click");
            // After slot 0 is removed, switching to metric and picking energy must leave a chart
            // titled in joules.
            Ui.Click(compare, "metricToolStripMenuItem_Click");
            Ui.Click(compare, "energyToolStripMenuItem_Click");
            Assert.False(chart.hasData(0));
            Assert.Equal("Energy (J)", Ui.Get<ZedGraphControl>(chart, "zedGraphControl").GraphPane.YAxis.Title.Text);
            // In metres 1000 yd is 914.4 m, above the 900 limit checked after the last curve goes.
            Ui.Click(compare, "removeFourthItemToolStripMenuItem_Click");
            Assert.True(Ui.Get<ZedGraphControl>(chart, "zedGraphControl").GraphPane.XAxis.Scale.Max < 900);

            // After closing, adding again must build a new compare form rather than reuse the
            // closed one.
            compare.Close();
            Ui.Click(trace, "addAsSecondToolStripMenuItem_Click");
            Assert.NotSame(compare, Ui.Get<CompareForm>(app, "mCompareForm"));
            Assert.True(Ui.Get<ChartControl>(Ui.Get<CompareForm>(app, "mCompareForm"), "chartControl").hasData(1));
        }

        [Fact]
        public void ReticleShowsBdcShotAndScale()
        {
            TraceForm trace = Ui.Trace();
            Calculate(trace);
            // The reticle file is taken from the reticles folder found through Program.GetSubDir.
            Ui.WhenFileDialog(Program.GetSubDir(Path.Combine("reticles", "mildot.reticle")));
            Ui.Click(trace, "buttonLoad_Click");
            Assert.Equal("Mil-Dot", Ui.Get<TextBox>(trace, "textBoxReticle").Text);

            ReticleControl reticle = Ui.Get<ReticleControl>(trace, "reticleControl");
            Ui.Get<RadioButton>(trace, "radioButtonBDCDefault").Checked = true;
            Ui.Get<CheckBox>(trace, "checkBoxShowShot").Checked = true;
            Ui.Get<CustomDistanceControl>(trace, "distanceShot").Value = new Distance(500, Distance.Unit.Yard);
            Ui.Get<NumericUpDown>(trace, "numericUpDownFrom").Value = 2;
            Assert.Equal(0.5, reticle.Factor);
            Assert.Equal(500, reticle.ShotRange.Get(Distance.Unit.Yard));

            // Copying must put an image on the clipboard; by then mBDCs holds at least five marks.
            Ui.Click(trace, "buttonCopyReticle_Click");
            Assert.True(Clipboard.ContainsImage());
            var marks = Ui.Get<System.Collections.IList>(reticle, "mBDCs");
            Assert.True(marks.Count >= 5);
        }

        [Fact]
        public void TraceFileRestoresEveryRegisteredControl()
        {
            AppForm app = ShowMainWindow();
            Ui.Click(app, "newMetricToolStripMenuItem_Click");
            Application.DoEvents();
            TraceForm trace = (TraceForm)app.ActiveMdiChild;
            // Each kind of registered control gets a non-default value: text, weight with unit,
            // drop-down list, check box, radio button, angle in MOA and the table's units.
            Ui.Get<TextBox>(trace, "textBoxBC").Text = "0.462";
            Ui.Get<CustomWeightControl>(trace, "weightBullet").Value = new Weight(168, Weight.Unit.Grain);
            Ui.Get<ComboBox>(trace, "comboBoxZeroDragTable").SelectedItem = "G5";
            Ui.Get<CheckBox>(trace, "checkBoxSpinDrift").Checked = true;
            Ui.Get<RadioButton>(trace, "radioButtonLH").Checked = true;
            Ui.Get<CustomAngleControl>(trace, "angleShot").Value = new Angle(3, Angle.Unit.MOA);
            Ui.Click(trace, "imperialToolStripMenuItem_Click");
            Ui.Click(trace, "aMilToolStripMenuItem_Click");
            // Save As takes a path from the dialog; the later plain Save gets none and must write
            // to that same file, which is why the name typed in between comes back.
            Ui.WhenFileDialog(FileIn("saved.trace"));
            Ui.Click(app, "saveAsToolStripMenuItem_Click");
            Ui.Get<TextBox>(trace, "textBoxName").Text = "Saved";
            Ui.Click(app, "saveToolStripMenuItem_Click");

            Ui.WhenFileDialog(FileIn("saved.trace"));
            Ui.Click(app, "openToolStripMenuItem_Click");
            Application.DoEvents();
            TraceForm opened = (TraceForm)app.ActiveMdiChild;
            // Open makes a new trace form instead of refilling the old one.
            Assert.NotSame(trace, opened);
            Assert.Equal("Saved", Ui.Get<TextBox>(opened, "textBoxName").Text);
            Assert.Equal("0.462", Ui.Get<TextBox>(opened, "textBoxBC").Text);
            Assert.Equal("G5", Ui.Get<ComboBox>(opened, "comboBoxZeroDragTable").Text);
            Assert.True(Ui.Get<CheckBox>(opened, "checkBoxSpinDrift").Checked);
            Assert.True(Ui.Get<RadioButton>(opened, "radioButtonLH").Checked);
            // Setting LH must have cleared RH, and both states come back.
            Assert.False(Ui.Get<RadioButton>(opened, "radioButtonRH").Checked);
            Assert.Equal(168, Ui.Get<CustomWeightControl>(opened, "weightBullet").Value.Get(Weight.Unit.Grain), 9);
            // Untouched values come back too: the metric trace's 38 mm sight height and 15 °C.
            Assert.Equal(38, Ui.Get<CustomDistanceControl>(opened, "distanceSightHeight").Value.Get(Distance.Unit.MilliMeter), 9);
            // The angle keeps MOA because FormState saves each unit name beside its number.
            Assert.Equal(Angle.Unit.MOA, Ui.Get<CustomAngleControl>(opened, "angleShot").Value.SetUnit);
            Assert.Equal(15, Ui.Get<CustomTemperatureControl>(opened, "temperatureAtmo").Value.Get(Temperature.Unit.C), 9);
            BallisticInfoListControl table = Ui.Get<BallisticInfoListControl>(opened, "ballisticInfoListControl");
            Assert.True(table.Imperial);
            // The table's units come back from the value and unit the file stores for it, and the
            // chart takes the same imperial setting.
            Assert.Equal(Angle.Unit.AMil, table.AngleUnit);
            Assert.True(Ui.Get<ChartControl>(opened, "chartControl").Imperial);
        }
    }
}
