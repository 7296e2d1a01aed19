/*
 * Collects ammunition, zero, spin drift, atmosphere and range inputs on the upper tabs, runs a
 * trajectory calculation, and shows the result as a table, a chart and a reticle view on the lower
 * tabs. The constructor fills the preset combo boxes and registers the input controls with a
 * FormState under string keys. Save and SaveAs gather values through that object, and
 * Initialize(string) restores them; Initialize(bool) fills defaults for a new trace instead. The
 * Calculate command turns the inputs into AmmoInfo, ZeroInfo, AtmosphereInfo, WindInfo and an
 * optional DriftInfo, builds a ShotInfo, and hands the result to all three display controls.
 * mFileName decides whether the caption follows the ammo name and whether Save asks for a path.
 */
#region Using directives

using System;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using MathEx.ExternalBallistic;
using MathEx.ExternalBallistic.Units;

#endregion

namespace BallisticCalculator
{
  /// <summary>
  /// After construction, one of the two Initialize overloads sets the starting values: defaults in
  /// the chosen unit system for a new trace, or the contents of a saved trace file.
  /// </summary>
  public class TraceForm : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.TabControl tabControlParameters;
    private System.Windows.Forms.TabPage tabPageAmmo;
    private System.Windows.Forms.ComboBox comboBoxCaliber;
    private System.Windows.Forms.TextBox textBoxSource;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxName;
    private System.Windows.Forms.TabPage tabPageZero;
    private System.Windows.Forms.TabControl tabControlResult;
    private System.Windows.Forms.TabPage tabPageTable;
    private System.Windows.Forms.TabPage tabPageChart;
    private CustomWeightControl weightBullet;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label5;
    private CustomVelocityControl velocityBullet;
    private System.Windows.Forms.ComboBox comboBoxBulletType;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.ComboBox comboBoxDragTable;
    private System.Windows.Forms.TextBox textBoxBC;
    private System.Windows.Forms.Label label6;
    private CustomDistanceControl dstanceBarrelLength;
    private System.Windows.Forms.TabPage tabPageAtmo;
    /// <summary>
    /// While checked, the zero is computed with the main ammo, and the separate zero BC, drag table
    /// and velocity inputs are disabled by HandleZeroAmmoCheckBox.
    /// </summary>
    private System.Windows.Forms.CheckBox checkBoxSameAmmo;
    private System.Windows.Forms.Label labelZeroBC;
    private System.Windows.Forms.ComboBox comboBoxZeroDragTable;
    private System.Windows.Forms.TextBox textBoxZeroBC;
    private System.Windows.Forms.Label labelZeroVelocity;
    private CustomVelocityControl velocityZeroVelocity;
    private System.Windows.Forms.Label label8;
    private CustomDistanceControl distanceZeroDistance;
    private CustomDistanceControl distanceSightHeight;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Button buttonSaveAmmo;
    private System.Windows.Forms.Button buttonLoadAmmo;
    private System.Windows.Forms.Button buttonLoadZeroAmmo;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label17;
    private CustomAngleControl angleWind;
    private CustomVelocityControl velocityWind;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Button buttonResetAtmo;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.TextBox textBoxHumidity;
    private CustomTemperatureControl temperatureAtmo;
    private CustomPressureControl pressureAtmo;
    private CustomDistanceControl distanceAltAtmo;
    private System.Windows.Forms.TabPage tabPageParams;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private CustomAngleControl angleShot;
    private CustomDistanceControl distanceStep;
    private CustomDistanceControl distanceMax;
    private BallisticInfoListControl ballisticInfoListControl;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem traceToolStripMenuItem;
    private ToolStripMenuItem tableToolStripMenuItem;
    private ToolStripMenuItem metricToolStripMenuItem;
    private ToolStripMenuItem imperialToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem mOAToolStripMenuItem;
    private ToolStripMenuItem milDotToolStripMenuItem;
    private ToolStripMenuItem milToolStripMenuItem;
    private ToolStripMenuItem aMilToolStripMenuItem;
    private ToolStripMenuItem calculateToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem copyToolStripMenuItem;
    private ToolStripMenuItem copyAllToolStripMenuItem;
    private ToolStripMenuItem saveCsvToolStripMenuItem;
    private ChartControl chartControl;
    private ToolStripMenuItem chartToolStripMenuItem;
    private ToolStripMenuItem zoomAllToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem copyToolStripMenuItem1;
    private ToolStripMenuItem saveImageToolStripMenuItem;
    private ToolStripMenuItem compareToolStripMenuItem;
    private ToolStripMenuItem addAsFirstToolStripMenuItem;
    private ToolStripMenuItem addAsSecondToolStripMenuItem;
    private ToolStripMenuItem addAsThirdToolStripMenuItem;
    private ToolStripMenuItem addAsFourthToolStripMenuItem;
    private TabPage tabPageReticle;
    private TextBox textBoxReticle;
    private Button buttonLoad;
    private ReticleControl reticleControl;
    private Label label22;
    private Label label21;
    private Label label20;
    private CustomDistanceControl distanceShot;
    private CheckBox checkBoxShowShot;
    private Label label19;
    private Button buttonCopyReticle;
    private Label label25;
    private Label label24;
    private Label label23;
    private System.Windows.Forms.ComboBox comboBoxSightHeight;
    private System.Windows.Forms.Button buttonCalcBC2;
    private System.Windows.Forms.Button buttonCalcBC1;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.TabPage tabPageSpinDrift;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.RadioButton radioButtonRH;
    private System.Windows.Forms.RadioButton radioButtonLH;
    private CustomDistanceControl distanceSpinRiflingTwist;
    private CustomDistanceControl distanceSpinBulletLength;
    private CustomDistanceControl distanceSpinBulletDiameter;
    private System.Windows.Forms.CheckBox checkBoxSpinDrift;
    private System.Windows.Forms.ComboBox comboBoxDriftPreset;
    private System.Windows.Forms.Label label30;
    private RadioButton radioButtonBDCNone;
    private RadioButton radioButtonBDCShortRange;
    private RadioButton radioButtonBDCLongRange;
    private Label labelBDC;
    private RadioButton radioButtonBDCDefault;
    private RadioButton radioButtonShotRange;
    private RadioButton radioButtonLongRange;
    private NumericUpDown numericUpDownTo;
    private NumericUpDown numericUpDownFrom;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem velocityToolStripMenuItem;
    private ToolStripMenuItem energyToolStripMenuItem;
    private ToolStripMenuItem pathToolStripMenuItem;
    private ToolStripMenuItem holdToolStripMenuItem;
    private ToolStripMenuItem windageToolStripMenuItem;
    private ToolStripMenuItem windageAdjustmentToolStripMenuItem;
    private ToolStripMenuItem optimalGameWeightToolStripMenuItem;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripSeparator toolStripSeparator8;
    private ToolStripSeparator toolStripSeparator7;
    
    /// <summary>
    /// Unit system chosen by Initialize(bool). SetDefaultAtmosphere reads it to pick units. The
    /// Metric and Imperial menu items do not change it; they only switch the display controls.
    /// </summary>
    private bool mImperial;
    /// <summary>
    /// Stays null until a trace is loaded by Initialize(string) or written by SaveAs. While it is
    /// null, Save falls through to SaveAs and the caption follows the ammo name.
    /// </summary>
    private string mFileName;

