/*
 * Tests the trajectory solver and the ammunition file format through
 * ShotInfoController.Calculation and AmmoInfoController.Serialization. The helpers build a 168
 * grain load at 2650 ft/s with a chosen drag table and coefficient. They wrap it in a shot zeroed
 * at 100 yards with a 1.5 inch offset, calm wind and a level bore, and have the solver compute it
 * out to 500 yards. Most tests then compare the last row across wind, spin drift, drag table,
 * atmosphere and shot angle, and one checks which inputs canCalculate refuses.
 */
using System;
using System.IO;
using MathEx.ExternalBallistic;
using MathEx.ExternalBallistic.Units;
using Xunit;

namespace BallisticCalculator.Tests
{
    public class TrajectoryTests
    {
        /// <summary>
        /// Only the drag table name and the coefficient vary between tests. The name goes through
        /// DragTableFactory.NameToDragTable, as "G1" or "G7".
        /// </summary>
        private static AmmoInfo Ammo(string table, double bc)
        {
            return new AmmoInfo(DragTableFactory.NameToDragTable(table), bc, new Velocity(2650, Velocity.Unit.FeetPerSecond), new Weight(168, Weight.Unit.Grain));
        }

        /// <summary>
        /// Arguments left null get a default AtmosphereInfo and a zero wind. Drift stays null, so
        /// spin drift only enters when a DriftInfo is passed. shotAngle is in degrees.
        /// </summary>
        private static ShotInfo Shot(AmmoInfo ammo, AtmosphereInfo atmosphere = null, WindInfo wind = null, DriftInfo drift = null, double shotAngle = 0)
        {
            ZeroInfo zero = new ZeroInfo(ammo, new Distance(1.5, Distance.Unit.Inch), new Distance(100, Distance.Unit.Yard));
            ShotInfo shot = new ShotInfo("", ammo, zero, atmosphere ?? new AtmosphereInfo(),
                wind ?? new WindInfo(new Angle(0, Angle.Unit.Degree), new Velocity(0, Velocity.Unit.MPH)),
                new Angle(shotAngle, Angle.Unit.Degree), drift);
            // A 500 yard maximum with 100 yard steps gives rows at 0, 100, 200, 300, 400 and 500
            // yards, which is the six rows the reference test expects.
            shot.MaxDistance = new Distance(500, Distance.Unit.Yard);
            shot.Step = new Distance(100, Distance.Unit.Yard);
            return shot;
        }

        /// <summary>
        /// Taking the last row gives the 500 yard point only while MaxDistance and Step keep the
        /// values Shot sets.
        /// </summary>
        private static BallisticInfo At500(ShotInfo shot)
        {
            BallisticInfoCollection rows = ShotInfoController.Calculation.calculateShot(shot);
            return rows[rows.Count - 1];
        }

        [Fact]
        public void PublishedReferenceCaseAgrees()
        {
            BallisticInfoCollection rows = ShotInfoController.Calculation.calculateShot(Shot(Ammo("G1", 0.462)));

            Assert.Equal(6, rows.Count);
            // Row 0 is the muzzle. Its path equals minus the 1.5 inch zero offset, and row 1 at
            // the 100 yard zero range is close to zero.
            Assert.Equal(0, rows[0].Range.Get(Distance.Unit.Yard));
            Assert.Equal(-1.5, rows[0].Path.Get(Distance.Unit.Inch), 3);
            Assert.Equal(0, rows[0].Hold.Get(Angle.Unit.MOA));
            Assert.Equal(TimeSpan.Zero, rows[0].Time);
            Assert.Equal(0, rows[1].Path.Get(Distance.Unit.Inch), 1);

            BallisticInfo far = rows[5];
            Assert.Equal(500, far.Range.Get(Distance.Unit.Yard), 9);
            // These bands accept any result near the reference rather than one exact figure.
            Assert.InRange(far.BulletVelocity.Get(Velocity.Unit.FeetPerSecond), 1720, 1820);
            Assert.InRange(far.Path.Get(Distance.Unit.Inch), -63, -53);
            // Hold in mils is atan(path / range) × 1000, with 500 yd = 18000 inch. A path of -58
            // inch gives atan(-0.003222) × 1000 ≈ -3.222 mil.
            Assert.Equal(Math.Atan(far.Path.Get(Distance.Unit.Inch) / 18000) * 1000, far.Hold.Get(Angle.Unit.Mil), 6);
            double velocity = far.BulletVelocity.Get(Velocity.Unit.FeetPerSecond);
            // Energy in foot-pounds is grains × v² / 450400. For v = 1770 ft/s, 168 × 3,132,900 /
            // 450400 ≈ 1168.6 ft·lb.
            Assert.Equal(168 * velocity * velocity / 450400, far.BulletEnergy.Get(Energy.Unit.FootPounds), 6);
            // Game weight in pounds is grains² × v³ × 1.5e-12. For v = 1770 ft/s, 28224 × 5.545e9
            // × 1.5e-12 ≈ 235 lb.
            Assert.Equal(168 * 168 * Math.Pow(velocity, 3) * 1.5e-12, far.OptimalGameWeight.Get(Weight.Unit.Pounds), 6);
            Assert.InRange(far.Time.TotalSeconds, 0.6, 0.75);
            // With no wind and no drift, windage must be zero.
            Assert.Equal(0, far.Windage.Get(Distance.Unit.Inch), 9);
        }

