using System;
namespace BallisticCalculator
{
    public partial class CompareForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.compareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imperialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mOAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.milDotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.milToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aMilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.velocityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.energyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.holdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windageAdjustmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optimalGameWeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.removeFirstItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSecondItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeThirdItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFourthItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chartControl = new BallisticCalculator.ChartControl();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.compareToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1068, 26);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // compareToolStripMenuItem
            // 
            this.compareToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imperialToolStripMenuItem,
            this.metricToolStripMenuItem,
            this.toolStripSeparator3,
            this.mOAToolStripMenuItem,
            this.milDotToolStripMenuItem,
            this.milToolStripMenuItem,
            this.aMilToolStripMenuItem,
            this.toolStripSeparator4,
            this.velocityToolStripMenuItem,
            this.energyToolStripMenuItem,
            this.pathToolStripMenuItem,
            this.holdToolStripMenuItem,
            this.windageToolStripMenuItem,
            this.windageAdjustmentToolStripMenuItem,
            this.optimalGameWeightToolStripMenuItem,
            this.toolStripSeparator1,
            this.removeFirstItemToolStripMenuItem,
            this.removeSecondItemToolStripMenuItem,
            this.removeThirdItemToolStripMenuItem,
            this.removeFourthItemToolStripMenuItem,
            this.toolStripSeparator2,
            this.zoomAllToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.saveImageToolStripMenuItem});
            this.compareToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.compareToolStripMenuItem.MergeIndex = 1;
            this.compareToolStripMenuItem.Name = "compareToolStripMenuItem";
            this.compareToolStripMenuItem.Size = new System.Drawing.Size(79, 22);
            this.compareToolStripMenuItem.Text = "Compare";
            this.compareToolStripMenuItem.DropDownOpening += new System.EventHandler(this.compareToolStripMenuItem_DropDownOpening);
            // 
            // imperialToolStripMenuItem
            // 
            this.imperialToolStripMenuItem.Name = "imperialToolStripMenuItem";
            this.imperialToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.imperialToolStripMenuItem.Text = "Imperial";
            this.imperialToolStripMenuItem.Click += new System.EventHandler(this.imperialToolStripMenuItem_Click);
            // 
            // metricToolStripMenuItem
            // 
            this.metricToolStripMenuItem.Name = "metricToolStripMenuItem";
            this.metricToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.metricToolStripMenuItem.Text = "Metric";
            this.metricToolStripMenuItem.Click += new System.EventHandler(this.metricToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(216, 6);
            // 
            // mOAToolStripMenuItem
            // 
            this.mOAToolStripMenuItem.Name = "mOAToolStripMenuItem";
            this.mOAToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.mOAToolStripMenuItem.Text = "MOA";
            this.mOAToolStripMenuItem.Click += new System.EventHandler(this.mOAToolStripMenuItem_Click);
            // 
            // milDotToolStripMenuItem
            // 
            this.milDotToolStripMenuItem.Name = "milDotToolStripMenuItem";
            this.milDotToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.milDotToolStripMenuItem.Text = "MilDot";
            this.milDotToolStripMenuItem.Click += new System.EventHandler(this.milDotToolStripMenuItem_Click);
            // 
            // milToolStripMenuItem
            // 
            this.milToolStripMenuItem.Name = "milToolStripMenuItem";
            this.milToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.milToolStripMenuItem.Text = "Mil";
            this.milToolStripMenuItem.Click += new System.EventHandler(this.milToolStripMenuItem_Click);
            // 
            // aMilToolStripMenuItem
            // 
            this.aMilToolStripMenuItem.Name = "aMilToolStripMenuItem";
            this.aMilToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.aMilToolStripMenuItem.Text = "AMil";
            this.aMilToolStripMenuItem.Click += new System.EventHandler(this.aMilToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(216, 6);
            // 
            // velocityToolStripMenuItem
            // 
            this.velocityToolStripMenuItem.Name = "velocityToolStripMenuItem";
            this.velocityToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.velocityToolStripMenuItem.Text = "Velocity";
            this.velocityToolStripMenuItem.Click += new System.EventHandler(this.velocityToolStripMenuItem_Click);
            // 
            // energyToolStripMenuItem
            // 
            this.energyToolStripMenuItem.Name = "energyToolStripMenuItem";
            this.energyToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.energyToolStripMenuItem.Text = "Energy";
            this.energyToolStripMenuItem.Click += new System.EventHandler(this.energyToolStripMenuItem_Click);
            // 
            // pathToolStripMenuItem
            // 
            this.pathToolStripMenuItem.Name = "pathToolStripMenuItem";
            this.pathToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.pathToolStripMenuItem.Text = "Path";
            this.pathToolStripMenuItem.Click += new System.EventHandler(this.pathToolStripMenuItem_Click);
            // 
            // holdToolStripMenuItem
            // 
            this.holdToolStripMenuItem.Name = "holdToolStripMenuItem";
            this.holdToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.holdToolStripMenuItem.Text = "Hold";
            this.holdToolStripMenuItem.Click += new System.EventHandler(this.holdToolStripMenuItem_Click);
            // 
            // windageToolStripMenuItem
            // 
            this.windageToolStripMenuItem.Name = "windageToolStripMenuItem";
            this.windageToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.windageToolStripMenuItem.Text = "Windage";
            this.windageToolStripMenuItem.Click += new System.EventHandler(this.windageToolStripMenuItem_Click);
            // 
            // windageAdjustmentToolStripMenuItem
            // 
            this.windageAdjustmentToolStripMenuItem.Name = "windageAdjustmentToolStripMenuItem";
            this.windageAdjustmentToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.windageAdjustmentToolStripMenuItem.Text = "Windage Adjustment";
            this.windageAdjustmentToolStripMenuItem.Click += new System.EventHandler(this.windageAdjustmentToolStripMenuItem_Click);
            // 
            // optimalGameWeightToolStripMenuItem
            // 
            this.optimalGameWeightToolStripMenuItem.Name = "optimalGameWeightToolStripMenuItem";
            this.optimalGameWeightToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.optimalGameWeightToolStripMenuItem.Text = "Optimal Game Weight";
            this.optimalGameWeightToolStripMenuItem.Click += new System.EventHandler(this.optimalGameWeightToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(216, 6);
            // 
            // removeFirstItemToolStripMenuItem
            // 
            this.removeFirstItemToolStripMenuItem.Name = "removeFirstItemToolStripMenuItem";
            this.removeFirstItemToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.removeFirstItemToolStripMenuItem.Text = "Remove First Item";
            this.removeFirstItemToolStripMenuItem.Click += new System.EventHandler(this.removeFirstItemToolStripMenuItem_Click);
            // 
            // removeSecondItemToolStripMenuItem
            // 
            this.removeSecondItemToolStripMenuItem.Name = "removeSecondItemToolStripMenuItem";
            this.removeSecondItemToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.removeSecondItemToolStripMenuItem.Text = "Remove Second Item";
            this.removeSecondItemToolStripMenuItem.Click += new System.EventHandler(this.removeSecondItemToolStripMenuItem_Click);
            // 
            // removeThirdItemToolStripMenuItem
            // 
            this.removeThirdItemToolStripMenuItem.Name = "removeThirdItemToolStripMenuItem";
            this.removeThirdItemToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.removeThirdItemToolStripMenuItem.Text = "Remove Third Item";
            this.removeThirdItemToolStripMenuItem.Click += new System.EventHandler(this.removeThirdItemToolStripMenuItem_Click);
            // 
            // removeFourthItemToolStripMenuItem
            // 
            this.removeFourthItemToolStripMenuItem.Name = "removeFourthItemToolStripMenuItem";
            this.removeFourthItemToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.removeFourthItemToolStripMenuItem.Text = "Remove Fourth Item";
            this.removeFourthItemToolStripMenuItem.Click += new System.EventHandler(this.removeFourthItemToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(216, 6);
            // 
            // zoomAllToolStripMenuItem
            // 
            this.zoomAllToolStripMenuItem.Name = "zoomAllToolStripMenuItem";
            this.zoomAllToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.zoomAllToolStripMenuItem.Text = "Zoom All";
            this.zoomAllToolStripMenuItem.Click += new System.EventHandler(this.zoomAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // saveImageToolStripMenuItem
            // 
            this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
            this.saveImageToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.saveImageToolStripMenuItem.Text = "Save Image";
            this.saveImageToolStripMenuItem.Click += new System.EventHandler(this.saveImageToolStripMenuItem_Click);
            // 
            // chartControl
            // 
            this.chartControl.AngleUnit = MathEx.ExternalBallistic.Units.Angle.Unit.MOA;
            this.chartControl.Display = BallisticCalculator.ChartControl.DisplayInfo.Path;
            this.chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl.Imperial = true;
            this.chartControl.Location = new System.Drawing.Point(0, 0);
            this.chartControl.Name = "chartControl";
            this.chartControl.Size = new System.Drawing.Size(1068, 518);
            this.chartControl.TabIndex = 0;
            // 
            // CompareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1068, 518);
            this.Controls.Add(this.chartControl);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CompareForm";
            this.Text = "Compare";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CompareForm_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        // Method to add data to the graph
        public  void setData(int id,string name, MathEx.ExternalBallistic.BallisticInfoCollection coll)
        {
            chartControl.SetData(id, name, coll); 
        }

        private ChartControl chartControl;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem compareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imperialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem metricToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem removeFirstItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeSecondItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeThirdItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFourthItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem zoomAllToolStripMenuItem;

        private void compareToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            this.imperialToolStripMenuItem.Checked = this.chartControl.Imperial;
            this.imperialToolStripMenuItem.Enabled = !this.chartControl.Imperial;
            this.metricToolStripMenuItem.Checked = !this.chartControl.Imperial;
            this.metricToolStripMenuItem.Enabled = this.chartControl.Imperial;
            this.removeFirstItemToolStripMenuItem.Enabled = this.chartControl.hasData(0);
            this.removeSecondItemToolStripMenuItem.Enabled = this.chartControl.hasData(1);
            this.removeThirdItemToolStripMenuItem.Enabled = this.chartControl.hasData(2);
            this.removeFourthItemToolStripMenuItem.Enabled = this.chartControl.hasData(3);
            this.mOAToolStripMenuItem.Checked = this.chartControl.AngleUnit == MathEx.ExternalBallistic.Units.Angle.Unit.MOA;
            this.milDotToolStripMenuItem.Checked = this.chartControl.AngleUnit == MathEx.ExternalBallistic.Units.Angle.Unit.MilDot;
            this.milToolStripMenuItem.Checked = this.chartControl.AngleUnit == MathEx.ExternalBallistic.Units.Angle.Unit.Mil;
            this.aMilToolStripMenuItem.Checked = this.chartControl.AngleUnit == MathEx.ExternalBallistic.Units.Angle.Unit.AMil;
            this.mOAToolStripMenuItem.Enabled = this.chartControl.AngleUnit != MathEx.ExternalBallistic.Units.Angle.Unit.MOA;
            this.milDotToolStripMenuItem.Enabled = this.chartControl.AngleUnit != MathEx.ExternalBallistic.Units.Angle.Unit.MilDot;
            this.milToolStripMenuItem.Enabled = this.chartControl.AngleUnit != MathEx.ExternalBallistic.Units.Angle.Unit.Mil;
            this.aMilToolStripMenuItem.Enabled = this.chartControl.AngleUnit != MathEx.ExternalBallistic.Units.Angle.Unit.AMil;
            this.velocityToolStripMenuItem.Enabled = this.chartControl.Display != ChartControl.DisplayInfo.Velocity;
            this.energyToolStripMenuItem.Enabled = this.chartControl.Display != ChartControl.DisplayInfo.Energy;
            this.pathToolStripMenuItem.Enabled = this.chartControl.Display != ChartControl.DisplayInfo.Path;
            this.holdToolStripMenuItem.Enabled = this.chartControl.Display != ChartControl.DisplayInfo.Hold;
            this.windageToolStripMenuItem.Enabled = this.chartControl.Display != ChartControl.DisplayInfo.Windage;
            this.windageAdjustmentToolStripMenuItem.Enabled = this.chartControl.Display != ChartControl.DisplayInfo.WindageAdj;
            this.optimalGameWeightToolStripMenuItem.Enabled = this.chartControl.Display != ChartControl.DisplayInfo.OptimalGameWeight;
            this.velocityToolStripMenuItem.Checked = this.chartControl.Display == ChartControl.DisplayInfo.Velocity;
            this.energyToolStripMenuItem.Checked = this.chartControl.Display == ChartControl.DisplayInfo.Energy;
            this.pathToolStripMenuItem.Checked = this.chartControl.Display == ChartControl.DisplayInfo.Path;
            this.holdToolStripMenuItem.Checked = this.chartControl.Display == ChartControl.DisplayInfo.Hold;
            this.windageToolStripMenuItem.Checked = this.chartControl.Display == ChartControl.DisplayInfo.Windage;
            this.windageAdjustmentToolStripMenuItem.Checked = this.chartControl.Display == ChartControl.DisplayInfo.WindageAdj;
            this.optimalGameWeightToolStripMenuItem.Checked = this.chartControl.Display == ChartControl.DisplayInfo.OptimalGameWeight;
        }

        private void imperialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.Imperial= true;
        }

        private void metricToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.Imperial=false;
        }

        private void removeFirstItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.SetData(0, "", null);
        }

        private void removeSecondItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.SetData(1, "", null);
        }

        private void removeThirdItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.SetData(2, "", null);
        }

        private void removeFourthItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.SetData(3, "", null);
        }

        private void CompareForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Program.MainForm.CompareClosed();
        }

        private void zoomAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.ZoomAll();
        }


        #region Private implementation

        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem velocityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem energyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pathToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem holdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windageAdjustmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optimalGameWeightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mOAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem milDotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem milToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aMilToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;


        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.CopyPicture();
        }

        private void saveImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.SavePicture();
        }

        private void mOAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.AngleUnit = MathEx.ExternalBallistic.Units.Angle.Unit.MOA;
        }

        private void milDotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.AngleUnit = MathEx.ExternalBallistic.Units.Angle.Unit.MilDot;
        }

        private void milToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.AngleUnit = MathEx.ExternalBallistic.Units.Angle.Unit.Mil;
        }

        private void aMilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.AngleUnit = MathEx.ExternalBallistic.Units.Angle.Unit.AMil;
        }

        private void velocityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.Display = ChartControl.DisplayInfo.Velocity;
        }

        private void energyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.Display = ChartControl.DisplayInfo.Energy;
        }

        private void pathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.Display = ChartControl.DisplayInfo.Path;
        }

        private void holdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.Display = ChartControl.DisplayInfo.Hold;
        }

        private void windageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.Display = ChartControl.DisplayInfo.Windage;
        }

        private void windageAdjustmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.Display = ChartControl.DisplayInfo.WindageAdj;
        }

        private void optimalGameWeightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.chartControl.Display = ChartControl.DisplayInfo.OptimalGameWeight;
        }

        #endregion

    }
}
