using System;
using MathEx.ExternalBallistic.Units;

namespace MathEx.ExternalBallistic
{
    /// <summary>
    /// One row of a trajectory. Path is the height over the line of sight and Hold its angle
    /// from the sight, both negative below; Windage is positive to the right and
    /// WindageCorrection the angle that cancels it.
    /// </summary>
    public class BallisticInfo
    {
        internal BallisticInfo(Distance range, Velocity bulletVelocity, Energy bulletEnergy, Distance path, Angle hold,
            Distance windage, Angle windageCorrection, Weight optimalGameWeight, TimeSpan time)
        {
            Range = range;
            BulletVelocity = bulletVelocity;
            BulletEnergy = bulletEnergy;
            Path = path;
            Hold = hold;
            Windage = windage;
            WindageCorrection = windageCorrection;
            OptimalGameWeight = optimalGameWeight;
            Time = time;
        }

        public Distance Range { get; private set; }

        public Velocity BulletVelocity { get; private set; }

        public Energy BulletEnergy { get; private set; }

        public Distance Path { get; private set; }

        public Angle Hold { get; private set; }

        public Distance Windage { get; private set; }

        public Angle WindageCorrection { get; private set; }

        public Weight OptimalGameWeight { get; private set; }

        public TimeSpan Time { get; private set; }
    }
}
