/*
 * Checks three rules of the input controls and dialogs: a typed value control converts its number
 * only when a unit is picked, FormState restores just the keys a file holds and rejects a file
 * whose root is not trace, and the ballistic coefficient dialogs show a message instead of closing
 * with Yes on impossible input. Each test builds its own controls, so none depends on another.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MathEx.ExternalBallistic.Units;
using Xunit;

namespace BallisticCalculator.Tests
{
    public class ControlRulesTests
    {
        [Fact]
        public void ValueControlConvertsOnlyWhenTheUserPicksAUnit()
        {
            using (CustomDistanceControl distance = new CustomDistanceControl())
            {
                int changes = 0;
                distance.ValueChanged += (sender, e) => changes++;
                // Setting Value counts as one change; the count is checked again after the unit
                // steps below.
                distance.Value = new Distance(100, Distance.Unit.Yard);
                Assert.Equal(1, changes);

                // Writing UnitName directly only relabels the stored number: 100 yd becomes 100 m,
                // with no conversion.
                distance.UnitName = "m";
                Assert.Equal(100, distance.Value.Get(Distance.Unit.Meter));
                // Back to yd, so the pick below starts from 100 yd again.
                distance.UnitName = "yd";

                // Picking m converts: 100 yd × 0.9144 = 91.44 m. The two direct UnitName writes
                // and this pick add just one change in all, giving 2.
                Ui.PickUnit(distance, "m");
                Assert.Equal(91.44, distance.Value.Get(Distance.Unit.Meter), 9);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void FormStateLeavesKeysTheFileLacksAndRefusesOtherFiles()
        {
            string file = Path.GetTempFileName();
            try
            {
                FormState saved = new FormState();
                // A ComboBox keeps the default DropDown style, so FillForm restores it through
                // Text rather than by list index.
                ComboBox caliber = new ComboBox();
                caliber.Text = "6.5 Grendel";
                CustomVelocityControl velocity = new CustomVelocityControl();
                velocity.Value = new Velocity(800, Velocity.Unit.MetersPerSecond);
                saved.AddControl("caliber", caliber);
                saved.AddControl("velocity", velocity);
                saved.GatherFrom();
                saved.Save(file);

                FormState loaded = new FormState();
                ComboBox otherCaliber = new ComboBox();
                CustomVelocityControl otherVelocity = new CustomVelocityControl();
                // Starts in ft/s; FillForm must replace both number and unit, or the later pick
                // would convert from the wrong unit.
                otherVelocity.Value = new Velocity(0, Velocity.Unit.FeetPerSecond);
                // No control under key absent was gathered into the file, so FillForm skips it and
                // its text stays.
                TextBox absent = new TextBox();
                absent.Text = "kept";
                loaded.AddControl("caliber", otherCaliber);
                loaded.AddControl("velocity", otherVelocity);
                loaded.AddControl("absent", absent);
                loaded.Load(file);
                loaded.FillForm();
                Assert.Equal("6.5 Grendel", otherCaliber.Text);
                Assert.Equal("kept", absent.Text);
                // The restored 800 is held as m/s, so the pick gives 800 / 0.3048 ≈ 2624.67 ft/s.
                Ui.PickUnit(otherVelocity, "ft/s");
                Assert.Equal(800 / 0.3048, otherVelocity.Value.Get(Velocity.Unit.FeetPerSecond), 9);

                // Well-formed XML whose root is not trace makes Load throw InvalidDataException,
                // which ThrowsAny accepts as a derived type.
                File.WriteAllText(file, "<ammo table=\"G1\" />");
                Assert.ThrowsAny<Exception>(() => loaded.Load(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void BCDialogsRefuseImpossibleInput()
        {
            using (BCCalcVelocity dialog = new BCCalcVelocity())
            {
                // A second velocity higher than the first is refused: OK must show a message and
                // not close with Yes.
                Ui.Get<CustomVelocityControl>(dialog, "velocityFirst").Value = new Velocity(2000, Velocity.Unit.FeetPerSecond);
                Ui.Get<CustomVelocityControl>(dialog, "velocitySecond").Value = new Velocity(2100, Velocity.Unit.FeetPerSecond);
                var message = Ui.WhenMessage();
                Ui.Click(dialog, "buttonOK_Click");
                Assert.NotNull(message.Value);
                Assert.NotEqual(DialogResult.Yes, dialog.DialogResult);

                Ui.Get<CustomVelocityControl>(dialog, "velocitySecond").Value = new Velocity(1900, Velocity.Unit.FeetPerSecond);
                Ui.Get<CustomDistanceControl>(dialog, "distanceFirst").Value = new Distance(100, Distance.Unit.Yard);
                message = Ui.WhenMessage();
                Ui.Click(dialog, "buttonOK_Click");
                Assert.NotNull(message.Value);
                Assert.NotEqual(DialogResult.Yes, dialog.DialogResult);
            }
            using (BCCalcBullet dialog = new BCCalcBullet())
            {
                Ui.Get<CustomWeightControl>(dialog, "weightBullet").Value = new Weight(175, Weight.Unit.Grain);
                var message = Ui.WhenMessage();
                Ui.Click(dialog, "buttonOK_Click");
                Assert.NotEqual(DialogResult.Yes, dialog.DialogResult);
                Assert.NotNull(message.Value);
            }

            // Cancelling the BC dialog must leave the trace's BC text at its starting 0.462.
            TraceForm trace = Ui.Trace();
            Ui.WhenModal(dialog => ((Form)dialog).CancelButton.PerformClick());
            Ui.Click(trace, "buttonCalcBC1_Click");
            Assert.Equal("0.462", Ui.Get<TextBox>(trace, "textBoxBC").Text);
            trace.Dispose();
        }
    }
}
