using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MathEx.ExternalBallistic.Units;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BallisticCalculator.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: private controls and handlers are reached
    /// by name, and a modal window is answered from a timer that ticks inside its message loop.
    /// </summary>
    internal static class Ui
    {
        internal static T Get<T>(object owner, string name)
        {
            return (T)Field(owner.GetType(), name).GetValue(owner);
        }

        private static FieldInfo Field(Type type, string name)
        {
            FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            return field ?? Field(type.BaseType, name);
        }

        internal static void Set(object owner, string name, object value)
        {
            Field(owner.GetType(), name).SetValue(owner, value);
        }

        /// <summary>
        /// Runs a private event handler as a click would.
        /// </summary>
        internal static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Hands the next modal window that opens to answer.
        /// </summary>
        internal static void WhenModal(Action<Form> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    if (form.Modal && form.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        answer(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next file dialog with the path, as if typed and confirmed.
        /// </summary>
        internal static void WhenFileDialog(string path)
        {
            WhenModal(form =>
            {
                foreach (Control control in form.Controls)
                {
                    ComboBox box = control as ComboBox;
                    if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        box.Text = path;
                    }
                }
                ((Button)form.AcceptButton).PerformClick();
            });
        }

        /// <summary>
        /// Closes the next message box and returns a holder of its message.
        /// </summary>
        internal static StrongBox<string> WhenMessage()
        {
            StrongBox<string> message = new StrongBox<string>();
            WhenModal(form =>
            {
                message.Value = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                form.Close();
            });
            return message;
        }

        /// <summary>
        /// A shown trace, new in the unit system, with the 168 gr .308 load of the library tests.
        /// </summary>
        internal static TraceForm Trace(bool imperial = true)
        {
            TraceForm trace = new TraceForm();
            trace.Initialize(imperial);
            trace.Show();
            Get<TextBox>(trace, "textBoxBC").Text = "0.462";
            Get<CustomWeightControl>(trace, "weightBullet").Value = new Weight(168, Weight.Unit.Grain);
            Get<CustomVelocityControl>(trace, "velocityBullet").Value = new Velocity(2650, Velocity.Unit.FeetPerSecond);
            return trace;
        }

        /// <summary>
        /// Picks the unit in a value control's drop-down as the user would.
        /// </summary>
        internal static void PickUnit(CustomControlValue control, string unit)
        {
            Get<ComboBox>(control, "comboBoxUnit").SelectedItem = unit;
        }
    }
}
