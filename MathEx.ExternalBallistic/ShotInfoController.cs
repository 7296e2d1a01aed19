using System;
using System.Collections.Generic;
using MathEx.ExternalBallistic.Units;

namespace MathEx.ExternalBallistic
{
    public static class ShotInfoController
    {
        /// <summary>
        /// A point-mass trajectory integrated in small time steps, in feet and seconds: drag from
        /// the ammo's drag table, scaled by its BC and the air density; gravity; wind.
        /// </summary>
        public static class Calculation
        {
            /// <summary>
            /// Drag deceleration per (ft/s)² for a BC in lb/in² and a drag coefficient of 1: the
            /// standard air density, 0.0764742 lb/ft³, times π / (8 × 144).
            /// </summary>
            private const double cDragFactor = 2.08551e-4;
            private const double cGravity = 32.17405;
            private const double cStandardPressure = 29.92;
            private const double cStandardTemperature = 518.67;
            /// <summary>
            /// About how far the bullet flies in one integration step, in feet.
            /// </summary>
            private const double cStepLength = 0.5;
            private const double cMaxFlightTime = 60;

            /// <summary>
            /// One point of a flight in the frame of the line of sight, in feet and seconds: the
            /// range along it, the height over it and the drift to the right.
            /// </summary>
            private struct Point
            {
                internal double Time;
                internal double Range;
                internal double Height;
                internal double Drift;
                internal double Velocity;
            }

            /// <summary>
            /// False when the ammo, zero, atmosphere or wind is missing, a BC, muzzle velocity,
            /// bullet weight, zero distance, maximum distance or step is not positive, or a given
            /// drift has a length, diameter or twist that is not positive.
            /// </summary>
            public static bool canCalculate(ShotInfo shot)
            {
                if (shot.Zero == null || shot.Atmosphere == null || shot.Wind == null ||
                    !IsValid(shot.Ammo) || !IsValid(shot.Zero.Ammo) ||
                    !IsPositive(shot.Zero.ZeroDistance) || !IsPositive(shot.MaxDistance) || !IsPositive(shot.Step))
                {
                    return false;
                }
                DriftInfo drift = shot.Drift;
                return drift == null ||
                    (IsPositive(drift.BulletLength) && IsPositive(drift.BulletDiameter) && IsPositive(drift.RiflingTwist));
            }

            private static bool IsValid(AmmoInfo ammo)
            {
                return ammo != null && ammo.Table != null && ammo.BallisticCoefficient > 0 &&
                    ammo.MuzzleVelocity != null && ammo.MuzzleVelocity.Get(Velocity.Unit.FeetPerSecond) > 0 &&
                    ammo.BulletWeight != null && ammo.BulletWeight.Get(Weight.Unit.Grain) > 0;
            }

            private static bool IsPositive(Distance distance)
            {
                return distance != null && distance.Get(Distance.Unit.Feet) > 0;
            }

            /// <summary>
            /// One row for each range 0, Step, 2·Step, ... up to MaxDistance, in the unit of Step.
            /// The bore is first zeroed with the zero ammo on a level line of sight, then the shot
            /// ammo is fired at that angle to a line of sight inclined by the shot angle.
            /// </summary>
            public static BallisticInfoCollection calculateShot(ShotInfo shot)
            {
                AtmosphereInfo atmosphere = shot.Atmosphere;
                double temperature = atmosphere.Temperature.Get(Temperature.Unit.F);
                double rankine = temperature + 459.67;
                // The barometric pressure is corrected to sea level; at altitude the air is
                // thinner by the standard lapse.
                double pressure = atmosphere.Pressure.Get(Pressure.Unit.InHg) *
                    Math.Pow(1 - 6.8753e-6 * atmosphere.Altitude.Get(Distance.Unit.Feet), 5.2559);
                double celsius = (temperature - 32) / 1.8;
                double vapour = atmosphere.Humidity * 6.1078 * Math.Pow(10, 7.5 * celsius / (celsius + 237.3)) / 33.8639;
                double density = (pressure - 0.3783 * vapour) / cStandardPressure * cStandardTemperature / rankine;
                double speedOfSound = 49.0223 * Math.Sqrt(rankine);

                double sightHeight = shot.Zero.SightHeight.Get(Distance.Unit.Feet);
                double zeroDistance = shot.Zero.ZeroDistance.Get(Distance.Unit.Feet);
                double elevation = 0;
                for (int i = 0; i < 20; i++)
                {
                    List<Point> zero = Fly(shot.Zero.Ammo, density, speedOfSound, sightHeight, 0, elevation, 0, 0, new double[] { zeroDistance });
                    if (zero.Count == 0 || Math.Abs(zero[0].Height) < 1e-5)
                    {
                        break;
                    }
                    elevation -= zero[0].Height / zeroDistance;
                }

                Distance.Unit unit = shot.Step.SetUnit;
                double step = shot.Step.Get(unit);
                double[] ranges = new double[(int)Math.Floor(shot.MaxDistance.Get(unit) / step + 1e-9) + 1];
                for (int i = 0; i < ranges.Length; i++)
                {
                    ranges[i] = Distance.Convert(i * step, unit, Distance.Unit.Feet);
                }
                double direction = shot.Wind.Direction.Get(Angle.Unit.Mil) / 1000;
                double windSpeed = shot.Wind.Speed.Get(Velocity.Unit.FeetPerSecond);
                List<Point> points = Fly(shot.Ammo, density, speedOfSound, sightHeight, shot.ShotAngle.Get(Angle.Unit.Mil) / 1000, elevation,
                    -windSpeed * Math.Cos(direction), -windSpeed * Math.Sin(direction), ranges);

                double grains = shot.Ammo.BulletWeight.Get(Weight.Unit.Grain);
                double spin = SpinDriftFactor(shot.Drift, grains, shot.Ammo.MuzzleVelocity.Get(Velocity.Unit.FeetPerSecond), temperature, pressure);
                BallisticInfoCollection result = new BallisticInfoCollection();
                for (int i = 0; i < points.Count; i++)
                {
                    Point p = points[i];
                    // Litz's approximation gives the spin drift in inches after the flight time.
                    double windage = p.Drift + spin * Math.Pow(p.Time, 1.83) / 12;
                    double hold = i == 0 ? 0 : Math.Atan2(p.Height, p.Range) * 1000;
                    double correction = i == 0 ? 0 : -Math.Atan2(windage, p.Range) * 1000;
                    result.Add(new BallisticInfo(
                        new Distance(i * step, unit),
                        new Velocity(p.Velocity, Velocity.Unit.FeetPerSecond),
                        new Energy(grains * p.Velocity * p.Velocity / 450400, Energy.Unit.FootPounds),
                        new Distance(p.Height * 12, Distance.Unit.Inch),
                        new Angle(hold, Angle.Unit.Mil),
                        new Distance(windage * 12, Distance.Unit.Inch),
                        new Angle(correction, Angle.Unit.Mil),
                        new Weight(grains * grains * Math.Pow(p.Velocity, 3) * 1.5e-12, Weight.Unit.Pounds),
                        TimeSpan.FromTicks((long)Math.Round(p.Time * TimeSpan.TicksPerSecond))));
                }
                return result;
            }

