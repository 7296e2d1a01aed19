using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Xml.XPath;

namespace BallisticCalculator
{
    /// <summary>
    /// Display a ballistic table using a reticle.
    /// </summary>
    public class ReticleControl : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Caches one entry per reticle BDC mark that passed the BDCMode filter. It is emptied
        /// whenever Factor, the reticle, Zero, the tables or ShowBDC change, and OnPaint refills it
        /// when empty. Imperial does not clear it, because distances are stored in yards and
        /// converted only when drawn.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Icon mShotIcon;
        private MathEx.ExternalBallistic.Units.Distance mShotRange;
        private Reticle mReticle;
        private MathEx.ExternalBallistic.BallisticInfoCollection mInfo;
        private MathEx.ExternalBallistic.BallisticInfoCollection mShortRangeInfo;
        private BDCMode mShowBDC;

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
            // The font and both brushes come from field initializers and belong to this control,
            // so they are released only on the managed path.
            if (disposing)
            {
                mFont.Dispose();
                mRedBrush.Dispose();
                mWhiteBrush.Dispose();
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The distance of the shot.  null if no shoot has been fired.
        /// </summary>
        public MathEx.ExternalBallistic.Units.Distance ShotRange
        {
            get
            {
                return this.mShotRange;
            }

            set
            {
                this.mShotRange = value;
                this.Invalidate();
            }
        }

        private double mFactor = 1;

        /// <summary>
        /// The Factor value to show on the display..
        /// </summary>
        /// <value>The Factor.</value>
        public double Factor
        {
            get
            {
                return this.mFactor;
            }

            set
            {
                // The value is stored even when no reticle is set, so SetReticle can apply it
                // later. Cached BDC distances depend on the scale, so they are dropped.
                this.mFactor = value;
                if (this.mReticle != null)
                {
                    this.mReticle.Factor = value;
                }

                if (this.mBDCs.Count > 0)
                {
                    this.mBDCs.Clear();
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// One BDC label: y is the mark's pixel row on the reticle image, and distance is the
        /// interpolated range in yards.
        /// </summary>
        struct BDCInfo
        {
            internal int y;
            internal MathEx.ExternalBallistic.Units.Distance distance;

            internal BDCInfo(int _y, MathEx.ExternalBallistic.Units.Distance _distance)
            {
                this.y = _y;
                this.distance = _distance;
            }
        }

        private System.Collections.Generic.List<BDCInfo> mBDCs = new System.Collections.Generic.List<BDCInfo>();
        private bool mImperial = true;
        private System.Drawing.Font mFont = new System.Drawing.Font("Microsoft Sans Serif", 6, System.Drawing.FontStyle.Regular);
        private System.Drawing.Brush mRedBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
        private System.Drawing.Brush mWhiteBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);

        /// <summary>
        /// Create new ReticleControl instance.
        /// </summary>
        public ReticleControl()
        {
            this.InitializeComponent();
            this.mShotIcon = Resources.Resource1.shotIcon;
        }

        /// <summary>
        /// Specity the reticle to display.
        /// </summary>
        /// <param name="reticle"></param>
        internal void SetReticle(Reticle reticle)
        {
            // The current Factor is pushed into each new reticle, so the property and the reticle
            // never disagree. A null reticle also clears the picture, and OnPaint then draws no
            // BDC or shot marks.
            this.mReticle = reticle;
            if (this.mReticle != null)
            {
                this.mReticle.Factor = this.mFactor;
                this.Image = reticle.Image;
            }
            else
            {
                this.Image = null;
            }
            this.mBDCs.Clear();
            this.Invalidate();
        }

        public double Zero
        {
            // This setter does not repaint. The cleared cache is rebuilt at the next paint. The
            // value is compared with distances in yards.
            set
            {
                this.mZero = value;
                if (this.mBDCs != null)
                {
                    this.mBDCs.Clear();
                }
            }
        }

        internal void SetBallisticInfo(MathEx.ExternalBallistic.BallisticInfoCollection info)
        {
            SetBallisticInfo(info, null);
        }

        /// <summary>
        /// A null shortRangeInfo makes every lookup use info alone. Both tables change the BDC
        /// distances, so the cache is dropped.
        /// </summary>
        internal void SetBallisticInfo(MathEx.ExternalBallistic.BallisticInfoCollection info, MathEx.ExternalBallistic.BallisticInfoCollection shortRangeInfo)
        {
            this.mInfo = info;
            this.mShortRangeInfo = shortRangeInfo;

            this.mBDCs.Clear();
            this.Invalidate();
        }

        internal bool CanBDC()
        {
            // This is the same condition OnPaint needs before it draws any BDC label, apart from
            // the display mode.
            return (this.mReticle != null && this.mInfo != null && this.mReticle.BDCCount > 0);
        }

        /// <summary>
        /// Get or set a valueto indicate if we should show BDC measurement on the reticle.
        /// </summary>
        public BDCMode ShowBDC
        {
            get
            {
                return this.mShowBDC;
            }
            set
            {
                this.mShowBDC = value;
                this.mBDCs.Clear();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Get or set a valueto indicate if we should show Imperial or Metric measurement on the reticle.
        /// </summary>
        public bool Imperial
        {
            get
            {
                return this.mImperial;
            }
            set
            {
                this.mImperial = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// This is an inclusive range test that ignores the order of the bounds, because holds or
        /// ranges may fall or rise between rows. For example, IsBettween(5, 8, 2) is true.
        /// </summary>
        private static bool IsBettween(double v, double r1, double r2)
        {
            if (r1 > r2)
            {
                double t = r2;
                r2 = r1;
                r1 = t;
            }
            return (v >= r1 && v <= r2);
        }

        /// <summary>
        /// Specify which BDC distances are shown on the reticle.
        /// </summary>
        public enum BDCMode
        {
            None,
            LongRange,
            ShortRange,
            Default
        }
        private double mZero = 100.0;

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // The scale is printed with the invariant culture, so 0.5 always reads "Scale: 0.5"
            // whatever the locale.
            if (this.mFactor != 1)
            {
                pe.Graphics.DrawString("Scale: " + this.mFactor.ToString("g", CultureInfo.InvariantCulture), this.mFont, this.mRedBrush, 0, 0);
            }

            if (this.mShowBDC != BDCMode.None && this.mReticle != null && this.mReticle.BDCCount > 0 && this.mInfo != null)
            {
                // The BDC distances are worked out only when the cache is empty, not on every
                // paint.
                if (this.mBDCs.Count == 0)
                {
                    for (int bdc = 0; bdc < this.mReticle.BDCCount; bdc++)
                    {
                        int bdcPosition = this.mReticle.GetBDC(bdc);
                        MathEx.ExternalBallistic.Units.Angle hold = this.mReticle.GetBDCHold(bdc);
                        double y = hold.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);

                        // -1 marks "no segment found". It sends the search on to the main table
                        // and is finally rejected by the distance > 0 test.
                        double distance = -1;
                        if (this.mShortRangeInfo != null && this.mShowBDC == BDCMode.ShortRange)
                        {
                            // The search starts at the second row, so the segment from row 0 to
                            // row 1 is never matched. The first segment whose holds bracket the
                            // mark's hold wins.
                            for (int i = 1; i < this.mShortRangeInfo.Count - 1; i++)
                            {
                                double y1 = this.mShortRangeInfo[i].Hold.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                                double y2 = this.mShortRangeInfo[i + 1].Hold.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                                if (IsBettween(y, y1, y2))
                                {
                                    double v1 = this.mShortRangeInfo[i].Range.Get(MathEx.ExternalBallistic.Units.Distance.Unit.Yard);
                                    double v2 = this.mShortRangeInfo[i + 1].Range.Get(MathEx.ExternalBallistic.Units.Distance.Unit.Yard);
                                    // Linear interpolation of range against hold. For a hold of 11
                                    // MOA between rows at 10 MOA/475 yd and 12 MOA/525 yd, the
                                    // result is 475 + 0.5 × 50 = 500 yd.
                                    distance = v1 + (y - y1) / (y2 - y1) * (v2 - v1);
                                    break;
                                }
                            }
                        }
                        if (distance < 0)
                        {
                            // There is no general break here, so the last bracketing segment
                            // overwrites earlier ones. In ShortRange, the first crossing inside
                            // mZero stops the search.
                            for (int i = 1; i < this.mInfo.Count - 1; i++)
                            {
                                double y1 = this.mInfo[i].Hold.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                                double y2 = this.mInfo[i + 1].Hold.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                                if (IsBettween(y, y1, y2))
                                {
                                    double v1 = this.mInfo[i].Range.Get(MathEx.ExternalBallistic.Units.Distance.Unit.Yard);
                                    double v2 = this.mInfo[i + 1].Range.Get(MathEx.ExternalBallistic.Units.Distance.Unit.Yard);
                                    distance = v1 + (y - y1) / (y2 - y1) * (v2 - v1);

                                    if (this.mShowBDC == BDCMode.ShortRange && distance < this.mZero)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        // Exactly 0 is dropped together with the -1 "not found" value.
                        if (distance > 0)
                        {
                            if ((this.mShowBDC == BDCMode.LongRange && distance > this.mZero) ||
                                (this.mShowBDC == BDCMode.ShortRange && distance < this.mZero) ||
                                this.mShowBDC == BDCMode.Default)
                            {
                                this.mBDCs.Add(new BDCInfo(bdcPosition, new MathEx.ExternalBallistic.Units.Distance(distance, MathEx.ExternalBallistic.Units.Distance.Unit.Yard)));
                            }
                        }
                    }
                }
                for (int i = 0; i < this.mBDCs.Count; i++)
                {
                    BDCInfo entry = this.mBDCs[i];
                    // Marks whose row lies outside the image are skipped.
                    if (entry.y >= 0 && entry.y < this.Image.Height && entry.distance.Get(MathEx.ExternalBallistic.Units.Distance.Unit.Yard) >= 0)
                    {
                        int numberDigits = 0;
                        // Distances under 10 in the shown unit get one decimal place. Larger ones
                        // get none.
                        if (entry.distance.Get(this.mImperial ? MathEx.ExternalBallistic.Units.Distance.Unit.Yard : MathEx.ExternalBallistic.Units.Distance.Unit.Meter) < 10)
                        {
                            numberDigits = 1;
                        }
                        string sDistance = entry.distance.ToString(this.mImperial ? MathEx.ExternalBallistic.Units.Distance.Unit.Yard : MathEx.ExternalBallistic.Units.Distance.Unit.Meter, true, numberDigits);
                        System.Drawing.SizeF sSize = pe.Graphics.MeasureString(sDistance, mFont);
                        // The label is centred on the mark's row. A mark at y = 200 with a
                        // 10-pixel-high label is drawn from y = 195, 20 pixels right of the
                        // reticle's X.
                        float y = entry.y - sSize.Height / 2;
                        pe.Graphics.FillRectangle(this.mWhiteBrush, this.mReticle.X + 20, y, sSize.Width, sSize.Height);
                        pe.Graphics.DrawString(sDistance, mFont, this.mRedBrush, this.mReticle.X + 20, y);
                    }
                }
            }
            // The shot marker needs a shot range, a reticle and the main table. The short-range
            // table is tried first and the main table only if nothing matched.
            if (this.mShotRange != null && this.mReticle != null && this.mInfo != null)
            {
                MathEx.ExternalBallistic.Units.Angle yPosition = null;
                MathEx.ExternalBallistic.Units.Angle xPosition = null;
                double v = this.mShotRange.Get(MathEx.ExternalBallistic.Units.Distance.Unit.Yard);
                if (this.mShortRangeInfo != null)
                {
                    // There is no break, so the last segment whose ranges bracket the shot range
                    // wins. At an exact row value both neighbouring segments match and give the
                    // same hold.
                    for (int i = 0; i < this.mShortRangeInfo.Count - 1; i++)
                    {
                        double v1 = this.mShortRangeInfo[i].Range.Get(MathEx.ExternalBallistic.Units.Distance.Unit.Yard);
                        double v2 = this.mShortRangeInfo[i + 1].Range.Get(MathEx.ExternalBallistic.Units.Distance.Unit.Yard);
                        if (IsBettween(v, v1, v2))
                        {
                            double r;
                            double y1 = this.mShortRangeInfo[i].Hold.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                            double y2 = this.mShortRangeInfo[i + 1].Hold.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                            // Hold and windage are interpolated by range. At 500 yd between 475
                            // yd/10 MOA and 525 yd/12 MOA, r = 10 + 25/50 × 2 = 11 MOA. Both
                            // angles have their sign flipped before AngleToPosition.
                            r = y1 + (v - v1) / (v2 - v1) * (y2 - y1);
                            yPosition = new MathEx.ExternalBallistic.Units.Angle(-r, MathEx.ExternalBallistic.Units.Angle.Unit.MOA);

                            y1 = this.mShortRangeInfo[i].WindageCorrection.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                            y2 = this.mShortRangeInfo[i + 1].WindageCorrection.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                            r = y1 + (v - v1) / (v2 - v1) * (y2 - y1);
                            xPosition = new MathEx.ExternalBallistic.Units.Angle(-r, MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                        }
                    }
                }
                if (yPosition == null)
                {
                    for (int i = 0; i < this.mInfo.Count - 1; i++)
                    {
                        double v1 = this.mInfo[i].Range.Get(MathEx.ExternalBallistic.Units.Distance.Unit.Yard);
                        double v2 = this.mInfo[i + 1].Range.Get(MathEx.ExternalBallistic.Units.Distance.Unit.Yard);
                        if (IsBettween(v, v1, v2))
                        {
                            double r;
                            double y1 = this.mInfo[i].Hold.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                            double y2 = this.mInfo[i + 1].Hold.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                            r = y1 + (v - v1) / (v2 - v1) * (y2 - y1);
                            yPosition = new MathEx.ExternalBallistic.Units.Angle(-r, MathEx.ExternalBallistic.Units.Angle.Unit.MOA);

                            y1 = this.mInfo[i].WindageCorrection.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                            y2 = this.mInfo[i + 1].WindageCorrection.Get(MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                            r = y1 + (v - v1) / (v2 - v1) * (y2 - y1);
                            xPosition = new MathEx.ExternalBallistic.Units.Angle(-r, MathEx.ExternalBallistic.Units.Angle.Unit.MOA);
                        }
                    }
                }
                if (yPosition != null && xPosition != null)
                {
                    int x;
                    int y;
                    this.mReticle.AngleToPosition(xPosition, yPosition, out x, out y);
                    // This shifts the icon so its hot spot lands on the computed point, not on its
                    // top-left corner.
                    x -= 15;
                    y -= 16;
                    // The drawing window is fixed at 16..484 pixels, a 16-pixel margin inside a
                    // 500-pixel square like the one ToImage uses. It does not follow the image
                    // size.
                    if (x > 16 && x < 484 && y > 16 && y < 484)
                    {
                        pe.Graphics.DrawIcon(this.mShotIcon, x, y);
                    }
                }
            }
        }

        private System.Drawing.Image ToImage()
        {
            // The control is rendered off screen through the same OnPaint, so a copy shows the
            // scale, BDC labels and shot marker. That paint also fills the BDC cache.
            const int cDest = 500;
            System.Drawing.Bitmap bm = new System.Drawing.Bitmap(cDest, cDest);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bm))
            {
                PaintEventArgs e = new PaintEventArgs(g, new System.Drawing.Rectangle(0, 0, cDest, cDest));
                this.OnPaint(e);
            }
            return bm;
        }

        /// <summary>
        /// Copy the image to the clipboard.
        /// </summary>
        public void Copy()
        {
            // The clipboard is emptied before the new image is set.
            Clipboard.Clear();

            Clipboard.SetImage(this.ToImage());
        }
    }
}
