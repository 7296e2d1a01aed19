using MathEx.ExternalBallistic.Units;

namespace MathEx.ExternalBallistic
{
    /// <summary>
    /// What the trajectory needs of a cartridge: its drag function, its ballistic coefficient
    /// for that function, muzzle velocity and bullet weight.
    /// </summary>
    public class AmmoInfo
    {
        public AmmoInfo(DragTable table, double ballisticCoefficient, Velocity muzzleVelocity, Weight bulletWeight)
        {
            Table = table;
            BallisticCoefficient = ballisticCoefficient;
            MuzzleVelocity = muzzleVelocity;
            BulletWeight = bulletWeight;
        }

        public DragTable Table { get; private set; }

        public double BallisticCoefficient { get; private set; }

        public Velocity MuzzleVelocity { get; private set; }

        public Weight BulletWeight { get; private set; }
    }
}
