using System;
using System.Windows.Forms;
using MathEx.ExternalBallistic;
using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    /// <summary>
    /// Finds the BC for which the library's trajectory, in the standard atmosphere, slows from
    /// the first measured velocity to the second over the distance between the two
    /// measurements. Closes with DialogResult.Yes and the BC in BC.
    /// </summary>
    public class BCCalcVelocity : System.Windows.Forms.Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox comboBoxDragTable;
        private CustomVelocityControl velocityFirst;
        private CustomDistanceControl distanceFirst;
        private CustomVelocityControl velocitySecond;
        private CustomDistanceControl distanceSecond;
        private Button buttonOK;
        private Button buttonCancel;

        private double mBC;

        public BCCalcVelocity()
        {
            InitializeComponent();
            comboBoxDragTable.SelectedIndex = 0;
            velocityFirst.Value = new Velocity(0, Velocity.Unit.FeetPerSecond);
            velocitySecond.Value = new Velocity(0, Velocity.Unit.FeetPerSecond);
            distanceSecond.Value = new Distance(100, Distance.Unit.Yard);
        }

        public double BC
        {
            get { return mBC; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double first = velocityFirst.Value.Get(Velocity.Unit.FeetPerSecond);
            double second = velocitySecond.Value.Get(Velocity.Unit.FeetPerSecond);
            double span = distanceSecond.Value.Get(Distance.Unit.Feet) - distanceFirst.Value.Get(Distance.Unit.Feet);
            if (second <= 0 || second >= first || span <= 0)
            {
                MessageBox.Show("The second velocity must be positive and below the first, and measured farther away");
                return;
            }
            DragTable table = DragTableFactory.NameToDragTable((string)comboBoxDragTable.SelectedItem);
            // The velocity left after the span grows with the BC, so the BC is bisected.
            double low = 0.001;
            double high = 5;
            for (int i = 0; i < 50; i++)
            {
                mBC = (low + high) / 2;
                if (VelocityAfter(table, mBC, velocityFirst.Value, new Distance(span, Distance.Unit.Feet)) < second)
                {
                    low = mBC;
                }
                else
                {
                    high = mBC;
                }
            }
            DialogResult = DialogResult.Yes;
        }

        private static double VelocityAfter(DragTable table, double bc, Velocity velocity, Distance span)
        {
            AmmoInfo ammo = new AmmoInfo(table, bc, velocity, new Weight(1, Weight.Unit.Grain));
            ShotInfo shot = new ShotInfo("", ammo, new ZeroInfo(ammo, new Distance(0, Distance.Unit.Inch), span), new AtmosphereInfo(),
                new WindInfo(new Angle(0, Angle.Unit.Degree), new Velocity(0, Velocity.Unit.FeetPerSecond)), new Angle(0, Angle.Unit.Degree), null);
            shot.MaxDistance = span;
            shot.Step = span;
            BallisticInfoCollection rows = ShotInfoController.Calculation.calculateShot(shot);
            return rows[rows.Count - 1].BulletVelocity.Get(Velocity.Unit.FeetPerSecond);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxDragTable = new System.Windows.Forms.ComboBox();
            this.velocityFirst = new BallisticCalculator.CustomVelocityControl();
            this.distanceFirst = new BallisticCalculator.CustomDistanceControl();
            this.velocitySecond = new BallisticCalculator.CustomVelocityControl();
            this.distanceSecond = new BallisticCalculator.CustomDistanceControl();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Drag Table";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Text = "First Velocity";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(360, 45);
            this.label3.Text = "at";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 75);
            this.label4.Text = "Second Velocity";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(360, 75);
            this.label5.Text = "at";
            // 
            // comboBoxDragTable
            // 
            this.comboBoxDragTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDragTable.Items.AddRange(new object[] {
            "G1",
            "G2",
            "G5",
            "G6",
            "G7",
            "G8"});
            this.comboBoxDragTable.Location = new System.Drawing.Point(140, 12);
            this.comboBoxDragTable.Size = new System.Drawing.Size(68, 24);
            this.comboBoxDragTable.TabIndex = 0;
            // 
            // velocityFirst
            // 
            this.velocityFirst.Location = new System.Drawing.Point(140, 42);
            this.velocityFirst.TabIndex = 1;
            // 
            // distanceFirst
            // 
            this.distanceFirst.Location = new System.Drawing.Point(390, 42);
            this.distanceFirst.TabIndex = 2;
            // 
            // velocitySecond
            // 
            this.velocitySecond.Location = new System.Drawing.Point(140, 72);
            this.velocitySecond.TabIndex = 3;
            // 
            // distanceSecond
            // 
            this.distanceSecond.Location = new System.Drawing.Point(390, 72);
            this.distanceSecond.TabIndex = 4;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(390, 110);
            this.buttonOK.Size = new System.Drawing.Size(100, 26);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(500, 110);
            this.buttonCancel.Size = new System.Drawing.Size(100, 26);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            // 
            // BCCalcVelocity
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(614, 150);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label1, this.label2, this.label3, this.label4, this.label5, this.comboBoxDragTable,
            this.velocityFirst, this.distanceFirst, this.velocitySecond, this.distanceSecond,
            this.buttonOK, this.buttonCancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BC From Velocity";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