        [Fact]
        public void WindAndSpinDriftMoveTheBulletSideways()
        {
            Velocity wind = new Velocity(10, Velocity.Unit.MPH);
            // A 10 mph wind from 90° gives over 10 inches of negative windage and a positive
            // correction. The 270° wind must give exactly the opposite windage.
            BallisticInfo fromRight = At500(Shot(Ammo("G1", 0.462), wind: new WindInfo(new Angle(90, Angle.Unit.Degree), wind)));
            BallisticInfo fromLeft = At500(Shot(Ammo("G1", 0.462), wind: new WindInfo(new Angle(270, Angle.Unit.Degree), wind)));
            Assert.True(fromRight.Windage.Get(Distance.Unit.Inch) < -10);
            Assert.True(fromRight.WindageCorrection.Get(Angle.Unit.MOA) > 0);
            Assert.Equal(-fromRight.Windage.Get(Distance.Unit.Inch), fromLeft.Windage.Get(Distance.Unit.Inch), 6);

            Distance length = new Distance(1.3, Distance.Unit.Inch);
            Distance diameter = new Distance(0.308, Distance.Unit.Inch);
            Distance twist = new Distance(12, Distance.Unit.Inch);
            // The same bullet with only the final DriftInfo flag flipped must drift between 0.5
            // and 5 inches one way, and the same amount the other way.
            double right = At500(Shot(Ammo("G1", 0.462), drift: new DriftInfo(length, diameter, twist, true))).Windage.Get(Distance.Unit.Inch);
            double left = At500(Shot(Ammo("G1", 0.462), drift: new DriftInfo(length, diameter, twist, false))).Windage.Get(Distance.Unit.Inch);
            Assert.InRange(right, 0.5, 5);
            Assert.Equal(-right, left, 9);
        }

        [Fact]
        public void DragAndAirDecideTheDrop()
        {
            // At the same coefficient of 0.3, the G7 table leaves the bullet faster at 500 yards
            // than G1 does.
            Assert.True(At500(Shot(Ammo("G7", 0.3))).BulletVelocity.Get(Velocity.Unit.FeetPerSecond) >
                At500(Shot(Ammo("G1", 0.3))).BulletVelocity.Get(Velocity.Unit.FeetPerSecond));

            // Path at 500 yards is negative, so a larger value means less drop. Lower pressure,
            // higher altitude, higher temperature and a 30° shot angle must each reduce it.
            double standard = At500(Shot(Ammo("G1", 0.462))).Path.Get(Distance.Unit.Inch);
            AtmosphereInfo thin = new AtmosphereInfo();
            thin.Pressure = new Pressure(25, Pressure.Unit.InHg);
            AtmosphereInfo high = new AtmosphereInfo();
            high.Altitude = new Distance(5000, Distance.Unit.Feet);
            AtmosphereInfo warm = new AtmosphereInfo();
            warm.Temperature = new Temperature(100, Temperature.Unit.F);
            Assert.True(At500(Shot(Ammo("G1", 0.462), thin)).Path.Get(Distance.Unit.Inch) > standard);
            Assert.True(At500(Shot(Ammo("G1", 0.462), high)).Path.Get(Distance.Unit.Inch) > standard);
            Assert.True(At500(Shot(Ammo("G1", 0.462), warm)).Path.Get(Distance.Unit.Inch) > standard);
            Assert.True(At500(Shot(Ammo("G1", 0.462), shotAngle: 30)).Path.Get(Distance.Unit.Inch) > standard);
        }

