using MathEx.ExternalBallistic.Units;

namespace MathEx.ExternalBallistic
{
    /// <summary>
    /// A cartridge as kept in an .ammo file: the ballistic data with its name, source, caliber,
    /// bullet type and the barrel length it was measured with. Any of the texts and values may
    /// be null when a file lacks them.
    /// </summary>
    public class AmmoInfoEx : AmmoInfo
    {
        public AmmoInfoEx(string source, string name, string caliber, string bulletType, Weight bulletWeight,
            DragTable table, double ballisticCoefficient, Velocity muzzleVelocity, Distance barrelLength)
            : base(table, ballisticCoefficient, muzzleVelocity, bulletWeight)
        {
            Source = source;
            Name = name;
            Caliber = caliber;
            BulletType = bulletType;
            BarrelLength = barrelLength;
        }

        public string Source { get; private set; }

        public string Name { get; private set; }

        public string Caliber { get; private set; }

        public string BulletType { get; private set; }

        public Distance BarrelLength { get; private set; }
    }
}
