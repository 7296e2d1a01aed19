using MathEx.ExternalBallistic.Units;

namespace MathEx.ExternalBallistic
{
    /// <summary>
    /// Everything one trajectory is calculated from. The table runs from 0 to MaxDistance in
    /// Step increments, both unset at first. A null drift leaves spin drift out. The name is
    /// not used by the calculation.
    /// </summary>
    public class ShotInfo
    {
        public ShotInfo(string name, AmmoInfo ammo, ZeroInfo zero, AtmosphereInfo atmosphere, WindInfo wind, Angle shotAngle, DriftInfo drift)
        {
            Ammo = ammo;
            Zero = zero;
            Atmosphere = atmosphere;
            Wind = wind;
            ShotAngle = shotAngle;
            Drift = drift;
        }

        internal AmmoInfo Ammo { get; private set; }

        public ZeroInfo Zero { get; private set; }

        internal AtmosphereInfo Atmosphere { get; private set; }

        internal WindInfo Wind { get; private set; }

        internal Angle ShotAngle { get; private set; }

        internal DriftInfo Drift { get; private set; }

        public Distance MaxDistance { get; set; }

        public Distance Step { get; set; }
    }
}
