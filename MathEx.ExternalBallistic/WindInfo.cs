using MathEx.ExternalBallistic.Units;

namespace MathEx.ExternalBallistic
{
    /// <summary>
    /// The wind: 0° blows from straight ahead, 90° from right to left, 270° from left to right.
    /// </summary>
    public class WindInfo
    {
        public WindInfo(Angle direction, Velocity speed)
        {
            Direction = direction;
            Speed = speed;
        }

        internal Angle Direction { get; private set; }

        internal Velocity Speed { get; private set; }
    }
}
