/*
 * Converts between angles in mils and pixel positions on a reticle image. The center pixel (mX,
 * mY) is zero angle. mRes is mils per pixel, and Factor divides it, so the scale is mRes / mFactor
 * mils per pixel. BDC marks are stored as pixel rows and can be read back as holdover angles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    internal class Reticle
    {
        private string mName;
        private double mFactor;

        private int mX;
        private int mY;
        private double mRes;
        private List<int> mBDC = new List<int>();

        private Image mImage;

        public string Name
        {
            get { return mName; }
        }

        public double Factor
        {
            get { return mFactor; }
            set { mFactor = value; }
        }

        public int BDCCount
        {
            get { return mBDC.Count; }
        }

        public Image Image
        {
            get { return mImage; }
        }

        public Reticle( string name, int x, int y, Angle angleRes, int pixelRes, Image image )
        {
            mName = name;
            mX = x;
            mY = y;
            // Mils per pixel; for example, 10 mil over 100 pixels gives 0.1. The loader only
            // builds a Reticle when pixelRes is positive.
            mRes = angleRes.Get( Angle.Unit.Mil ) / pixelRes;
            mImage = image;
        }

        public void AngleToPosition( Angle ax, Angle ay, out int x, out int y )
        {
            // Factor must be set before converting, because it is 0 until assigned. With mRes 0.1
            // and Factor 2, one pixel is 0.05 mil, so 1 mil lands 20 pixels from center.
            x = mX + (int)Math.Round( ax.Get( Angle.Unit.Mil ) / ( mRes / mFactor ) );
            y = mY + (int)Math.Round( ay.Get( Angle.Unit.Mil ) / ( mRes / mFactor ) );
        }

        public void PositionToAngle( int x, int y, out Angle ax, out Angle ay )
        {
            // Inverse of AngleToPosition, with the same scale and no rounding, so the results can
            // have fractional mils.
            ax = new Angle( ( x - mX ) * ( mRes / mFactor ), Angle.Unit.Mil );
            ay = new Angle( ( y - mY ) * ( mRes / mFactor ), Angle.Unit.Mil );
        }

        internal void AddBDC( int bdc )
        {
            mBDC.Add( bdc );
        }

        internal int GetBDC( int index )
        {
            // An index at or beyond BDCCount throws.
            return mBDC[ index ];
        }

        internal Angle GetBDCHold( int index )
        {
            // Image rows grow downward, so the sign is flipped. A mark 50 pixels below center at
            // 0.1 mil per pixel gives a hold of -5 mil.
            return new Angle( -( mBDC[ index ] - mY ) * ( mRes / mFactor ), Angle.Unit.Mil );
        }

        public int X
        {
            get { return mX; }
        }

        public int Y
        {
            get { return mY; }
        }
    }
}