            /// <summary>
            /// Litz's spin drift, 1.25 (Sg + 1.2) t^1.83 inches, without the time term; Sg is
            /// Miller's stability corrected for velocity and air. Right-hand twist drifts right;
            /// no drift info gives 0.
            /// </summary>
            private static double SpinDriftFactor(DriftInfo drift, double grains, double velocity, double temperature, double pressure)
            {
                if (drift == null)
                {
                    return 0;
                }
                double diameter = drift.BulletDiameter.Get(Distance.Unit.Inch);
                double length = drift.BulletLength.Get(Distance.Unit.Inch) / diameter;
                double twist = drift.RiflingTwist.Get(Distance.Unit.Inch) / diameter;
                double stability = 30 * grains / (twist * twist * Math.Pow(diameter, 3) * length * (1 + length * length)) *
                    Math.Pow(velocity / 2800, 1.0 / 3) * (temperature + 460) / 519 * cStandardPressure / pressure;
                return (drift.RightHandTwist ? 1.25 : -1.25) * (stability + 1.2);
            }

            /// <summary>
            /// Fires the ammo from sightHeight below the sight, at elevation over a line of sight
            /// inclined by lineOfSight (both in radians), and returns the points where the flight
            /// passes each of the ranges, in rising order. The wind is the air's own horizontal
            /// velocity, downrange and to the right.
            /// </summary>
            private static List<Point> Fly(AmmoInfo ammo, double density, double speedOfSound, double sightHeight, double lineOfSight,
                double elevation, double windX, double windZ, double[] ranges)
            {
                List<Point> points = new List<Point>();
                double cos = Math.Cos(lineOfSight);
                double sin = Math.Sin(lineOfSight);
                double x = sightHeight * sin;
                double y = -sightHeight * cos;
                double z = 0;
                double velocity = ammo.MuzzleVelocity.Get(Velocity.Unit.FeetPerSecond);
                double vx = velocity * Math.Cos(lineOfSight + elevation);
                double vy = velocity * Math.Sin(lineOfSight + elevation);
                double vz = 0;
                double drag = cDragFactor * density / ammo.BallisticCoefficient;
                Point previous = new Point { Range = 0, Height = -sightHeight, Velocity = velocity };
                while (points.Count < ranges.Length && previous.Time < cMaxFlightTime && velocity > 0)
                {
                    double dt = cStepLength / velocity;
                    double ax = vx - windX;
                    double az = vz - windZ;
                    double air = Math.Sqrt(ax * ax + vy * vy + az * az);
                    double deceleration = drag * ammo.Table.DragCoefficient(air / speedOfSound) * air;
                    x += vx * dt;
                    y += vy * dt;
                    z += vz * dt;
                    vx -= deceleration * ax * dt;
                    vy -= (deceleration * vy + cGravity) * dt;
                    vz -= deceleration * az * dt;
                    velocity = Math.Sqrt(vx * vx + vy * vy + vz * vz);
                    Point current = new Point
                    {
                        Time = previous.Time + dt,
                        Range = x * cos + y * sin,
                        Height = y * cos - x * sin,
                        Drift = z,
                        Velocity = velocity
                    };
                    while (points.Count < ranges.Length && ranges[points.Count] <= current.Range)
                    {
                        double f = (ranges[points.Count] - previous.Range) / (current.Range - previous.Range);
                        points.Add(new Point
                        {
                            Time = previous.Time + f * (current.Time - previous.Time),
                            Range = ranges[points.Count],
                            Height = previous.Height + f * (current.Height - previous.Height),
                            Drift = previous.Drift + f * (current.Drift - previous.Drift),
                            Velocity = previous.Velocity + f * (current.Velocity - previous.Velocity)
                        });
                    }
                    previous = current;
                }
                return points;
            }
        }
    }
}
