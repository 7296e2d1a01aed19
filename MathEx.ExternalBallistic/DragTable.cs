using System;

namespace MathEx.ExternalBallistic
{
    /// <summary>
    /// A standard drag function: the drag coefficient of the reference projectile against the
    /// Mach number, linearly interpolated between the tabulated points.
    /// </summary>
    public class DragTable
    {
        private readonly string mName;
        private readonly double[] mMach;
        private readonly double[] mCoefficient;

        /// <summary>
        /// points holds pairs of Mach number and drag coefficient in rising Mach order.
        /// </summary>
        internal DragTable(string name, double[] points)
        {
            mName = name;
            mMach = new double[points.Length / 2];
            mCoefficient = new double[points.Length / 2];
            for (int i = 0; i < mMach.Length; i++)
            {
                mMach[i] = points[2 * i];
                mCoefficient[i] = points[2 * i + 1];
            }
        }

        internal string Name
        {
            get { return mName; }
        }

        /// <summary>
        /// Outside the table the first or last coefficient is used.
        /// </summary>
        internal double DragCoefficient(double mach)
        {
            int index = Array.BinarySearch(mMach, mach);
            if (index >= 0)
            {
                return mCoefficient[index];
            }
            index = ~index;
            if (index == 0)
            {
                return mCoefficient[0];
            }
            if (index == mMach.Length)
            {
                return mCoefficient[mMach.Length - 1];
            }
            double f = (mach - mMach[index - 1]) / (mMach[index] - mMach[index - 1]);
            return mCoefficient[index - 1] + f * (mCoefficient[index] - mCoefficient[index - 1]);
        }
    }
}