    /// <summary>
    /// The container components are released only on an explicit dispose (disposing true). The base
    /// call then disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, sets its units and defaults, wires the event handlers, and builds the
    /// layout. Layout is suspended while properties are set and resumed at the end, so the controls
    /// are not re-laid out after each change. BeginInit/EndInit on the numeric boxes defer range
    /// checks until Minimum, Maximum and Value are all set. The menu strip is hidden; its Trace
    /// item is marked for insertion at position 1 when the strip is merged into another menu.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraceForm));
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.traceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.calculateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.imperialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.metricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mOAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.milDotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.milToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aMilToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.tableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.copyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.saveCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.chartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.zoomAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.velocityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.energyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.holdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.windageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.windageAdjustmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.optimalGameWeightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.compareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addAsFirstToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addAsSecondToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addAsThirdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addAsFourthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.tabControlParameters = new System.Windows.Forms.TabControl();
      this.tabPageAmmo = new System.Windows.Forms.TabPage();
      this.label26 = new System.Windows.Forms.Label();
      this.buttonCalcBC2 = new System.Windows.Forms.Button();
      this.buttonCalcBC1 = new System.Windows.Forms.Button();
      this.buttonSaveAmmo = new System.Windows.Forms.Button();
      this.buttonLoadAmmo = new System.Windows.Forms.Button();
      this.label7 = new System.Windows.Forms.Label();
      this.comboBoxDragTable = new System.Windows.Forms.ComboBox();
      this.textBoxBC = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.dstanceBarrelLength = new BallisticCalculator.CustomDistanceControl();
      this.label5 = new System.Windows.Forms.Label();
      this.velocityBullet = new BallisticCalculator.CustomVelocityControl();
      this.comboBoxBulletType = new System.Windows.Forms.ComboBox();
      this.weightBullet = new BallisticCalculator.CustomWeightControl();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.comboBoxCaliber = new System.Windows.Forms.ComboBox();
      this.textBoxSource = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.tabPageZero = new System.Windows.Forms.TabPage();
      this.comboBoxSightHeight = new System.Windows.Forms.ComboBox();
      this.buttonLoadZeroAmmo = new System.Windows.Forms.Button();
      this.label9 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.checkBoxSameAmmo = new System.Windows.Forms.CheckBox();
      this.labelZeroBC = new System.Windows.Forms.Label();
      this.comboBoxZeroDragTable = new System.Windows.Forms.ComboBox();
      this.textBoxZeroBC = new System.Windows.Forms.TextBox();
      this.labelZeroVelocity = new System.Windows.Forms.Label();
      this.distanceZeroDistance = new BallisticCalculator.CustomDistanceControl();
      this.distanceSightHeight = new BallisticCalculator.CustomDistanceControl();
      this.velocityZeroVelocity = new BallisticCalculator.CustomVelocityControl();
      this.tabPageSpinDrift = new System.Windows.Forms.TabPage();
      this.comboBoxDriftPreset = new System.Windows.Forms.ComboBox();
      this.label30 = new System.Windows.Forms.Label();
      this.label29 = new System.Windows.Forms.Label();
      this.label28 = new System.Windows.Forms.Label();
      this.label27 = new System.Windows.Forms.Label();
      this.radioButtonRH = new System.Windows.Forms.RadioButton();
      this.radioButtonLH = new System.Windows.Forms.RadioButton();
      this.checkBoxSpinDrift = new System.Windows.Forms.CheckBox();
      this.distanceSpinRiflingTwist = new BallisticCalculator.CustomDistanceControl();
      this.distanceSpinBulletLength = new BallisticCalculator.CustomDistanceControl();
      this.distanceSpinBulletDiameter = new BallisticCalculator.CustomDistanceControl();
      this.tabPageAtmo = new System.Windows.Forms.TabPage();
      this.label22 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.buttonResetAtmo = new System.Windows.Forms.Button();
      this.label13 = new System.Windows.Forms.Label();
      this.textBoxHumidity = new System.Windows.Forms.TextBox();
      this.angleWind = new BallisticCalculator.CustomAngleControl();
      this.velocityWind = new BallisticCalculator.CustomVelocityControl();
      this.temperatureAtmo = new BallisticCalculator.CustomTemperatureControl();
      this.pressureAtmo = new BallisticCalculator.CustomPressureControl();
      this.distanceAltAtmo = new BallisticCalculator.CustomDistanceControl();
      this.tabPageParams = new System.Windows.Forms.TabPage();
      this.label12 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.angleShot = new BallisticCalculator.CustomAngleControl();
      this.distanceStep = new BallisticCalculator.CustomDistanceControl();
      this.distanceMax = new BallisticCalculator.CustomDistanceControl();
      this.tabControlResult = new System.Windows.Forms.TabControl();
      this.tabPageTable = new System.Windows.Forms.TabPage();
      this.ballisticInfoListControl = new BallisticCalculator.BallisticInfoListControl();
      this.tabPageChart = new System.Windows.Forms.TabPage();
      this.chartControl = new BallisticCalculator.ChartControl();
      this.tabPageReticle = new System.Windows.Forms.TabPage();
      this.numericUpDownTo = new System.Windows.Forms.NumericUpDown();
      this.numericUpDownFrom = new System.Windows.Forms.NumericUpDown();
      this.radioButtonBDCDefault = new System.Windows.Forms.RadioButton();
      this.radioButtonBDCNone = new System.Windows.Forms.RadioButton();
      this.radioButtonBDCShortRange = new System.Windows.Forms.RadioButton();
      this.radioButtonBDCLongRange = new System.Windows.Forms.RadioButton();
      this.labelBDC = new System.Windows.Forms.Label();
      this.label25 = new System.Windows.Forms.Label();
      this.label24 = new System.Windows.Forms.Label();
      this.label23 = new System.Windows.Forms.Label();
      this.buttonCopyReticle = new System.Windows.Forms.Button();
      this.checkBoxShowShot = new System.Windows.Forms.CheckBox();
      this.label19 = new System.Windows.Forms.Label();
      this.textBoxReticle = new System.Windows.Forms.TextBox();
      this.buttonLoad = new System.Windows.Forms.Button();
      this.distanceShot = new BallisticCalculator.CustomDistanceControl();
      this.reticleControl = new BallisticCalculator.ReticleControl();
      this.radioButtonShotRange = new System.Windows.Forms.RadioButton();
      this.radioButtonLongRange = new System.Windows.Forms.RadioButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.menuStrip1.SuspendLayout();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.tabControlParameters.SuspendLayout();
      this.tabPageAmmo.SuspendLayout();
      this.tabPageZero.SuspendLayout();
      this.tabPageSpinDrift.SuspendLayout();
      this.tabPageAtmo.SuspendLayout();
      this.tabPageParams.SuspendLayout();
      this.tabControlResult.SuspendLayout();
      this.tabPageTable.SuspendLayout();
      this.tabPageChart.SuspendLayout();
      this.tabPageReticle.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrom)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.reticleControl)).BeginInit();
      this.SuspendLayout();
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.traceToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(1162, 26);
      this.menuStrip1.TabIndex = 1;
      this.menuStrip1.Text = "menuStrip1";
      this.menuStrip1.Visible = false;
      this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
      // 
      // traceToolStripMenuItem
      // 
      this.traceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculateToolStripMenuItem,
            this.toolStripSeparator8,
            this.imperialToolStripMenuItem,
            this.metricToolStripMenuItem,
            this.toolStripSeparator1,
            this.mOAToolStripMenuItem,
            this.milDotToolStripMenuItem,
            this.milToolStripMenuItem,
            this.aMilToolStripMenuItem,
            this.toolStripSeparator7,
            this.tableToolStripMenuItem,
            this.chartToolStripMenuItem,
            this.compareToolStripMenuItem});
      this.traceToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
      this.traceToolStripMenuItem.MergeIndex = 1;
      this.traceToolStripMenuItem.Name = "traceToolStripMenuItem";
      this.traceToolStripMenuItem.Size = new System.Drawing.Size(58, 22);
      this.traceToolStripMenuItem.Text = "&Trace";
      this.traceToolStripMenuItem.DropDownOpening += new System.EventHandler(this.tableToolStripMenuItem_DropDownOpening);
      // 
      // calculateToolStripMenuItem
      // 
      this.calculateToolStripMenuItem.Name = "calculateToolStripMenuItem";
      this.calculateToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
      this.calculateToolStripMenuItem.Text = "&Calculate";
      this.calculateToolStripMenuItem.Click += new System.EventHandler(this.calculateToolStripMenuItem_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(132, 6);
      // 
      // imperialToolStripMenuItem
      // 
      this.imperialToolStripMenuItem.Name = "imperialToolStripMenuItem";
      this.imperialToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
      this.imperialToolStripMenuItem.Text = "Imperial";
      this.imperialToolStripMenuItem.Click += new System.EventHandler(this.imperialToolStripMenuItem_Click);
      // 
      // metricToolStripMenuItem
      // 
      this.metricToolStripMenuItem.Name = "metricToolStripMenuItem";
      this.metricToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
      this.metricToolStripMenuItem.Text = "Metric";
      this.metricToolStripMenuItem.Click += new System.EventHandler(this.metricToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(132, 6);
      // 
      // mOAToolStripMenuItem
      // 
      this.mOAToolStripMenuItem.Name = "mOAToolStripMenuItem";
      this.mOAToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
      this.mOAToolStripMenuItem.Text = "MOA";
      this.mOAToolStripMenuItem.Click += new System.EventHandler(this.mOAToolStripMenuItem_Click);
      // 
      // milDotToolStripMenuItem
      // 
      this.milDotToolStripMenuItem.Name = "milDotToolStripMenuItem";
      this.milDotToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
      this.milDotToolStripMenuItem.Text = "MilDot";
      this.milDotToolStripMenuItem.Click += new System.EventHandler(this.milDotToolStripMenuItem_Click);
      // 
      // milToolStripMenuItem
      // 
      this.milToolStripMenuItem.Name = "milToolStripMenuItem";
      this.milToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
      this.milToolStripMenuItem.Text = "Mil";
      this.milToolStripMenuItem.Click += new System.EventHandler(this.milToolStripMenuItem_Click);
      // 
      // aMilToolStripMenuItem
      // 
      this.aMilToolStripMenuItem.Name = "aMilToolStripMenuItem";
      this.aMilToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
      this.aMilToolStripMenuItem.Text = "AMil";
      this.aMilToolStripMenuItem.Click += new System.EventHandler(this.aMilToolStripMenuItem_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(132, 6);
      // 
      // tableToolStripMenuItem
      // 
      this.tableToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.copyAllToolStripMenuItem,
            this.saveCsvToolStripMenuItem});
      this.tableToolStripMenuItem.Name = "tableToolStripMenuItem";
      this.tableToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
      this.tableToolStripMenuItem.Text = "Table";
      this.tableToolStripMenuItem.DropDownOpening += new System.EventHandler(this.tableToolStripMenuItem_DropDownOpening);
      // 
      // copyToolStripMenuItem
      // 
      this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
      this.copyToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
      this.copyToolStripMenuItem.Text = "Copy";
      this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
      // 
      // copyAllToolStripMenuItem
      // 
      this.copyAllToolStripMenuItem.Name = "copyAllToolStripMenuItem";
      this.copyAllToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
      this.copyAllToolStripMenuItem.Text = "Copy All";
      this.copyAllToolStripMenuItem.Click += new System.EventHandler(this.copyAllToolStripMenuItem_Click);
      // 
      // saveCsvToolStripMenuItem
      // 
      this.saveCsvToolStripMenuItem.Name = "saveCsvToolStripMenuItem";
      this.saveCsvToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
      this.saveCsvToolStripMenuItem.Text = "Save Csv";
      this.saveCsvToolStripMenuItem.Click += new System.EventHandler(this.saveCsvToolStripMenuItem_Click);
      // 
      // chartToolStripMenuItem
      // 
      this.chartToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomAllToolStripMenuItem,
            this.toolStripSeparator3,
            this.copyToolStripMenuItem1,
            this.saveImageToolStripMenuItem,
            this.toolStripSeparator4,
            this.velocityToolStripMenuItem,
            this.energyToolStripMenuItem,
            this.pathToolStripMenuItem,
            this.holdToolStripMenuItem,
            this.windageToolStripMenuItem,
            this.windageAdjustmentToolStripMenuItem,
            this.optimalGameWeightToolStripMenuItem});
      this.chartToolStripMenuItem.Name = "chartToolStripMenuItem";
      this.chartToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
      this.chartToolStripMenuItem.Text = "Chart";
      // 
      // zoomAllToolStripMenuItem
      // 
      this.zoomAllToolStripMenuItem.Name = "zoomAllToolStripMenuItem";
      this.zoomAllToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
      this.zoomAllToolStripMenuItem.Text = "Zoom All";
      this.zoomAllToolStripMenuItem.Click += new System.EventHandler(this.zoomAllToolStripMenuItem_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(216, 6);
      // 
      // copyToolStripMenuItem1
      // 
      this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
      this.copyToolStripMenuItem1.Size = new System.Drawing.Size(219, 22);
      this.copyToolStripMenuItem1.Text = "Copy";
      this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
      // 
      // saveImageToolStripMenuItem
      // 
      this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
      this.saveImageToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
      this.saveImageToolStripMenuItem.Text = "Save Image";
      this.saveImageToolStripMenuItem.Click += new System.EventHandler(this.saveImageToolStripMenuItem_Click);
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
      // compareToolStripMenuItem
      // 
      this.compareToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAsFirstToolStripMenuItem,
            this.addAsSecondToolStripMenuItem,
            this.addAsThirdToolStripMenuItem,
            this.addAsFourthToolStripMenuItem});
      this.compareToolStripMenuItem.Name = "compareToolStripMenuItem";
      this.compareToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
      this.compareToolStripMenuItem.Text = "Compare";
      // 
      // addAsFirstToolStripMenuItem
      // 
      this.addAsFirstToolStripMenuItem.Name = "addAsFirstToolStripMenuItem";
      this.addAsFirstToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
      this.addAsFirstToolStripMenuItem.Text = "Add as First";
      this.addAsFirstToolStripMenuItem.Click += new System.EventHandler(this.addAsFirstToolStripMenuItem_Click);
      // 
      // addAsSecondToolStripMenuItem
      // 
      this.addAsSecondToolStripMenuItem.Name = "addAsSecondToolStripMenuItem";
      this.addAsSecondToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
      this.addAsSecondToolStripMenuItem.Text = "Add as Second";
      this.addAsSecondToolStripMenuItem.Click += new System.EventHandler(this.addAsSecondToolStripMenuItem_Click);
      // 
      // addAsThirdToolStripMenuItem
      // 
      this.addAsThirdToolStripMenuItem.Name = "addAsThirdToolStripMenuItem";
      this.addAsThirdToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
      this.addAsThirdToolStripMenuItem.Text = "Add as Third";
      this.addAsThirdToolStripMenuItem.Click += new System.EventHandler(this.addAsThirdToolStripMenuItem_Click);
      // 
      // addAsFourthToolStripMenuItem
      // 
      this.addAsFourthToolStripMenuItem.Name = "addAsFourthToolStripMenuItem";
      this.addAsFourthToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
      this.addAsFourthToolStripMenuItem.Text = "Add as Fourth";
      this.addAsFourthToolStripMenuItem.Click += new System.EventHandler(this.addAsFourthToolStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(134, 6);
      // 
      // splitContainer1
      // 
      this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.tabControlParameters);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.tabControlResult);
      this.splitContainer1.Size = new System.Drawing.Size(1188, 626);
      this.splitContainer1.SplitterDistance = 252;
      this.splitContainer1.TabIndex = 0;
      // 
      // tabControlParameters
      // 
      this.tabControlParameters.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
      this.tabControlParameters.Controls.Add(this.tabPageAmmo);
      this.tabControlParameters.Controls.Add(this.tabPageZero);
      this.tabControlParameters.Controls.Add(this.tabPageSpinDrift);
      this.tabControlParameters.Controls.Add(this.tabPageAtmo);
      this.tabControlParameters.Controls.Add(this.tabPageParams);
      this.tabControlParameters.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlParameters.Location = new System.Drawing.Point(0, 0);
      this.tabControlParameters.Name = "tabControlParameters";
      this.tabControlParameters.SelectedIndex = 0;
      this.tabControlParameters.Size = new System.Drawing.Size(1186, 250);
      this.tabControlParameters.TabIndex = 0;
      // 
      // tabPageAmmo
      // 
      this.tabPageAmmo.Controls.Add(this.label26);
      this.tabPageAmmo.Controls.Add(this.buttonCalcBC2);
      this.tabPageAmmo.Controls.Add(this.buttonCalcBC1);
      this.tabPageAmmo.Controls.Add(this.buttonSaveAmmo);
      this.tabPageAmmo.Controls.Add(this.buttonLoadAmmo);
      this.tabPageAmmo.Controls.Add(this.label7);
      this.tabPageAmmo.Controls.Add(this.comboBoxDragTable);
      this.tabPageAmmo.Controls.Add(this.textBoxBC);
      this.tabPageAmmo.Controls.Add(this.label6);
      this.tabPageAmmo.Controls.Add(this.dstanceBarrelLength);
      this.tabPageAmmo.Controls.Add(this.label5);
      this.tabPageAmmo.Controls.Add(this.velocityBullet);
      this.tabPageAmmo.Controls.Add(this.comboBoxBulletType);
      this.tabPageAmmo.Controls.Add(this.weightBullet);
      this.tabPageAmmo.Controls.Add(this.label4);
      this.tabPageAmmo.Controls.Add(this.label3);
      this.tabPageAmmo.Controls.Add(this.label2);
      this.tabPageAmmo.Controls.Add(this.comboBoxCaliber);
      this.tabPageAmmo.Controls.Add(this.textBoxSource);
      this.tabPageAmmo.Controls.Add(this.label1);
      this.tabPageAmmo.Controls.Add(this.textBoxName);
      this.tabPageAmmo.Location = new System.Drawing.Point(4, 28);
      this.tabPageAmmo.Name = "tabPageAmmo";
      this.tabPageAmmo.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageAmmo.Size = new System.Drawing.Size(1178, 218);
      this.tabPageAmmo.TabIndex = 0;
      this.tabPageAmmo.Text = "Ammo";
      this.tabPageAmmo.UseVisualStyleBackColor = true;
      // 
      // label26
      // 
      this.label26.AutoSize = true;
      this.label26.Location = new System.Drawing.Point(740, 125);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(348, 17);
      this.label26.TabIndex = 18;
      this.label26.Text = "Attention: Any BC calculation is extermely approximate";
      // 
      // buttonCalcBC2
      // 
      this.buttonCalcBC2.Location = new System.Drawing.Point(575, 122);
      this.buttonCalcBC2.Name = "buttonCalcBC2";
      this.buttonCalcBC2.Size = new System.Drawing.Size(147, 23);
      this.buttonCalcBC2.TabIndex = 10;
      this.buttonCalcBC2.Text = "From Bullet Params";
      this.buttonCalcBC2.UseVisualStyleBackColor = true;
      this.buttonCalcBC2.Click += new System.EventHandler(this.buttonCalcBC2_Click);
      // 
      // buttonCalcBC1
      // 
      this.buttonCalcBC1.Location = new System.Drawing.Point(413, 122);
      this.buttonCalcBC1.Name = "buttonCalcBC1";
      this.buttonCalcBC1.Size = new System.Drawing.Size(156, 23);
      this.buttonCalcBC1.TabIndex = 9;
      this.buttonCalcBC1.Text = "From Velocity";
      this.buttonCalcBC1.UseVisualStyleBackColor = true;
      this.buttonCalcBC1.Click += new System.EventHandler(this.buttonCalcBC1_Click);
      // 
      // buttonSaveAmmo
      // 
      this.buttonSaveAmmo.Location = new System.Drawing.Point(494, 6);
      this.buttonSaveAmmo.Name = "buttonSaveAmmo";
      this.buttonSaveAmmo.Size = new System.Drawing.Size(75, 23);
      this.buttonSaveAmmo.TabIndex = 2;
      this.buttonSaveAmmo.Text = "Save";
      this.buttonSaveAmmo.UseVisualStyleBackColor = true;
      this.buttonSaveAmmo.Click += new System.EventHandler(this.buttonSaveAmmo_Click);
      // 
      // buttonLoadAmmo
      // 
      this.buttonLoadAmmo.Location = new System.Drawing.Point(413, 6);
      this.buttonLoadAmmo.Name = "buttonLoadAmmo";
      this.buttonLoadAmmo.Size = new System.Drawing.Size(75, 23);
      this.buttonLoadAmmo.TabIndex = 1;
      this.buttonLoadAmmo.Text = "Load";
      this.buttonLoadAmmo.UseVisualStyleBackColor = true;
      this.buttonLoadAmmo.Click += new System.EventHandler(this.buttonLoadAmmo_Click);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(6, 125);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(26, 17);
      this.label7.TabIndex = 15;
      this.label7.Text = "BC";
      // 
      // comboBoxDragTable
      // 
      this.comboBoxDragTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxDragTable.FormattingEnabled = true;
      this.comboBoxDragTable.Items.AddRange(new object[] {
            "G1",
            "G2",
            "G5",
            "G6",
            "G7",
            "G8"});
      this.comboBoxDragTable.Location = new System.Drawing.Point(339, 120);
      this.comboBoxDragTable.Name = "comboBoxDragTable";
      this.comboBoxDragTable.Size = new System.Drawing.Size(68, 24);
      this.comboBoxDragTable.TabIndex = 8;
      // 
      // textBoxBC
      // 
      this.textBoxBC.Location = new System.Drawing.Point(123, 122);
      this.textBoxBC.Name = "textBoxBC";
      this.textBoxBC.Size = new System.Drawing.Size(210, 22);
      this.textBoxBC.TabIndex = 7;
      this.textBoxBC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(8, 182);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(94, 17);
      this.label6.TabIndex = 12;
      this.label6.Text = "Barrel Length";
      // 
      // dstanceBarrelLength
      // 
      this.dstanceBarrelLength.Location = new System.Drawing.Point(123, 179);
      this.dstanceBarrelLength.Name = "dstanceBarrelLength";
      this.dstanceBarrelLength.Size = new System.Drawing.Size(284, 22);
      this.dstanceBarrelLength.TabIndex = 12;
      this.dstanceBarrelLength.Unit = MathEx.ExternalBallistic.Units.Distance.Unit.Inch;
      this.dstanceBarrelLength.UnitName = "in";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(6, 153);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(101, 17);
      this.label5.TabIndex = 10;
      this.label5.Text = "MuzzleVelocity";
      // 
      // velocityBullet
      // 
      this.velocityBullet.Location = new System.Drawing.Point(123, 150);
      this.velocityBullet.Name = "velocityBullet";
      this.velocityBullet.Size = new System.Drawing.Size(284, 22);
      this.velocityBullet.TabIndex = 11;
      this.velocityBullet.Unit = MathEx.ExternalBallistic.Units.Velocity.Unit.FeetPerSecond;
      this.velocityBullet.UnitName = "ft/s";
      // 
      // comboBoxBulletType
      // 
      this.comboBoxBulletType.FormattingEnabled = true;
      this.comboBoxBulletType.Location = new System.Drawing.Point(339, 91);
      this.comboBoxBulletType.Name = "comboBoxBulletType";
      this.comboBoxBulletType.Size = new System.Drawing.Size(68, 24);
      this.comboBoxBulletType.TabIndex = 6;
      // 
      // weightBullet
      // 
      this.weightBullet.Location = new System.Drawing.Point(123, 93);
      this.weightBullet.Name = "weightBullet";
      this.weightBullet.Size = new System.Drawing.Size(210, 22);
      this.weightBullet.TabIndex = 5;
      this.weightBullet.Unit = MathEx.ExternalBallistic.Units.Weight.Unit.Grain;
      this.weightBullet.UnitName = "gr";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(6, 95);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(43, 17);
      this.label4.TabIndex = 6;
      this.label4.Text = "Bullet";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(6, 67);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(52, 17);
      this.label3.TabIndex = 5;
      this.label3.Text = "Caliber";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 38);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(53, 17);
      this.label2.TabIndex = 4;
      this.label2.Text = "Source";
      // 
      // comboBoxCaliber
      // 
      this.comboBoxCaliber.FormattingEnabled = true;
      this.comboBoxCaliber.Location = new System.Drawing.Point(123, 64);
      this.comboBoxCaliber.Name = "comboBoxCaliber";
      this.comboBoxCaliber.Size = new System.Drawing.Size(284, 24);
      this.comboBoxCaliber.TabIndex = 4;
      // 
      // textBoxSource
      // 
      this.textBoxSource.Location = new System.Drawing.Point(123, 35);
      this.textBoxSource.Name = "textBoxSource";
      this.textBoxSource.Size = new System.Drawing.Size(284, 22);
      this.textBoxSource.TabIndex = 3;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(45, 17);
      this.label1.TabIndex = 0;
      this.label1.Text = "Name";
      // 
      // textBoxName
      // 
      this.textBoxName.Location = new System.Drawing.Point(123, 6);
      this.textBoxName.Name = "textBoxName";
      this.textBoxName.Size = new System.Drawing.Size(284, 22);
      this.textBoxName.TabIndex = 0;
      this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
      // 
      // tabPageZero
      // 
      this.tabPageZero.Controls.Add(this.comboBoxSightHeight);
      this.tabPageZero.Controls.Add(this.buttonLoadZeroAmmo);
      this.tabPageZero.Controls.Add(this.label9);
      this.tabPageZero.Controls.Add(this.label8);
      this.tabPageZero.Controls.Add(this.checkBoxSameAmmo);
      this.tabPageZero.Controls.Add(this.labelZeroBC);
      this.tabPageZero.Controls.Add(this.comboBoxZeroDragTable);
      this.tabPageZero.Controls.Add(this.textBoxZeroBC);
      this.tabPageZero.Controls.Add(this.labelZeroVelocity);
      this.tabPageZero.Controls.Add(this.distanceZeroDistance);
      this.tabPageZero.Controls.Add(this.distanceSightHeight);
      this.tabPageZero.Controls.Add(this.velocityZeroVelocity);
      this.tabPageZero.Location = new System.Drawing.Point(4, 28);
      this.tabPageZero.Name = "tabPageZero";
      this.tabPageZero.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageZero.Size = new System.Drawing.Size(1152, 212);
      this.tabPageZero.TabIndex = 1;
      this.tabPageZero.Text = "Zero";
      this.tabPageZero.UseVisualStyleBackColor = true;
      // 
      // comboBoxSightHeight
      // 
      this.comboBoxSightHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxSightHeight.FormattingEnabled = true;
      this.comboBoxSightHeight.Location = new System.Drawing.Point(414, 6);
      this.comboBoxSightHeight.Name = "comboBoxSightHeight";
      this.comboBoxSightHeight.Size = new System.Drawing.Size(179, 24);
      this.comboBoxSightHeight.TabIndex = 37;
      this.comboBoxSightHeight.SelectedIndexChanged += new System.EventHandler(this.comboBoxSightHeight_SelectedIndexChanged);
      // 
      // buttonLoadZeroAmmo
      // 
      this.buttonLoadZeroAmmo.Enabled = false;
      this.buttonLoadZeroAmmo.Location = new System.Drawing.Point(414, 91);
      this.buttonLoadZeroAmmo.Name = "buttonLoadZeroAmmo";
      this.buttonLoadZeroAmmo.Size = new System.Drawing.Size(75, 23);
      this.buttonLoadZeroAmmo.TabIndex = 6;
      this.buttonLoadZeroAmmo.Text = "Load";
      this.buttonLoadZeroAmmo.UseVisualStyleBackColor = true;
      this.buttonLoadZeroAmmo.Click += new System.EventHandler(this.buttonLoadZeroAmmo_Click);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(6, 39);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(97, 17);
      this.label9.TabIndex = 36;
      this.label9.Text = "Zero Distance";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(8, 12);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(85, 17);
      this.label8.TabIndex = 35;
      this.label8.Text = "Sight Height";
      // 
      // checkBoxSameAmmo
      // 
      this.checkBoxSameAmmo.AutoSize = true;
      this.checkBoxSameAmmo.Checked = true;
      this.checkBoxSameAmmo.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxSameAmmo.Location = new System.Drawing.Point(11, 64);
      this.checkBoxSameAmmo.Name = "checkBoxSameAmmo";
      this.checkBoxSameAmmo.Size = new System.Drawing.Size(140, 21);
      this.checkBoxSameAmmo.TabIndex = 32;
      this.checkBoxSameAmmo.Text = "Same ammo zero";
      this.checkBoxSameAmmo.UseVisualStyleBackColor = true;
      this.checkBoxSameAmmo.CheckedChanged += new System.EventHandler(this.checkBoxSameAmmo_CheckedChanged);
      // 
      // labelZeroBC
      // 
      this.labelZeroBC.AutoSize = true;
      this.labelZeroBC.Enabled = false;
      this.labelZeroBC.Location = new System.Drawing.Point(8, 94);
      this.labelZeroBC.Name = "labelZeroBC";
      this.labelZeroBC.Size = new System.Drawing.Size(26, 17);
      this.labelZeroBC.TabIndex = 31;
      this.labelZeroBC.Text = "BC";
      // 
      // comboBoxZeroDragTable
      // 
      this.comboBoxZeroDragTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxZeroDragTable.Enabled = false;
      this.comboBoxZeroDragTable.FormattingEnabled = true;
      this.comboBoxZeroDragTable.Items.AddRange(new object[] {
            "G1",
            "G2",
            "G5",
            "G6",
            "G7",
            "G8"});
      this.comboBoxZeroDragTable.Location = new System.Drawing.Point(340, 90);
      this.comboBoxZeroDragTable.Name = "comboBoxZeroDragTable";
      this.comboBoxZeroDragTable.Size = new System.Drawing.Size(68, 24);
      this.comboBoxZeroDragTable.TabIndex = 3;
      // 
      // textBoxZeroBC
      // 
      this.textBoxZeroBC.Enabled = false;
      this.textBoxZeroBC.Location = new System.Drawing.Point(125, 91);
      this.textBoxZeroBC.Name = "textBoxZeroBC";
      this.textBoxZeroBC.Size = new System.Drawing.Size(210, 22);
      this.textBoxZeroBC.TabIndex = 2;
      this.textBoxZeroBC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // labelZeroVelocity
      // 
      this.labelZeroVelocity.AutoSize = true;
      this.labelZeroVelocity.Enabled = false;
      this.labelZeroVelocity.Location = new System.Drawing.Point(8, 122);
      this.labelZeroVelocity.Name = "labelZeroVelocity";
      this.labelZeroVelocity.Size = new System.Drawing.Size(101, 17);
      this.labelZeroVelocity.TabIndex = 26;
      this.labelZeroVelocity.Text = "MuzzleVelocity";
      // 
      // distanceZeroDistance
      // 
      this.distanceZeroDistance.Location = new System.Drawing.Point(125, 36);
      this.distanceZeroDistance.Name = "distanceZeroDistance";
      this.distanceZeroDistance.Size = new System.Drawing.Size(283, 22);
      this.distanceZeroDistance.TabIndex = 1;
      this.distanceZeroDistance.Unit = MathEx.ExternalBallistic.Units.Distance.Unit.Yard;
      this.distanceZeroDistance.UnitName = "yd";
      // 
      // distanceSightHeight
      // 
      this.distanceSightHeight.Location = new System.Drawing.Point(125, 7);
      this.distanceSightHeight.Name = "distanceSightHeight";
      this.distanceSightHeight.Size = new System.Drawing.Size(283, 22);
      this.distanceSightHeight.TabIndex = 0;
      this.distanceSightHeight.Unit = MathEx.ExternalBallistic.Units.Distance.Unit.Inch;
      this.distanceSightHeight.UnitName = "in";
      // 
      // velocityZeroVelocity
      // 
      this.velocityZeroVelocity.Enabled = false;
      this.velocityZeroVelocity.Location = new System.Drawing.Point(125, 119);
      this.velocityZeroVelocity.Name = "velocityZeroVelocity";
      this.velocityZeroVelocity.Size = new System.Drawing.Size(284, 22);
      this.velocityZeroVelocity.TabIndex = 5;
      this.velocityZeroVelocity.Unit = MathEx.ExternalBallistic.Units.Velocity.Unit.FeetPerSecond;
      this.velocityZeroVelocity.UnitName = "ft/s";
      // 
      // tabPageSpinDrift
      // 
      this.tabPageSpinDrift.Controls.Add(this.comboBoxDriftPreset);
      this.tabPageSpinDrift.Controls.Add(this.label30);
      this.tabPageSpinDrift.Controls.Add(this.label29);
      this.tabPageSpinDrift.Controls.Add(this.label28);
      this.tabPageSpinDrift.Controls.Add(this.label27);
      this.tabPageSpinDrift.Controls.Add(this.radioButtonRH);
      this.tabPageSpinDrift.Controls.Add(this.radioButtonLH);
      this.tabPageSpinDrift.Controls.Add(this.checkBoxSpinDrift);
      this.tabPageSpinDrift.Controls.Add(this.distanceSpinRiflingTwist);
      this.tabPageSpinDrift.Controls.Add(this.distanceSpinBulletLength);
      this.tabPageSpinDrift.Controls.Add(this.distanceSpinBulletDiameter);
      this.tabPageSpinDrift.Location = new System.Drawing.Point(4, 28);
      this.tabPageSpinDrift.Name = "tabPageSpinDrift";
      this.tabPageSpinDrift.Size = new System.Drawing.Size(1152, 212);
      this.tabPageSpinDrift.TabIndex = 4;
      this.tabPageSpinDrift.Text = "Spin Drift";
      this.tabPageSpinDrift.UseVisualStyleBackColor = true;
      // 
      // comboBoxDriftPreset
      // 
      this.comboBoxDriftPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxDriftPreset.FormattingEnabled = true;
      this.comboBoxDriftPreset.Location = new System.Drawing.Point(648, 34);
      this.comboBoxDriftPreset.Name = "comboBoxDriftPreset";
      this.comboBoxDriftPreset.Size = new System.Drawing.Size(267, 24);
      this.comboBoxDriftPreset.TabIndex = 10;
      this.comboBoxDriftPreset.SelectedIndexChanged += new System.EventHandler(this.comboBoxDriftPreset_SelectedIndexChanged);
      // 
      // label30
      // 
      this.label30.AutoSize = true;
      this.label30.Location = new System.Drawing.Point(556, 37);
      this.label30.Name = "label30";
      this.label30.Size = new System.Drawing.Size(60, 17);
      this.label30.TabIndex = 9;
      this.label30.Text = "Presets:";
      // 
      // label29
      // 
      this.label29.AutoSize = true;
      this.label29.Location = new System.Drawing.Point(5, 92);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(99, 17);
      this.label29.TabIndex = 8;
      this.label29.Text = "Rifling Twist 1:";
      // 
      // label28
      // 
      this.label28.AutoSize = true;
      this.label28.Location = new System.Drawing.Point(5, 66);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(91, 17);
      this.label28.TabIndex = 7;
      this.label28.Text = "Bullet Length";
      // 
      // label27
      // 
      this.label27.AutoSize = true;
      this.label27.Location = new System.Drawing.Point(5, 37);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(104, 17);
      this.label27.TabIndex = 6;
      this.label27.Text = "Bullet Diameter";
      // 
      // radioButtonRH
      // 
      this.radioButtonRH.AutoSize = true;
      this.radioButtonRH.Checked = true;
      this.radioButtonRH.Location = new System.Drawing.Point(443, 90);
      this.radioButtonRH.Name = "radioButtonRH";
      this.radioButtonRH.Size = new System.Drawing.Size(49, 21);
      this.radioButtonRH.TabIndex = 5;
      this.radioButtonRH.TabStop = true;
      this.radioButtonRH.Text = "RH";
      this.radioButtonRH.UseVisualStyleBackColor = true;
      // 
      // radioButtonLH
      // 
      this.radioButtonLH.AutoSize = true;
      this.radioButtonLH.Location = new System.Drawing.Point(390, 90);
      this.radioButtonLH.Name = "radioButtonLH";
      this.radioButtonLH.Size = new System.Drawing.Size(47, 21);
      this.radioButtonLH.TabIndex = 4;
      this.radioButtonLH.Text = "LH";
      this.radioButtonLH.UseVisualStyleBackColor = true;
      // 
      // checkBoxSpinDrift
      // 
      this.checkBoxSpinDrift.AutoSize = true;
      this.checkBoxSpinDrift.Location = new System.Drawing.Point(8, 4);
      this.checkBoxSpinDrift.Name = "checkBoxSpinDrift";
      this.checkBoxSpinDrift.Size = new System.Drawing.Size(150, 21);
      this.checkBoxSpinDrift.TabIndex = 0;
      this.checkBoxSpinDrift.Text = "Calculate Spin Drift";
      this.checkBoxSpinDrift.UseVisualStyleBackColor = true;
      // 
      // distanceSpinRiflingTwist
      // 
      this.distanceSpinRiflingTwist.Location = new System.Drawing.Point(139, 90);
      this.distanceSpinRiflingTwist.Name = "distanceSpinRiflingTwist";
      this.distanceSpinRiflingTwist.Size = new System.Drawing.Size(244, 22);
      this.distanceSpinRiflingTwist.TabIndex = 3;
      this.distanceSpinRiflingTwist.Unit = MathEx.ExternalBallistic.Units.Distance.Unit.Inch;
      this.distanceSpinRiflingTwist.UnitName = "in";
      // 
      // distanceSpinBulletLength
      // 
      this.distanceSpinBulletLength.Location = new System.Drawing.Point(139, 61);
      this.distanceSpinBulletLength.Name = "distanceSpinBulletLength";
      this.distanceSpinBulletLength.Size = new System.Drawing.Size(244, 22);
      this.distanceSpinBulletLength.TabIndex = 2;
      this.distanceSpinBulletLength.Unit = MathEx.ExternalBallistic.Units.Distance.Unit.Inch;
      this.distanceSpinBulletLength.UnitName = "in";
      // 
      // distanceSpinBulletDiameter
      // 
      this.distanceSpinBulletDiameter.Location = new System.Drawing.Point(139, 32);
      this.distanceSpinBulletDiameter.Name = "distanceSpinBulletDiameter";
      this.distanceSpinBulletDiameter.Size = new System.Drawing.Size(244, 22);
      this.distanceSpinBulletDiameter.TabIndex = 1;
      this.distanceSpinBulletDiameter.Unit = MathEx.ExternalBallistic.Units.Distance.Unit.Inch;
      this.distanceSpinBulletDiameter.UnitName = "in";
      // 
      // tabPageAtmo
      // 
      this.tabPageAtmo.Controls.Add(this.label22);
      this.tabPageAtmo.Controls.Add(this.label21);
      this.tabPageAtmo.Controls.Add(this.label20);
      this.tabPageAtmo.Controls.Add(this.label18);
      this.tabPageAtmo.Controls.Add(this.label17);
      this.tabPageAtmo.Controls.Add(this.label16);
      this.tabPageAtmo.Controls.Add(this.label15);
      this.tabPageAtmo.Controls.Add(this.label14);
      this.tabPageAtmo.Controls.Add(this.buttonResetAtmo);
      this.tabPageAtmo.Controls.Add(this.label13);
      this.tabPageAtmo.Controls.Add(this.textBoxHumidity);
      this.tabPageAtmo.Controls.Add(this.angleWind);
      this.tabPageAtmo.Controls.Add(this.velocityWind);
      this.tabPageAtmo.Controls.Add(this.temperatureAtmo);
      this.tabPageAtmo.Controls.Add(this.pressureAtmo);
      this.tabPageAtmo.Controls.Add(this.distanceAltAtmo);
      this.tabPageAtmo.Location = new System.Drawing.Point(4, 28);
      this.tabPageAtmo.Name = "tabPageAtmo";
      this.tabPageAtmo.Size = new System.Drawing.Size(1152, 212);
      this.tabPageAtmo.TabIndex = 2;
      this.tabPageAtmo.Text = "Atmosphere";
      this.tabPageAtmo.UseVisualStyleBackColor = true;
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(415, 183);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(150, 17);
      this.label22.TabIndex = 15;
      this.label22.Text = "270° - from left to right";
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(415, 166);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(142, 17);
      this.label21.TabIndex = 14;
      this.label21.Text = "90° - from right to left";
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(415, 149);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(158, 17);
      this.label20.TabIndex = 13;
      this.label20.Text = "0° - from straight ahead";
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(8, 154);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(100, 17);
      this.label18.TabIndex = 12;
      this.label18.Text = "Wind Direction";
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(8, 125);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(85, 17);
      this.label17.TabIndex = 11;
      this.label17.Text = "Wind Speed";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(8, 67);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(90, 17);
      this.label16.TabIndex = 8;
      this.label16.Text = "Temperature";
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(8, 38);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(65, 17);
      this.label15.TabIndex = 7;
      this.label15.Text = "Pressure";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(8, 9);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(55, 17);
      this.label14.TabIndex = 6;
      this.label14.Text = "Altitude";
      // 
      // buttonResetAtmo
      // 
      this.buttonResetAtmo.Location = new System.Drawing.Point(424, 4);
      this.buttonResetAtmo.Name = "buttonResetAtmo";
      this.buttonResetAtmo.Size = new System.Drawing.Size(139, 23);
      this.buttonResetAtmo.TabIndex = 5;
      this.buttonResetAtmo.Text = "Reset to Default";
      this.buttonResetAtmo.UseVisualStyleBackColor = true;
      this.buttonResetAtmo.Click += new System.EventHandler(this.buttonResetAtmo_Click);
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(8, 94);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(143, 17);
      this.label13.TabIndex = 4;
      this.label13.Text = "Relative Humidity (%)";
      // 
      // textBoxHumidity
      // 
      this.textBoxHumidity.Location = new System.Drawing.Point(165, 91);
      this.textBoxHumidity.Name = "textBoxHumidity";
      this.textBoxHumidity.Size = new System.Drawing.Size(46, 22);
      this.textBoxHumidity.TabIndex = 3;
      this.textBoxHumidity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // angleWind
      // 
      this.angleWind.Location = new System.Drawing.Point(165, 149);
      this.angleWind.Name = "angleWind";
      this.angleWind.Size = new System.Drawing.Size(244, 22);
      this.angleWind.TabIndex = 10;
      this.angleWind.Unit = MathEx.ExternalBallistic.Units.Angle.Unit.Degree;
      this.angleWind.UnitName = "°";
      // 
      // velocityWind
      // 
      this.velocityWind.Location = new System.Drawing.Point(165, 120);
      this.velocityWind.Name = "velocityWind";
      this.velocityWind.Size = new System.Drawing.Size(244, 22);
      this.velocityWind.TabIndex = 9;
      this.velocityWind.Unit = MathEx.ExternalBallistic.Units.Velocity.Unit.MPH;
      this.velocityWind.UnitName = "mi/h";
      // 
      // temperatureAtmo
      // 
      this.temperatureAtmo.Location = new System.Drawing.Point(165, 62);
      this.temperatureAtmo.Name = "temperatureAtmo";
      this.temperatureAtmo.Size = new System.Drawing.Size(244, 22);
      this.temperatureAtmo.TabIndex = 2;
      this.temperatureAtmo.Unit = MathEx.ExternalBallistic.Units.Temperature.Unit.F;
      this.temperatureAtmo.UnitName = "°F";
      // 
      // pressureAtmo
      // 
      this.pressureAtmo.Location = new System.Drawing.Point(165, 33);
      this.pressureAtmo.Name = "pressureAtmo";
      this.pressureAtmo.Size = new System.Drawing.Size(244, 22);
      this.pressureAtmo.TabIndex = 1;
      this.pressureAtmo.Unit = MathEx.ExternalBallistic.Units.Pressure.Unit.InHg;
      this.pressureAtmo.UnitName = "inHg";
      // 
      // distanceAltAtmo
      // 
      this.distanceAltAtmo.Location = new System.Drawing.Point(165, 4);
      this.distanceAltAtmo.Name = "distanceAltAtmo";
      this.distanceAltAtmo.Size = new System.Drawing.Size(244, 22);
      this.distanceAltAtmo.TabIndex = 0;
      this.distanceAltAtmo.Unit = MathEx.ExternalBallistic.Units.Distance.Unit.Feet;
      this.distanceAltAtmo.UnitName = "ft";
      // 
      // tabPageParams
      // 
      this.tabPageParams.Controls.Add(this.label12);
      this.tabPageParams.Controls.Add(this.label11);
      this.tabPageParams.Controls.Add(this.label10);
      this.tabPageParams.Controls.Add(this.angleShot);
      this.tabPageParams.Controls.Add(this.distanceStep);
      this.tabPageParams.Controls.Add(this.distanceMax);
      this.tabPageParams.Location = new System.Drawing.Point(4, 28);
      this.tabPageParams.Name = "tabPageParams";
      this.tabPageParams.Size = new System.Drawing.Size(1152, 212);
      this.tabPageParams.TabIndex = 3;
      this.tabPageParams.Text = "Parameters";
      this.tabPageParams.UseVisualStyleBackColor = true;
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(8, 67);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(76, 17);
      this.label12.TabIndex = 5;
      this.label12.Text = "Shot angle";
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(8, 38);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(37, 17);
      this.label11.TabIndex = 4;
      this.label11.Text = "Step";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(8, 9);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(92, 17);
      this.label10.TabIndex = 3;
      this.label10.Text = "Max Distance";
      // 
      // angleShot
      // 
      this.angleShot.Location = new System.Drawing.Point(129, 62);
      this.angleShot.Name = "angleShot";
      this.angleShot.Size = new System.Drawing.Size(244, 22);
      this.angleShot.TabIndex = 2;
      this.angleShot.Unit = MathEx.ExternalBallistic.Units.Angle.Unit.Degree;
      this.angleShot.UnitName = "°";
      // 
      // distanceStep
      // 
      this.distanceStep.Location = new System.Drawing.Point(129, 33);
      this.distanceStep.Name = "distanceStep";
      this.distanceStep.Size = new System.Drawing.Size(244, 22);
      this.distanceStep.TabIndex = 1;
      this.distanceStep.Unit = MathEx.ExternalBallistic.Units.Distance.Unit.Yard;
      this.distanceStep.UnitName = "yd";
      // 
      // distanceMax
      // 
      this.distanceMax.Location = new System.Drawing.Point(129, 4);
      this.distanceMax.Name = "distanceMax";
      this.distanceMax.Size = new System.Drawing.Size(244, 22);
      this.distanceMax.TabIndex = 0;
      this.distanceMax.Unit = MathEx.ExternalBallistic.Units.Distance.Unit.Yard;
      this.distanceMax.UnitName = "yd";
      // 
      // tabControlResult
      // 
      this.tabControlResult.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
      this.tabControlResult.Controls.Add(this.tabPageTable);
      this.tabControlResult.Controls.Add(this.tabPageChart);
      this.tabControlResult.Controls.Add(this.tabPageReticle);
      this.tabControlResult.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlResult.Location = new System.Drawing.Point(0, 0);
      this.tabControlResult.Name = "tabControlResult";
      this.tabControlResult.SelectedIndex = 0;
      this.tabControlResult.Size = new System.Drawing.Size(1186, 368);
      this.tabControlResult.TabIndex = 0;
      // 
      // tabPageTable
      // 
      this.tabPageTable.Controls.Add(this.ballisticInfoListControl);
      this.tabPageTable.Location = new System.Drawing.Point(4, 28);
      this.tabPageTable.Name = "tabPageTable";
      this.tabPageTable.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageTable.Size = new System.Drawing.Size(1178, 336);
      this.tabPageTable.TabIndex = 0;
      this.tabPageTable.Text = "Table";
      this.tabPageTable.UseVisualStyleBackColor = true;
      // 
      // ballisticInfoListControl
      // 
      this.ballisticInfoListControl.AngleUnit = MathEx.ExternalBallistic.Units.Angle.Unit.MilDot;
      this.ballisticInfoListControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ballisticInfoListControl.Imperial = true;
      this.ballisticInfoListControl.Location = new System.Drawing.Point(3, 3);
      this.ballisticInfoListControl.Name = "ballisticInfoListControl";
      this.ballisticInfoListControl.Size = new System.Drawing.Size(1172, 330);
      this.ballisticInfoListControl.TabIndex = 0;
      // 
      // tabPageChart
      // 
      this.tabPageChart.Controls.Add(this.chartControl);
      this.tabPageChart.Location = new System.Drawing.Point(4, 28);
      this.tabPageChart.Name = "tabPageChart";
      this.tabPageChart.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageChart.Size = new System.Drawing.Size(1178, 336);
      this.tabPageChart.TabIndex = 1;
      this.tabPageChart.Text = "Chart";
      this.tabPageChart.UseVisualStyleBackColor = true;
      // 
      // chartControl
      // 
      this.chartControl.AngleUnit = MathEx.ExternalBallistic.Units.Angle.Unit.MOA;
      this.chartControl.Display = BallisticCalculator.ChartControl.DisplayInfo.Path;
      this.chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.chartControl.Imperial = true;
      this.chartControl.Location = new System.Drawing.Point(3, 3);
      this.chartControl.Name = "chartControl";
      this.chartControl.Size = new System.Drawing.Size(1172, 330);
      this.chartControl.TabIndex = 0;
      // 
      // tabPageReticle
      // 
      this.tabPageReticle.Controls.Add(this.numericUpDownTo);
      this.tabPageReticle.Controls.Add(this.numericUpDownFrom);
      this.tabPageReticle.Controls.Add(this.radioButtonBDCDefault);
      this.tabPageReticle.Controls.Add(this.radioButtonBDCNone);
      this.tabPageReticle.Controls.Add(this.radioButtonBDCShortRange);
      this.tabPageReticle.Controls.Add(this.radioButtonBDCLongRange);
      this.tabPageReticle.Controls.Add(this.labelBDC);
      this.tabPageReticle.Controls.Add(this.label25);
      this.tabPageReticle.Controls.Add(this.label24);
      this.tabPageReticle.Controls.Add(this.label23);
      this.tabPageReticle.Controls.Add(this.buttonCopyReticle);
      this.tabPageReticle.Controls.Add(this.checkBoxShowShot);
      this.tabPageReticle.Controls.Add(this.label19);
      this.tabPageReticle.Controls.Add(this.textBoxReticle);
      this.tabPageReticle.Controls.Add(this.buttonLoad);
      this.tabPageReticle.Controls.Add(this.distanceShot);
      this.tabPageReticle.Controls.Add(this.reticleControl);
      this.tabPageReticle.Location = new System.Drawing.Point(4, 28);
      this.tabPageReticle.Name = "tabPageReticle";
      this.tabPageReticle.Size = new System.Drawing.Size(1178, 336);
      this.tabPageReticle.TabIndex = 2;
      this.tabPageReticle.Text = "Reticle";
      this.tabPageReticle.UseVisualStyleBackColor = true;
      // 
      // numericUpDownTo
      // 
      this.numericUpDownTo.Location = new System.Drawing.Point(727, 79);
      this.numericUpDownTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownTo.Name = "numericUpDownTo";
      this.numericUpDownTo.Size = new System.Drawing.Size(50, 22);
      this.numericUpDownTo.TabIndex = 19;
      this.numericUpDownTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownTo.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.numericUpDownTo.ValueChanged += new System.EventHandler(this.numericUpDownTo_ValueChanged);
      // 
      // numericUpDownFrom
      // 
      this.numericUpDownFrom.Location = new System.Drawing.Point(633, 79);
      this.numericUpDownFrom.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.numericUpDownFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownFrom.Name = "numericUpDownFrom";
      this.numericUpDownFrom.Size = new System.Drawing.Size(50, 22);
      this.numericUpDownFrom.TabIndex = 18;
      this.numericUpDownFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numericUpDownFrom.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.numericUpDownFrom.ValueChanged += new System.EventHandler(this.numericUpDownFrom_ValueChanged);
      // 
      // radioButtonBDCDefault
      // 
      this.radioButtonBDCDefault.AutoSize = true;
      this.radioButtonBDCDefault.Location = new System.Drawing.Point(876, 7);
      this.radioButtonBDCDefault.Name = "radioButtonBDCDefault";
      this.radioButtonBDCDefault.Size = new System.Drawing.Size(74, 21);
      this.radioButtonBDCDefault.TabIndex = 4;
      this.radioButtonBDCDefault.TabStop = true;
      this.radioButtonBDCDefault.Text = "Default";
      this.radioButtonBDCDefault.UseVisualStyleBackColor = true;
      this.radioButtonBDCDefault.CheckedChanged += new System.EventHandler(this.checkBoxBDC_CheckedChanged);
      // 
      // radioButtonBDCNone
      // 
      this.radioButtonBDCNone.AutoSize = true;
      this.radioButtonBDCNone.Checked = true;
      this.radioButtonBDCNone.Location = new System.Drawing.Point(956, 7);
      this.radioButtonBDCNone.Name = "radioButtonBDCNone";
      this.radioButtonBDCNone.Size = new System.Drawing.Size(63, 21);
      this.radioButtonBDCNone.TabIndex = 5;
      this.radioButtonBDCNone.TabStop = true;
      this.radioButtonBDCNone.Text = "None";
      this.radioButtonBDCNone.UseVisualStyleBackColor = true;
      this.radioButtonBDCNone.CheckedChanged += new System.EventHandler(this.checkBoxBDC_CheckedChanged);
      // 
      // radioButtonBDCShortRange
      // 
      this.radioButtonBDCShortRange.AutoSize = true;
      this.radioButtonBDCShortRange.Location = new System.Drawing.Point(761, 7);
      this.radioButtonBDCShortRange.Name = "radioButtonBDCShortRange";
      this.radioButtonBDCShortRange.Size = new System.Drawing.Size(109, 21);
      this.radioButtonBDCShortRange.TabIndex = 3;
      this.radioButtonBDCShortRange.Text = "Short Range";
      this.radioButtonBDCShortRange.UseVisualStyleBackColor = true;
      this.radioButtonBDCShortRange.CheckedChanged += new System.EventHandler(this.checkBoxBDC_CheckedChanged);
      // 
      // radioButtonBDCLongRange
      // 
      this.radioButtonBDCLongRange.AutoSize = true;
      this.radioButtonBDCLongRange.Location = new System.Drawing.Point(645, 7);
      this.radioButtonBDCLongRange.Name = "radioButtonBDCLongRange";
      this.radioButtonBDCLongRange.Size = new System.Drawing.Size(107, 21);
      this.radioButtonBDCLongRange.TabIndex = 2;
      this.radioButtonBDCLongRange.Text = "Long Range";
      this.radioButtonBDCLongRange.UseVisualStyleBackColor = true;
      this.radioButtonBDCLongRange.CheckedChanged += new System.EventHandler(this.checkBoxBDC_CheckedChanged);
      // 
      // labelBDC
      // 
      this.labelBDC.AutoSize = true;
      this.labelBDC.Location = new System.Drawing.Point(599, 9);
      this.labelBDC.Name = "labelBDC";
      this.labelBDC.Size = new System.Drawing.Size(40, 17);
      this.labelBDC.TabIndex = 17;
      this.labelBDC.Text = "BDC:";
      // 
      // label25
      // 
      this.label25.AutoSize = true;
      this.label25.Location = new System.Drawing.Point(514, 81);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(43, 17);
      this.label25.TabIndex = 9;
      this.label25.Text = "Scale";
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.Location = new System.Drawing.Point(783, 82);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(56, 17);
      this.label24.TabIndex = 12;
      this.label24.Text = "x scope";
      // 
      // label23
      // 
      this.label23.AutoSize = true;
      this.label23.Location = new System.Drawing.Point(689, 81);
      this.label23.Name = "label23";
      this.label23.Size = new System.Drawing.Size(30, 17);
      this.label23.TabIndex = 11;
      this.label23.Text = "x of";
      // 
      // buttonCopyReticle
      // 
      this.buttonCopyReticle.Location = new System.Drawing.Point(517, 133);
      this.buttonCopyReticle.Name = "buttonCopyReticle";
      this.buttonCopyReticle.Size = new System.Drawing.Size(75, 23);
      this.buttonCopyReticle.TabIndex = 14;
      this.buttonCopyReticle.Text = "Copy";
      this.buttonCopyReticle.UseVisualStyleBackColor = true;
      this.buttonCopyReticle.Click += new System.EventHandler(this.buttonCopyReticle_Click);
      // 
      // checkBoxShowShot
      // 
      this.checkBoxShowShot.AutoSize = true;
      this.checkBoxShowShot.Location = new System.Drawing.Point(517, 53);
      this.checkBoxShowShot.Name = "checkBoxShowShot";
      this.checkBoxShowShot.Size = new System.Drawing.Size(95, 21);
      this.checkBoxShowShot.TabIndex = 7;
      this.checkBoxShowShot.Text = "Show shot";
      this.checkBoxShowShot.UseVisualStyleBackColor = true;
      this.checkBoxShowShot.CheckedChanged += new System.EventHandler(this.checkBoxShowShot_CheckedChanged);
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(517, 33);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(564, 17);
      this.label19.TabIndex = 6;
      this.label19.Text = "When using Reticle, make sure that the far distance of calculation is at least 800" +
          " yd or m";
      // 
      // textBoxReticle
      // 
      this.textBoxReticle.Location = new System.Drawing.Point(12, 5);
      this.textBoxReticle.Name = "textBoxReticle";
      this.textBoxReticle.ReadOnly = true;
      this.textBoxReticle.Size = new System.Drawing.Size(499, 22);
      this.textBoxReticle.TabIndex = 0;
      // 
      // buttonLoad
      // 
      this.buttonLoad.Location = new System.Drawing.Point(517, 5);
      this.buttonLoad.Name = "buttonLoad";
      this.buttonLoad.Size = new System.Drawing.Size(75, 23);
      this.buttonLoad.TabIndex = 1;
      this.buttonLoad.Text = "Load";
      this.buttonLoad.UseVisualStyleBackColor = true;
      this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
      // 
      // distanceShot
      // 
      this.distanceShot.Enabled = false;
      this.distanceShot.Location = new System.Drawing.Point(635, 53);
      this.distanceShot.Name = "distanceShot";
      this.distanceShot.Size = new System.Drawing.Size(244, 22);
      this.distanceShot.TabIndex = 8;
      this.distanceShot.Unit = MathEx.ExternalBallistic.Units.Distance.Unit.Yard;
      this.distanceShot.UnitName = "yd";
      this.distanceShot.ValueChanged += new BallisticCalculator.CustomControlValue.ValueChangedDelegate(this.distanceShot_ValueChanged);
      // 
      // reticleControl
      // 
      this.reticleControl.Factor = 1D;
      this.reticleControl.Imperial = true;
      this.reticleControl.Location = new System.Drawing.Point(11, 33);
      this.reticleControl.Name = "reticleControl";
      this.reticleControl.ShotRange = null;
      this.reticleControl.ShowBDC = BallisticCalculator.ReticleControl.BDCMode.None;
      this.reticleControl.Size = new System.Drawing.Size(500, 500);
      this.reticleControl.TabIndex = 4;
      this.reticleControl.TabStop = false;
      // 
      // radioButtonShotRange
      // 
      this.radioButtonShotRange.AutoSize = true;
      this.radioButtonShotRange.Location = new System.Drawing.Point(761, 7);
      this.radioButtonShotRange.Name = "radioButtonShotRange";
      this.radioButtonShotRange.Size = new System.Drawing.Size(109, 21);
      this.radioButtonShotRange.TabIndex = 19;
      this.radioButtonShotRange.Text = "Short Range";
      this.radioButtonShotRange.UseVisualStyleBackColor = true;
      // 
      // radioButtonLongRange
      // 
      this.radioButtonLongRange.AutoSize = true;
      this.radioButtonLongRange.Location = new System.Drawing.Point(645, 7);
      this.radioButtonLongRange.Name = "radioButtonLongRange";
      this.radioButtonLongRange.Size = new System.Drawing.Size(107, 21);
      this.radioButtonLongRange.TabIndex = 18;
      this.radioButtonLongRange.Text = "Long Range";
      this.radioButtonLongRange.UseVisualStyleBackColor = true;
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(132, 6);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(132, 6);
      // 
      // TraceForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1188, 626);
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.menuStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "TraceForm";
      this.Text = "Trace";
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.tabControlParameters.ResumeLayout(false);
      this.tabPageAmmo.ResumeLayout(false);
      this.tabPageAmmo.PerformLayout();
      this.tabPageZero.ResumeLayout(false);
      this.tabPageZero.PerformLayout();
      this.tabPageSpinDrift.ResumeLayout(false);
      this.tabPageSpinDrift.PerformLayout();
      this.tabPageAtmo.ResumeLayout(false);
      this.tabPageAtmo.PerformLayout();
      this.tabPageParams.ResumeLayout(false);
      this.tabPageParams.PerformLayout();
      this.tabControlResult.ResumeLayout(false);
      this.tabPageTable.ResumeLayout(false);
      this.tabPageChart.ResumeLayout(false);
      this.tabPageReticle.ResumeLayout(false);
      this.tabPageReticle.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFrom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.reticleControl)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// Controls registered here are the ones the form hands to the save controller. GatherFrom
    /// reads them before saving, and FillForm writes them back after loading. The chart, the
    /// reticle and the BDC and scale settings are not registered.
    /// </summary>
    FormState mSaveContoller = new FormState();

    /// <summary>
    /// InitializeComponent must run first, because every later statement uses the controls it
    /// creates.
    /// </summary>
    public TraceForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // The lookup lists are filled before registration and before any values are loaded, so that
      // stored caliber, bullet type and preset selections have items to match.
      CaliberList.FillComboBox(this.comboBoxCaliber);
      BulletList.FillComboBox(this.comboBoxBulletType);
      SightHeightCollection.FillComboBox(this.comboBoxSightHeight);
      DriftInfoPresetList.FillComboBox(this.comboBoxDriftPreset);
      mSaveContoller.AddControl("ammo-name", textBoxName);
      mSaveContoller.AddControl("ammo-source", textBoxSource);
      mSaveContoller.AddControl("ammo-caliber", comboBoxCaliber);
      mSaveContoller.AddControl("ammo-bullet-type", comboBoxBulletType);
      mSaveContoller.AddControl("ammo-ballistic-coefficient", textBoxBC);
      mSaveContoller.AddControl("ammo-drag-table", comboBoxDragTable);
      mSaveContoller.AddControl("ammo-bullet-weight", this.weightBullet);
      mSaveContoller.AddControl("ammo-muzzle-velocity", this.velocityBullet);
      mSaveContoller.AddControl("ammo-barrel-lenght", this.dstanceBarrelLength);

      mSaveContoller.AddControl("zero-sight-height", this.distanceSightHeight);
      mSaveContoller.AddControl("zero-distance", this.distanceZeroDistance);
      mSaveContoller.AddControl("zero-same-ammo", checkBoxSameAmmo);
      mSaveContoller.AddControl("zero-ammo-ballistic-coefficient", textBoxZeroBC);
      mSaveContoller.AddControl("zero-ammo-drag-table", comboBoxZeroDragTable);
      mSaveContoller.AddControl("zero-ammo-velocity", this.velocityZeroVelocity);

      mSaveContoller.AddControl("spin-calculate", this.checkBoxSpinDrift);
      mSaveContoller.AddControl("spin-bullet-diameter", this.distanceSpinBulletDiameter);
      mSaveContoller.AddControl("spin-bullet-length", this.distanceSpinBulletLength);
      mSaveContoller.AddControl("spin-rifling-twist", this.distanceSpinRiflingTwist);
      mSaveContoller.AddControl("spin-rifling-left-hand", this.radioButtonLH);
      mSaveContoller.AddControl("spin-rifling-right-hand", this.radioButtonRH);

      mSaveContoller.AddControl("atmosphere-altitude", this.distanceAltAtmo);
      mSaveContoller.AddControl("atmosphere-temperature", this.temperatureAtmo);
      mSaveContoller.AddControl("atmosphere-pressure", this.pressureAtmo);
      mSaveContoller.AddControl("atmosphere-humidity", this.textBoxHumidity);
      mSaveContoller.AddControl("atmosphere-wind-speed", this.velocityWind);
      mSaveContoller.AddControl("atmosphere-wind-direction", this.angleWind);
      
      mSaveContoller.AddControl("parameters-distance-max", this.distanceMax);
      mSaveContoller.AddControl("parameters-distance-step", this.distanceStep);
      mSaveContoller.AddControl("parameters-angle-shot", this.angleShot);
      
      // The whole table control is registered rather than a single value, which lets its display
      // properties travel with the trace.
      mSaveContoller.AddControl("parameters-table-properties", this.ballisticInfoListControl);

      // The table starts in MilDot while the chart is set to MOA in InitializeComponent. This
      // aligns the chart to MilDot so the two agree from the start.
      this.chartControl.AngleUnit = this.ballisticInfoListControl.AngleUnit;
    }

    /// <summary>
    /// Fills every input with defaults in one unit system. With imperial true this gives a 1.5 in
    /// sight height, a 100 yd zero, and a 1000 yd maximum with 25 yd steps. With false it gives 38
    /// mm, 100 m, and 1000 m with 25 m steps. Velocities, weights, BC and spin dimensions start at
    /// zero, so Calculate refuses to run until they are filled.
    /// </summary>
    public void Initialize(bool imperial)
    {
      // Must be set before SetDefaultAtmosphere below, which reads it to choose feet or meters, °F
      // or °C, and inHg or mmHg.
      mImperial = imperial;
      textBoxName.Text = "";
      textBoxSource.Text = "";
      comboBoxCaliber.SelectedValue = "";
      comboBoxBulletType.Text = "FMJ";
      textBoxBC.Text = "0";
      // G1 is selected by looking up its position in the item list, so reordering the items does
      // not change the default.
      comboBoxDragTable.SelectedIndex = comboBoxDragTable.Items.IndexOf("G1");
      weightBullet.Value = new Weight(0, imperial ? Weight.Unit.Grain : Weight.Unit.Gram);
      velocityBullet.Value = new Velocity(0, imperial ? Velocity.Unit.FeetPerSecond : Velocity.Unit.MetersPerSecond);
      dstanceBarrelLength.Value = new Distance(0, imperial ? Distance.Unit.Inch : Distance.Unit.MilliMeter);
      distanceSightHeight.Value = new Distance(imperial ? 1.5 : 38, imperial ? Distance.Unit.Inch : Distance.Unit.MilliMeter);
      distanceZeroDistance.Value = new Distance(100, imperial ? Distance.Unit.Yard : Distance.Unit.Meter);
      textBoxZeroBC.Text = "0";
      comboBoxZeroDragTable.SelectedIndex = comboBoxZeroDragTable.Items.IndexOf("G1");
      velocityZeroVelocity.Value = new Velocity(0, imperial ? Velocity.Unit.FeetPerSecond : Velocity.Unit.MetersPerSecond);
      this.distanceSpinBulletDiameter.Value = new Distance(0, imperial ? Distance.Unit.Inch : Distance.Unit.MilliMeter); 
      this.distanceSpinBulletLength.Value = new Distance(0, imperial ? Distance.Unit.Inch : Distance.Unit.MilliMeter);
      this.distanceSpinRiflingTwist.Value = new Distance(0, imperial ? Distance.Unit.Inch : Distance.Unit.MilliMeter);
      // Atmosphere defaults come from a fresh AtmosphereInfo, converted into the units chosen
      // above.
      SetDefaultAtmosphere();
      distanceMax.Value = new Distance(1000, imperial ? Distance.Unit.Yard : Distance.Unit.Meter);
      distanceStep.Value = new Distance(25, imperial ? Distance.Unit.Yard : Distance.Unit.Meter);
      angleShot.Value = new Angle(0, Angle.Unit.Degree);
      ballisticInfoListControl.Imperial = imperial;
      chartControl.Imperial = imperial;
      reticleControl.Imperial = imperial;
      // Set last, so it replaces any caption the name box's TextChanged handler may have written
      // while the fields were cleared.
      this.Text = "Trace: (New)";
    }

    /// <summary>
    /// Restores a saved trace into the form and aligns the display controls with the restored table
    /// settings.
    /// </summary>
    public void Initialize(string filename)
    {
      // Set before FillForm so that, when the loaded name reaches textBoxName, the TextChanged
      // handler sees a file name and leaves the caption alone.
      mFileName = filename;
      this.Text = "Trace:" + mFileName;
      mSaveContoller.Load(filename);
      mSaveContoller.FillForm();
      // Called explicitly because a restored check state equal to the current one raises no
      // CheckedChanged. Without this call, the zero-ammo inputs could be left in the wrong enabled
      // state.
      HandleZeroAmmoCheckBox();
      // The table control's Imperial setting and angle unit are restored through its saved
      // properties. The chart and reticle are aligned to them because they are not registered with
      // the save controller.
      chartControl.Imperial = ballisticInfoListControl.Imperial;
      chartControl.AngleUnit = ballisticInfoListControl.AngleUnit;
      reticleControl.Imperial = ballisticInfoListControl.Imperial;
    }

    /// <summary>
    /// Each zero-ammo control is enabled exactly when "Same ammo zero" is unchecked.
    /// </summary>
    void HandleZeroAmmoCheckBox()
    {
      labelZeroVelocity.Enabled = !checkBoxSameAmmo.Checked;
      labelZeroBC.Enabled = !checkBoxSameAmmo.Checked;
      buttonLoadZeroAmmo.Enabled = !checkBoxSameAmmo.Checked;
      textBoxZeroBC.Enabled = !checkBoxSameAmmo.Checked;
      comboBoxZeroDragTable.Enabled = !checkBoxSameAmmo.Checked;
      velocityZeroVelocity.Enabled = !checkBoxSameAmmo.Checked;
    }

    /// <summary>
    /// Resets the atmosphere and wind to defaults in the units picked by mImperial. Humidity goes
    /// to 78 % and wind speed and direction to zero. This serves both Initialize(bool) and the
    /// Reset button.
    /// </summary>
    void SetDefaultAtmosphere()
    {
      AtmosphereInfo ai = new AtmosphereInfo();
      distanceAltAtmo.Value = ai.Altitude.ToUnit(mImperial ? Distance.Unit.Feet : Distance.Unit.Meter);
      temperatureAtmo.Value = ai.Temperature.ToUnit(mImperial ? Temperature.Unit.F : Temperature.Unit.C);
      pressureAtmo.Value = ai.Pressure.ToUnit(mImperial ? Pressure.Unit.InHg : Pressure.Unit.MmHg);
      textBoxHumidity.Text = "78";
      velocityWind.Value = new Velocity(0, mImperial ? Velocity.Unit.MPH : Velocity.Unit.MetersPerSecond);
      angleWind.Value = new Angle(0, Angle.Unit.Degree);
    }

    /// <summary>
    /// Wired to the DropDownOpening event of both the Trace item and its Table submenu, so check
    /// marks and enabled states are refreshed each time either opens. The current unit system,
    /// angle unit and chart display are shown checked and disabled, so only a different choice can
    /// be clicked. Copy follows CanCopy. Copy All, Save Csv and the four compare entries all follow
    /// CanSave.
    /// </summary>
    private void tableToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      metricToolStripMenuItem.Checked = !ballisticInfoListControl.Imperial;
      metricToolStripMenuItem.Enabled = ballisticInfoListControl.Imperial;
      imperialToolStripMenuItem.Checked = ballisticInfoListControl.Imperial;
      imperialToolStripMenuItem.Enabled = !ballisticInfoListControl.Imperial;

      mOAToolStripMenuItem.Checked = ballisticInfoListControl.AngleUnit == Angle.Unit.MOA;
      milDotToolStripMenuItem.Checked = ballisticInfoListControl.AngleUnit == Angle.Unit.MilDot;
      milToolStripMenuItem.Checked = ballisticInfoListControl.AngleUnit == Angle.Unit.Mil;
      aMilToolStripMenuItem.Checked = ballisticInfoListControl.AngleUnit == Angle.Unit.AMil;
      mOAToolStripMenuItem.Enabled = ballisticInfoListControl.AngleUnit != Angle.Unit.MOA;
      milDotToolStripMenuItem.Enabled = ballisticInfoListControl.AngleUnit != Angle.Unit.MilDot;
      milToolStripMenuItem.Enabled = ballisticInfoListControl.AngleUnit != Angle.Unit.Mil;
      aMilToolStripMenuItem.Enabled = ballisticInfoListControl.AngleUnit != Angle.Unit.AMil;

      copyToolStripMenuItem.Enabled = ballisticInfoListControl.CanCopy();
      copyAllToolStripMenuItem.Enabled = ballisticInfoListControl.CanSave();
      saveCsvToolStripMenuItem.Enabled = ballisticInfoListControl.CanSave();

      addAsFirstToolStripMenuItem.Enabled = ballisticInfoListControl.CanSave();
      addAsSecondToolStripMenuItem.Enabled = ballisticInfoListControl.CanSave();
      addAsThirdToolStripMenuItem.Enabled = ballisticInfoListControl.CanSave();
      addAsFourthToolStripMenuItem.Enabled = ballisticInfoListControl.CanSave();

      velocityToolStripMenuItem.Enabled = chartControl.Display != ChartControl.DisplayInfo.Velocity;
      energyToolStripMenuItem.Enabled = chartControl.Display != ChartControl.DisplayInfo.Energy;
      pathToolStripMenuItem.Enabled = chartControl.Display != ChartControl.DisplayInfo.Path;
      holdToolStripMenuItem.Enabled = chartControl.Display != ChartControl.DisplayInfo.Hold;
      windageToolStripMenuItem.Enabled = chartControl.Display != ChartControl.DisplayInfo.Windage;
      windageAdjustmentToolStripMenuItem.Enabled = chartControl.Display != ChartControl.DisplayInfo.WindageAdj;
      optimalGameWeightToolStripMenuItem.Enabled = chartControl.Display != ChartControl.DisplayInfo.OptimalGameWeight;

      velocityToolStripMenuItem.Checked = chartControl.Display == ChartControl.DisplayInfo.Velocity;
      energyToolStripMenuItem.Checked = chartControl.Display == ChartControl.DisplayInfo.Energy;
      pathToolStripMenuItem.Checked = chartControl.Display == ChartControl.DisplayInfo.Path;
      holdToolStripMenuItem.Checked = chartControl.Display == ChartControl.DisplayInfo.Hold;
      windageToolStripMenuItem.Checked = chartControl.Display == ChartControl.DisplayInfo.Windage;
      windageAdjustmentToolStripMenuItem.Checked = chartControl.Display == ChartControl.DisplayInfo.WindageAdj;
      optimalGameWeightToolStripMenuItem.Checked = chartControl.Display == ChartControl.DisplayInfo.OptimalGameWeight;
    }

    /// <summary>
    /// Switches only the result displays to metric. The input controls keep their own units, and
    /// mImperial is not changed.
    /// </summary>
    private void metricToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ballisticInfoListControl.Imperial = false;
      chartControl.Imperial = false;
      reticleControl.Imperial = false;
    }

    private void imperialToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ballisticInfoListControl.Imperial = true;
      chartControl.Imperial = true;
      reticleControl.Imperial = true;
    }

    /// <summary>
    /// The angle unit is applied to the table and chart. The reticle control is not given one.
    /// </summary>
    private void mOAToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ballisticInfoListControl.AngleUnit = Angle.Unit.MOA;
      chartControl.AngleUnit = Angle.Unit.MOA;
    }

    private void milDotToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ballisticInfoListControl.AngleUnit = Angle.Unit.MilDot;
      chartControl.AngleUnit = Angle.Unit.MilDot;
    }

    private void milToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ballisticInfoListControl.AngleUnit = Angle.Unit.Mil;
      chartControl.AngleUnit = Angle.Unit.Mil;
    }

    private void aMilToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ballisticInfoListControl.AngleUnit = Angle.Unit.AMil;
      chartControl.AngleUnit = Angle.Unit.AMil;
    }

    private void copyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ballisticInfoListControl.Copy();
    }

    private void copyAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ballisticInfoListControl.Copyall();
    }

    private void saveCsvToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ballisticInfoListControl.SaveCsv();
    }

    /// <summary>
    /// Copies a chosen ammo file into the Ammo tab. Name, source, caliber, bullet type, weight,
    /// velocity and barrel length are replaced only when the file has them; otherwise the current
    /// values stay. BC and drag table are always overwritten.
    /// </summary>
    private void buttonLoadAmmo_Click(object sender, EventArgs e)
    {
      AmmoInfoEx ammo = LoadAmmoFile();
      if (ammo != null)
      {
        if (ammo.Name != null)
        {
          textBoxName.Text = ammo.Name;
          // The caption follows the ammo name only for a trace that has not been saved or loaded
          // yet.
          if (mFileName == null)
          {
            this.Text = "New: " + ammo.Name;
          }
        }
        if (ammo.Source != null)
        {
          textBoxSource.Text = ammo.Source;
        }
        if (ammo.Caliber != null)
        {
          this.comboBoxCaliber.Text = ammo.Caliber;
        }
        if (ammo.BulletType != null)
        {
          this.comboBoxBulletType.Text = ammo.BulletType;
        }
        textBoxBC.Text = ammo.BallisticCoefficient.ToString(CultureInfo.InvariantCulture);
        // If the file's drag table name is not among the items, IndexOf returns -1 and the
        // selection is cleared.
        comboBoxDragTable.SelectedIndex = comboBoxDragTable.Items.IndexOf(DragTableFactory.DragTableName(ammo.Table));
        if (ammo.BulletWeight != null)
        {
          this.weightBullet.Value = ammo.BulletWeight;
        }
        if (ammo.MuzzleVelocity != null)
        {
          this.velocityBullet.Value = ammo.MuzzleVelocity;
        }
        if (ammo.BarrelLength != null)
        {
          this.dstanceBarrelLength.Value = ammo.BarrelLength;
        }
      }
    }

    /// <summary>
    /// Returns null when the dialog is cancelled or when reading fails; the failure case shows a
    /// message first. Callers therefore only need to check for null.
    /// </summary>
    AmmoInfoEx LoadAmmoFile()
    {
      OpenFileDialog fd = new OpenFileDialog();
      fd.Filter = "Ammo Files (*.ammo)|*.ammo|All Files|*.*";
      fd.RestoreDirectory = true;
      fd.InitialDirectory = Program.GetSubDir("ammo");
      fd.CheckFileExists = true;
      if (fd.ShowDialog(this) == DialogResult.OK)
      {
        try
        {
          return MathEx.ExternalBallistic.AmmoInfoController.Serialization.ReadFileEx(fd.FileName);
        }
        catch (Exception)
        {
          MessageBox.Show("Can't load the ammo file");
        }
      }
      return null;
    }

    private void checkBoxSameAmmo_CheckedChanged(object sender, EventArgs e)
    {
      HandleZeroAmmoCheckBox();
    }

    /// <summary>
    /// Only BC, drag table and muzzle velocity are taken from the file, because the zero tab has no
    /// other ammo fields.
    /// </summary>
    private void buttonLoadZeroAmmo_Click(object sender, EventArgs e)
    {
      AmmoInfoEx ammo = LoadAmmoFile();
      if (ammo != null)
      {
        textBoxZeroBC.Text = ammo.BallisticCoefficient.ToString(CultureInfo.InvariantCulture);
        comboBoxZeroDragTable.SelectedIndex = comboBoxZeroDragTable.Items.IndexOf(DragTableFactory.DragTableName(ammo.Table));
        if (ammo.MuzzleVelocity != null)
        {
          velocityZeroVelocity.Value = ammo.MuzzleVelocity;
        }
      }
    }

    /// <summary>
    /// Writes the Ammo tab to a .ammo file. The BC text must parse with the invariant culture, so a
    /// period is the decimal separator. Unlike Calculate, a zero or negative BC passes this check.
    /// The ammo object is built before the dialog, so cancelling discards it.
    /// </summary>
    private void buttonSaveAmmo_Click(object sender, EventArgs e)
    {
      double bc;
      if (!double.TryParse(textBoxBC.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out bc))
      {
        MessageBox.Show("Can't recognize ballstic coefficient");
        return;
      }
      AmmoInfoEx ammo = new AmmoInfoEx(textBoxSource.Text, textBoxName.Text, comboBoxCaliber.Text, comboBoxBulletType.Text, weightBullet.Value,
        DragTableFactory.NameToDragTable(comboBoxDragTable.Text), bc,
        this.velocityBullet.Value, this.dstanceBarrelLength.Value);
      SaveFileDialog fd = new SaveFileDialog();
      fd.Filter = "Ammo Files (*.ammo)|*.ammo|All Files|*.*";
      // The file name is proposed from the ammo name box.
      fd.FileName = textBoxName.Text;
      fd.RestoreDirectory = true;
      fd.InitialDirectory = Program.GetSubDir("ammo");
      fd.CheckPathExists = true;
      fd.OverwritePrompt = true;
      if (fd.ShowDialog(this) == DialogResult.OK)
      {
        MathEx.ExternalBallistic.AmmoInfoController.Serialization.WriteFileEx(fd.FileName, ammo);
      }
    }

    private void buttonResetAtmo_Click(object sender, EventArgs e)
    {
      SetDefaultAtmosphere();
    }

    /// <summary>
    /// Validates the inputs, runs two calculations and updates all result views. Each validation
    /// failure shows a message and returns before any display is changed.
    /// </summary>
    private void calculateToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // The BC is parsed with the invariant culture. A zero or negative value is rejected along
      // with unparsable text.
      double bc = 0;
      if (!double.TryParse(this.textBoxBC.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out bc) || bc <= 0)
      {
        MessageBox.Show("Can't recognize ballstic coefficient");
        return;
      }
      DragTable dt = DragTableFactory.NameToDragTable(this.comboBoxDragTable.Items[this.comboBoxDragTable.SelectedIndex] as string);
      // Converting to ft/s is used only for the sign test, so a velocity entered in any unit is
      // checked the same way.
      if (velocityBullet.Value.Get(Velocity.Unit.FeetPerSecond) <= 0)
      {
        MessageBox.Show("Bullet velocity can't be zero or negative");
        return;
      }
      AmmoInfo ammo = new AmmoInfo(dt,  bc, velocityBullet.Value, weightBullet.Value);
      AmmoInfo zeroAmmo;
      // With the box checked, the zero uses the very same AmmoInfo object as the shot.
      if (checkBoxSameAmmo.Checked)
      {
        zeroAmmo = ammo;
      }
      else
      {
        // Reusing bc here is harmless: the main ammo's BC has already been copied into its
        // AmmoInfo.
        if (!double.TryParse(this.textBoxZeroBC.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out bc) || bc <= 0)
        {
          MessageBox.Show("Can't recognize ballstic coefficient");
          return;
        }
        dt = DragTableFactory.NameToDragTable(this.comboBoxZeroDragTable.Items[this.comboBoxZeroDragTable.SelectedIndex] as string);
        if (velocityZeroVelocity.Value.Get(Velocity.Unit.FeetPerSecond) <= 0)
        {
          MessageBox.Show("Bullet velocity can't be zero or negative");
          return;
        }
        // The zero ammo takes the main bullet weight, because the zero tab has no weight input.
        zeroAmmo = new AmmoInfo(dt, bc, velocityZeroVelocity.Value, weightBullet.Value);
      }
      ZeroInfo zi = new ZeroInfo(zeroAmmo, distanceSightHeight.Value, distanceZeroDistance.Value);
      AtmosphereInfo atmo = new AtmosphereInfo();
      atmo.Altitude = distanceAltAtmo.Value;
      atmo.Pressure = pressureAtmo.Value;
      atmo.Temperature = temperatureAtmo.Value;
      // Unparsable humidity text falls back to 78 %. The value is stored as a fraction, so "50"
      // becomes 0.5.
      double humidity = 78d;
      if (!double.TryParse(this.textBoxHumidity.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out humidity))
      {
        humidity = 78d;
      }
      atmo.Humidity = humidity/100.0d;

      // When spin drift is off, drift stays null and ShotInfo gets no drift data.
      DriftInfo drift = null;
      if(checkBoxSpinDrift.Checked)
      {
          drift = new DriftInfo(distanceSpinBulletLength.Value,distanceSpinBulletDiameter.Value,distanceSpinRiflingTwist.Value, radioButtonRH.Checked);
      }

      WindInfo wind = new WindInfo(angleWind.Value, velocityWind.Value);
      ShotInfo shotInfo = new ShotInfo("", ammo, zi, atmo, wind, this.angleShot.Value, drift);
      shotInfo.MaxDistance = this.distanceMax.Value;
      shotInfo.Step = this.distanceStep.Value;
      // If canCalculate rejects the shot, only a message is shown and the previous results stay on
      // screen.
      if (ShotInfoController.Calculation.canCalculate(shotInfo))
      {
        BallisticInfoCollection bic = ShotInfoController.Calculation.calculateShot(shotInfo);
        // The unit system of the results follows the unit of the maximum distance. For example,
        // 1000 yd makes the table imperial, and 1000 m makes it metric. The chart and reticle then
        // copy the table's setting.
        if (shotInfo.MaxDistance.SetUnit == MathEx.ExternalBallistic.Units.Distance.Unit.Feet ||
          shotInfo.MaxDistance.SetUnit == MathEx.ExternalBallistic.Units.Distance.Unit.Inch ||
          shotInfo.MaxDistance.SetUnit == MathEx.ExternalBallistic.Units.Distance.Unit.Yard ||
          shotInfo.MaxDistance.SetUnit == MathEx.ExternalBallistic.Units.Distance.Unit.Mile)
        {//imperial distances
          ballisticInfoListControl.Imperial = true;
        }
        else
        {//metric distances
          ballisticInfoListControl.Imperial = false;
        }
        this.ballisticInfoListControl.SetInfo(bic);
        chartControl.Imperial = ballisticInfoListControl.Imperial;
        reticleControl.Imperial = ballisticInfoListControl.Imperial;
        // The reticle's zero is always given in yards. A 100 m zero, for example, arrives as about
        // 109.36.
        this.reticleControl.Zero = shotInfo.Zero.ZeroDistance.Get(Distance.Unit.Yard);
        // The first calculation goes into chart series slot 0, labelled with the ammo name.
        this.chartControl.SetData(0, this.textBoxName.Text, bic);
        // The ShotInfo is reused for a second, short run after the first results are already
        // stored. It covers 50 units in steps of 0.1 in the same units, e.g. 50 yd in 0.1 yd
        // steps, or 500 intervals. The reticle receives both collections.
        shotInfo.MaxDistance = new Distance(50, shotInfo.MaxDistance.SetUnit);
        shotInfo.Step = new Distance(0.1, shotInfo.Step.SetUnit);
        BallisticInfoCollection bic2 = ShotInfoController.Calculation.calculateShot(shotInfo);
        reticleControl.SetBallisticInfo(bic, bic2);
      }
      else
      {
        MessageBox.Show("Not all data required for calculation are filled");
      }
    }

    /// <summary>
    /// Without a file name it behaves like SaveAs. Otherwise GatherFrom runs first, so the file
    /// holds the controls' current values rather than those read at load time.
    /// </summary>
    public void Save()
    {
      if (mFileName == null)
      {
        SaveAs();
      }
      else
      {
        mSaveContoller.GatherFrom();
        mSaveContoller.Save(mFileName);
      }
    }

    /// <summary>
    /// mFileName and the caption change only after a successful save. Cancelling the dialog leaves
    /// the trace unsaved, and Save will prompt again.
    /// </summary>
    public void SaveAs()
    {
      SaveFileDialog fd = new SaveFileDialog();
      fd.Filter = "Trace files (*.trace)|*.trace|All Files|*.*";
      fd.RestoreDirectory = true;
      fd.InitialDirectory = Program.GetSubDir("traces");
      fd.CheckPathExists = true;
      fd.OverwritePrompt = true;
      if (fd.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
      {
        mSaveContoller.GatherFrom();
        mSaveContoller.Save(fd.FileName);
        mFileName = fd.FileName;
        this.Text = "Trace:" + mFileName;
      }
    }

    private void zoomAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      chartControl.ZoomAll();
    }

    private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
    {
      chartControl.CopyPicture();
    }

    private void saveImageToolStripMenuItem_Click(object sender, EventArgs e)
    {
      chartControl.SavePicture();
    }

    /// <summary>
    /// Sends the table's data under the ammo name to compare slot 0. The next three handlers use
    /// slots 1 to 3. The menu entries are enabled only while the table reports CanSave.
    /// </summary>
    private void addAsFirstToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Program.MainForm.AddToCompare(0, textBoxName.Text, ballisticInfoListControl.Data);
    }

    private void addAsSecondToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Program.MainForm.AddToCompare(1, textBoxName.Text, ballisticInfoListControl.Data);
    }

    private void addAsThirdToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Program.MainForm.AddToCompare(2, textBoxName.Text, ballisticInfoListControl.Data);
    }

    private void addAsFourthToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Program.MainForm.AddToCompare(3, textBoxName.Text, ballisticInfoListControl.Data);
    }

    /// <summary>
    /// Loads a reticle file into the reticle view and shows its name. A null result from the reader
    /// produces a message and leaves the current reticle in place.
    /// </summary>
    private void buttonLoad_Click(object sender, EventArgs e)
    {
      OpenFileDialog fd = new OpenFileDialog();
      fd.Filter = "Reticle Files (*.reticle)|*.reticle|All Files|*.*";
      fd.RestoreDirectory = true;
      fd.InitialDirectory = Program.GetSubDir("reticles");
      fd.CheckFileExists = true;
      if (fd.ShowDialog(this) == DialogResult.OK)
      {
        Reticle reticle = ReticleController.Serialization.Read(fd.FileName);
        if (reticle != null)
        {
          reticleControl.SetReticle(reticle);
          textBoxReticle.Text = reticle.Name;
        }
        else
        {
          MessageBox.Show("Reticle cannot be loaded");
        }
      }
    }

    /// <summary>
    /// Shared by all four BDC radio buttons. Switching buttons raises the event twice, once for the
    /// button being unchecked and once for the one being checked. Because the handler reads every
    /// button's state, both calls end in the same mode. With no button checked, it falls to None.
    /// </summary>
    private void checkBoxBDC_CheckedChanged(object sender, EventArgs e)
    {
      if (radioButtonBDCShortRange.Checked)
      {
        reticleControl.ShowBDC = ReticleControl.BDCMode.ShortRange;
      }
      else if (radioButtonBDCLongRange.Checked)
      {
        reticleControl.ShowBDC = ReticleControl.BDCMode.LongRange;
      }
      else if (radioButtonBDCDefault.Checked)
      {
        reticleControl.ShowBDC = ReticleControl.BDCMode.Default;
      }
      else
      {
        reticleControl.ShowBDC = ReticleControl.BDCMode.None;
      }
    }

    /// <summary>
    /// Unchecking clears the reticle's shot range, so no shot is drawn. Checking enables the
    /// distance box and applies its current value at once.
    /// </summary>
    private void checkBoxShowShot_CheckedChanged(object sender, EventArgs e)
    {
      distanceShot.Enabled = checkBoxShowShot.Checked;
      if (checkBoxShowShot.Checked == false)
      {
        reticleControl.ShotRange = null;
      }
      else
      {
        reticleControl.ShotRange = distanceShot.Value;
      }
    }

    /// <summary>
    /// Keeps the reticle's shot range in step with the distance box while showing the shot is
    /// enabled.
    /// </summary>
    private void distanceShot_ValueChanged(object sender, EventArgs e)
    {
      reticleControl.ShotRange = distanceShot.Value;
    }

    private void buttonCopyReticle_Click(object sender, EventArgs e)
    {
      reticleControl.Copy();
    }

    /// <summary>
    /// The reticle factor is From divided by To. For example, 2 of a 4x scope gives 0.5, and the
    /// designer's 4 of 4 gives 1, matching the control's initial Factor. To has a minimum of 1, so
    /// the division never meets zero.
    /// </summary>
    void ScaleSet()
    {
      double a = (double) numericUpDownFrom.Value;
      double b = (double) numericUpDownTo.Value; 
      reticleControl.Factor = a / b;
    }

    /// <summary>
    /// The sight height preset items are Distance objects. Choosing one copies it into the sight
    /// height box, and an index outside the list is ignored.
    /// </summary>
    private void comboBoxSightHeight_SelectedIndexChanged(object sender, EventArgs e)
    {
      int index = comboBoxSightHeight.SelectedIndex;
      if (index >= 0 && index < comboBoxSightHeight.Items.Count)
      {
        distanceSightHeight.Value = comboBoxSightHeight.Items[index] as Distance;
      }
    }

    /// <summary>
    /// The BC is written only when the dialog returns Yes. It is formatted with three decimals in
    /// the invariant culture, so 0.4567 becomes "0.457" and Calculate can parse it back.
    /// </summary>
    private void buttonCalcBC1_Click(object sender, EventArgs e)
    {
      BCCalcVelocity bccv = new BCCalcVelocity();
      if (bccv.ShowDialog(this) == DialogResult.Yes)
      {
        textBoxBC.Text = bccv.BC.ToString("0.000", CultureInfo.InvariantCulture);
      }
    }

    private void buttonCalcBC2_Click(object sender, EventArgs e)
    {
      BCCalcBullet bccb = new BCCalcBullet();
      if (bccb.ShowDialog(this) == DialogResult.Yes)
      {
        textBoxBC.Text = bccb.BC.ToString("0.000", CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    /// Copies a preset's diameter, length and twist. The twist direction is always set to
    /// right-hand, whatever was chosen before.
    /// </summary>
    private void comboBoxDriftPreset_SelectedIndexChanged(object sender, EventArgs e)
    {
      int index = comboBoxDriftPreset.SelectedIndex;
      if (index >= 0 && index < comboBoxDriftPreset.Items.Count)
      {
        DriftInfoPreset p = comboBoxDriftPreset.Items[index] as DriftInfoPreset;
        if (p != null)
        {
          distanceSpinBulletDiameter.Value = p.BulletDiameter;
          distanceSpinBulletLength.Value = p.BulletLength;
          distanceSpinRiflingTwist.Value = p.RiflingTwist;
          radioButtonLH.Checked = false;
          radioButtonRH.Checked = true;
        }
      }
    }

    private void numericUpDownFrom_ValueChanged(object sender, EventArgs e)
    {
      ScaleSet();
    }

    /// <summary>
    /// Keeps From at or below To. Lowering To from 4 to 2 with From at 3, for example, caps From's
    /// maximum at 2 and pulls its value down to 2. The factor is then recomputed.
    /// </summary>
    private void numericUpDownTo_ValueChanged(object sender, EventArgs e)
    {
      numericUpDownFrom.Maximum = numericUpDownTo.Value;
      if (numericUpDownFrom.Value > numericUpDownTo.Value)
      {
        numericUpDownFrom.Value = numericUpDownTo.Value;
      }

      ScaleSet();
    }

    /// <summary>
    /// Each chart display handler only switches what the chart plots. The drop-down handler then
    /// shows that display checked and disabled.
    /// </summary>
    private void velocityToolStripMenuItem_Click(object sender, EventArgs e)
    {
      chartControl.Display = ChartControl.DisplayInfo.Velocity;
    }

    private void energyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      chartControl.Display = ChartControl.DisplayInfo.Energy;
    }

    private void pathToolStripMenuItem_Click(object sender, EventArgs e)
    {
      chartControl.Display = ChartControl.DisplayInfo.Path;
    }

    private void holdToolStripMenuItem_Click(object sender, EventArgs e)
    {
      chartControl.Display = ChartControl.DisplayInfo.Hold;
    }

    private void windageToolStripMenuItem_Click(object sender, EventArgs e)
    {
      chartControl.Display = ChartControl.DisplayInfo.Windage;
    }

    private void windageAdjustmentToolStripMenuItem_Click(object sender, EventArgs e)
    {
      chartControl.Display = ChartControl.DisplayInfo.WindageAdj;
    }

    private void optimalGameWeightToolStripMenuItem_Click(object sender, EventArgs e)
    {
      chartControl.Display = ChartControl.DisplayInfo.OptimalGameWeight;
    }

    private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {

    }

    /// <summary>
    /// The caption tracks the ammo name only until the trace has a file name.
    /// </summary>
    private void textBoxName_TextChanged(object sender, EventArgs e)
    {
      if (mFileName == null)
      {
        this.Text = "New: " + textBoxName.Text;
      }
    }

  }
}
