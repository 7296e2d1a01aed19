using MathEx.ExternalBallistic.Units;

namespace MathEx.ExternalBallistic
{
    /// <summary>
    /// How the rifle was zeroed: the ammo used, the height of the sight over the bore and the
    /// distance at which the bullet crosses the line of sight.
    /// </summary>
    public class ZeroInfo
    {
        public ZeroInfo(AmmoInfo zeroAmmo, Distance sightHeight, Distance zeroDistance)
        {
            Ammo = zeroAmmo;
            SightHeight = sightHeight;
            ZeroDistance = zeroDistance;
        }

        internal AmmoInfo Ammo { get; private set; }

        internal Distance SightHeight { get; private set; }

        public Distance ZeroDistance { get; private set; }
    }
}
