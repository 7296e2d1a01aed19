using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    /// <summary>
    /// A named set of spin drift inputs for a common cartridge. The combo box shows the name.
    /// The twist direction is not kept: choosing a preset always selects a right-hand twist.
    /// </summary>
    public class DriftInfoPreset
    {
        private string mName;

        public DriftInfoPreset( string name, Distance bulletDiameter, Distance bulletLength, Distance riflingTwist, bool rightHandTwist )
        {
            mName = name;
            BulletDiameter = bulletDiameter;
            BulletLength = bulletLength;
            RiflingTwist = riflingTwist;
        }

        public Distance BulletDiameter { get; private set; }

        public Distance BulletLength { get; private set; }

        public Distance RiflingTwist { get; private set; }

        public override string ToString()
        {
            return mName;
        }
    }
}
