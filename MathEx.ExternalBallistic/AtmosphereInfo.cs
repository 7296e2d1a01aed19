using MathEx.ExternalBallistic.Units;

namespace MathEx.ExternalBallistic
{
    /// <summary>
    /// The air the bullet flies through. Pressure is the barometric pressure corrected to sea
    /// level; Humidity is a fraction (0.78 for 78 %).
    /// </summary>
    public class AtmosphereInfo
    {
        /// <summary>
        /// The standard atmosphere at sea level: 59 °F, 29.92 inHg, 78 % humidity.
        /// </summary>
        public AtmosphereInfo()
        {
            Altitude = new Distance(0, Distance.Unit.Feet);
            Temperature = new Temperature(59, Temperature.Unit.F);
            Pressure = new Pressure(29.92, Pressure.Unit.InHg);
            Humidity = 0.78;
        }

        public Distance Altitude { get; set; }

        public Temperature Temperature { get; set; }

        public Pressure Pressure { get; set; }

        public double Humidity { get; set; }
    }
}
