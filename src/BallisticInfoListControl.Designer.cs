namespace BallisticCalculator
{
    partial class BallisticInfoListControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewData = new System.Windows.Forms.ListView();
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.imperialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglesMOAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglesMDotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglesMilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglesAMilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewData
            // 
            this.listViewData.ContextMenuStrip = this.contextMenuStrip;
            this.listViewData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            this.listViewData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewData.FullRowSelect = true;
            this.listViewData.GridLines = true;
            this.listViewData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewData.HideSelection = false;
            this.listViewData.Location = new System.Drawing.Point(0, 0);
            this.listViewData.Name = "listViewData";
            this.listViewData.ShowGroups = false;
            this.listViewData.ShowItemToolTips = true;
            this.listViewData.Size = new System.Drawing.Size(1016, 386);
            this.listViewData.TabIndex = 0;
            this.listViewData.UseCompatibleStateImageBehavior = false;
            this.listViewData.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Width = 0;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Range";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader11.Width = 100;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Velocity";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader12.Width = 100;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Energy";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader13.Width = 100;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Path";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader14.Width = 100;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Hold";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader15.Width = 100;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Widage";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader17.Width = 100;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Windage Adj.";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader18.Width = 100;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "OGW";
            this.columnHeader19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader19.Width = 100;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Flight Time";
            this.columnHeader20.Width = 100;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imperialToolStripMenuItem,
            this.metricToolStripMenuItem,
            this.anglesMOAToolStripMenuItem,
            this.anglesMDotToolStripMenuItem,
            this.anglesMilToolStripMenuItem,
            this.anglesAMilToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // imperialToolStripMenuItem
            // 
            this.imperialToolStripMenuItem.Name = "imperialToolStripMenuItem";
            this.imperialToolStripMenuItem.Text = "Imperial";
            this.imperialToolStripMenuItem.Click += new System.EventHandler(this.imperialToolStripMenuItem_Click);
            // 
            // metricToolStripMenuItem
            // 
            this.metricToolStripMenuItem.Name = "metricToolStripMenuItem";
            this.metricToolStripMenuItem.Text = "Metric";
            this.metricToolStripMenuItem.Click += new System.EventHandler(this.metricToolStripMenuItem_Click);
            // 
            // anglesMOAToolStripMenuItem
            // 
            this.anglesMOAToolStripMenuItem.Name = "anglesMOAToolStripMenuItem";
            this.anglesMOAToolStripMenuItem.Text = "MOA";
            this.anglesMOAToolStripMenuItem.Click += new System.EventHandler(this.anglesMOAToolStripMenuItem_Click);
            // 
            // anglesMDotToolStripMenuItem
            // 
            this.anglesMDotToolStripMenuItem.Name = "anglesMDotToolStripMenuItem";
            this.anglesMDotToolStripMenuItem.Text = "MilDot";
            this.anglesMDotToolStripMenuItem.Click += new System.EventHandler(this.anglesMDotToolStripMenuItem_Click);
            // 
            // anglesMilToolStripMenuItem
            // 
            this.anglesMilToolStripMenuItem.Name = "anglesMilToolStripMenuItem";
            this.anglesMilToolStripMenuItem.Text = "Mil";
            this.anglesMilToolStripMenuItem.Click += new System.EventHandler(this.anglesMilToolStripMenuItem_Click);
            // 
            // anglesAMilToolStripMenuItem
            // 
            this.anglesAMilToolStripMenuItem.Name = "anglesAMilToolStripMenuItem";
            this.anglesAMilToolStripMenuItem.Text = "AMil";
            this.anglesAMilToolStripMenuItem.Click += new System.EventHandler(this.anglesAMilToolStripMenuItem_Click);
            // 
            // BallisticInfoListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewData);
            this.Name = "BallisticInfoListControl";
            this.Size = new System.Drawing.Size(1016, 386);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewData;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem imperialToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem metricToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anglesMOAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anglesMDotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anglesMilToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anglesAMilToolStripMenuItem;
    }
}
