using MathEx.ExternalBallistic.Units;

namespace MathEx.ExternalBallistic
{
    /// <summary>
    /// The bullet and barrel data that spin drift is estimated from. The twist is the length of
    /// barrel for one turn of the rifling.
    /// </summary>
    public class DriftInfo
    {
        public DriftInfo(Distance bulletLength, Distance bulletDiameter, Distance riflingTwist, bool rightHandTwist)
        {
            BulletLength = bulletLength;
            BulletDiameter = bulletDiameter;
            RiflingTwist = riflingTwist;
            RightHandTwist = rightHandTwist;
        }

        internal Distance BulletLength { get; private set; }

        internal Distance BulletDiameter { get; private set; }

        internal Distance RiflingTwist { get; private set; }

        internal bool RightHandTwist { get; private set; }
    }
}