        [Fact]
        public void CanCalculateRefusesMissingOrNonPositiveData()
        {
            Velocity velocity = new Velocity(2650, Velocity.Unit.FeetPerSecond);
            Weight weight = new Weight(168, Weight.Unit.Grain);
            DragTable g1 = DragTableFactory.NameToDragTable("G1");
            // A zero coefficient, muzzle velocity or bullet weight each make the shot
            // uncomputable.
            Assert.False(ShotInfoController.Calculation.canCalculate(Shot(new AmmoInfo(g1, 0, velocity, weight))));
            Assert.False(ShotInfoController.Calculation.canCalculate(Shot(new AmmoInfo(g1, 0.5, new Velocity(0, Velocity.Unit.FeetPerSecond), weight))));
            Assert.False(ShotInfoController.Calculation.canCalculate(Shot(new AmmoInfo(g1, 0.5, velocity, new Weight(0, Weight.Unit.Grain)))));

            ShotInfo shot = Shot(Ammo("G1", 0.462));
            // The ShotInfo is built directly, so a null atmosphere or wind reaches canCalculate
            // instead of being replaced by Shot's defaults. MaxDistance and Step are copied so
            // only the argument under test differs from the accepted case below.
            Func<AmmoInfo, ZeroInfo, AtmosphereInfo, WindInfo, bool> missing = (ammo, zero, atmosphere, wind) =>
            {
                ShotInfo bare = new ShotInfo("", ammo, zero, atmosphere, wind, new Angle(0, Angle.Unit.Degree), null);
                bare.MaxDistance = shot.MaxDistance;
                bare.Step = shot.Step;
                return ShotInfoController.Calculation.canCalculate(bare);
            };
            WindInfo calm = new WindInfo(new Angle(0, Angle.Unit.Degree), new Velocity(0, Velocity.Unit.MPH));
            Assert.True(missing(Ammo("G1", 0.462), shot.Zero, new AtmosphereInfo(), calm));
            Assert.False(missing(null, shot.Zero, new AtmosphereInfo(), calm));
            Assert.False(missing(Ammo("G1", 0.462), null, new AtmosphereInfo(), calm));
            Assert.False(missing(Ammo("G1", 0.462), shot.Zero, null, calm));
            Assert.False(missing(Ammo("G1", 0.462), shot.Zero, new AtmosphereInfo(), null));
            // A zero range of 0 yards is refused.
            Assert.False(missing(Ammo("G1", 0.462), new ZeroInfo(Ammo("G1", 0.462), new Distance(1.5, Distance.Unit.Inch), new Distance(0, Distance.Unit.Yard)),
                new AtmosphereInfo(), calm));

            // A step of 0 is refused. The shot is then rebuilt because it still carries that step,
            // and after that a null MaxDistance is checked.
            shot.Step = new Distance(0, Distance.Unit.Yard);
            Assert.False(ShotInfoController.Calculation.canCalculate(shot));
            shot = Shot(Ammo("G1", 0.462));
            shot.MaxDistance = null;
            Assert.False(ShotInfoController.Calculation.canCalculate(shot));

            Distance inch = new Distance(1, Distance.Unit.Inch);
            Distance none = new Distance(0, Distance.Unit.Inch);
            // Each of the three DriftInfo lengths set to zero is refused on its own.
            Assert.False(ShotInfoController.Calculation.canCalculate(Shot(Ammo("G1", 0.462), drift: new DriftInfo(none, inch, inch, true))));
            Assert.False(ShotInfoController.Calculation.canCalculate(Shot(Ammo("G1", 0.462), drift: new DriftInfo(inch, none, inch, true))));
            Assert.False(ShotInfoController.Calculation.canCalculate(Shot(Ammo("G1", 0.462), drift: new DriftInfo(inch, inch, none, true))));
        }

        [Fact]
        public void AmmoFileRoundTripsAndRefusesOtherFiles()
        {
            // GetTempFileName creates the empty file, and the finally block deletes it even when
            // an assertion fails.
            string file = Path.GetTempFileName();
            try
            {
                // The null last argument must come back as a null BarrelLength.
                AmmoInfoEx ammo = new AmmoInfoEx("Factory", "Match 168", ".308", "HPBT", new Weight(168, Weight.Unit.Grain),
                    DragTableFactory.NameToDragTable("G7"), 0.223, new Velocity(810.5, Velocity.Unit.MetersPerSecond), null);
                AmmoInfoController.Serialization.WriteFileEx(file, ammo);
                AmmoInfoEx read = AmmoInfoController.Serialization.ReadFileEx(file);

                Assert.Equal("Factory", read.Source);
                Assert.Equal("Match 168", read.Name);
                Assert.Equal(".308", read.Caliber);
                Assert.Equal("HPBT", read.BulletType);
                Assert.Equal("G7", DragTableFactory.DragTableName(read.Table));
                Assert.Equal(0.223, read.BallisticCoefficient);
                // The file keeps the entered units. Weight stays in grains, and velocity stays in
                // meters per second rather than being converted.
                Assert.Equal(Weight.Unit.Grain, read.BulletWeight.SetUnit);
                Assert.Equal(168, read.BulletWeight.Get(Weight.Unit.Grain));
                Assert.Equal(Velocity.Unit.MetersPerSecond, read.MuzzleVelocity.SetUnit);
                Assert.Equal(810.5, read.MuzzleVelocity.Get(Velocity.Unit.MetersPerSecond));
                Assert.Null(read.BarrelLength);

                // A file holding a reticle element instead of ammunition must make ReadFileEx
                // throw, and any exception type passes.
                File.WriteAllText(file, "<reticle name=\"x\" />");
                Assert.ThrowsAny<Exception>(() => AmmoInfoController.Serialization.ReadFileEx(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
