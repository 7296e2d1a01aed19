using System;
using System.Globalization;
using System.Windows.Forms;
using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    /// <summary>
    /// Estimates a BC from the bullet: weight in pounds over the squared diameter in inches,
    /// divided by the form factor. Closes with DialogResult.Yes and the BC in BC.
    /// </summary>
    public class BCCalcBullet : System.Windows.Forms.Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private CustomWeightControl weightBullet;
        private CustomDistanceControl distanceDiameter;
        private TextBox textBoxFormFactor;
        private Button buttonOK;
        private Button buttonCancel;

        private double mBC;

        public BCCalcBullet()
        {
            InitializeComponent();
            weightBullet.Value = new Weight(0, Weight.Unit.Grain);
            distanceDiameter.Value = new Distance(0, Distance.Unit.Inch);
        }

        public double BC
        {
            get { return mBC; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double formFactor;
            double.TryParse(textBoxFormFactor.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out formFactor);
            double diameter = distanceDiameter.Value.Get(Distance.Unit.Inch);
            double weight = weightBullet.Value.Get(Weight.Unit.Pounds);
            double bc = weight / (diameter * diameter) / formFactor;
            if (!(weight > 0 && diameter > 0 && formFactor > 0) || double.IsInfinity(bc))
            {
                MessageBox.Show("The weight, the diameter and the form factor must be positive numbers");
                return;
            }
            mBC = bc;
            DialogResult = DialogResult.Yes;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.weightBullet = new BallisticCalculator.CustomWeightControl();
            this.distanceDiameter = new BallisticCalculator.CustomDistanceControl();
            this.textBoxFormFactor = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Bullet Weight";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Text = "Bullet Diameter";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Text = "Form Factor";
            // 
            // weightBullet
            // 
            this.weightBullet.Location = new System.Drawing.Point(140, 12);
            this.weightBullet.TabIndex = 0;
            // 
            // distanceDiameter
            // 
            this.distanceDiameter.Location = new System.Drawing.Point(140, 42);
            this.distanceDiameter.TabIndex = 1;
            // 
            // textBoxFormFactor
            // 
            this.textBoxFormFactor.Location = new System.Drawing.Point(140, 72);
            this.textBoxFormFactor.Size = new System.Drawing.Size(138, 22);
            this.textBoxFormFactor.TabIndex = 2;
            this.textBoxFormFactor.Text = "1.0";
            this.textBoxFormFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(140, 110);
            this.buttonOK.Size = new System.Drawing.Size(100, 26);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(250, 110);
            this.buttonCancel.Size = new System.Drawing.Size(100, 26);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // BCCalcBullet
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(364, 150);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label1, this.label2, this.label3, this.weightBullet, this.distanceDiameter,
            this.textBoxFormFactor, this.buttonOK, this.buttonCancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BC From Bullet Params";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
