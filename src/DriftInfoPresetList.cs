/*
 * Holds a fixed table of twelve presets and copies them into a combo box in declaration order.
 * Each preset pairs a display name with three Distance values and a boolean flag. The box shows
 * each item through the object's own ToString.
 */
using System.Windows.Forms;
using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    public static class DriftInfoPresetList
    {
        /// <summary>
        /// Each entry keeps its numbers in the unit family of its cartridge name. Metric names use
        /// millimeters and the others use inches, so code reading these values should compare them
        /// through Distance conversions, not as raw numbers. Every entry passes true as its last
        /// argument.
        /// </summary>
        private static DriftInfoPreset[] mDriftPresets =
        {
            new DriftInfoPreset( ".22 LR Match", new Distance( 0.223, Distance.Unit.Inch ), new Distance( 0.56, Distance.Unit.Inch ), new Distance( 9, Distance.Unit.Inch ), true ),
            new DriftInfoPreset( ".22 LR 10/22", new Distance( 0.223, Distance.Unit.Inch ), new Distance( 0.56, Distance.Unit.Inch ), new Distance( 16, Distance.Unit.Inch ), true ),
            new DriftInfoPreset( "5.45x39", new Distance( 5.62, Distance.Unit.MilliMeter ), new Distance( 25.5, Distance.Unit.MilliMeter ), new Distance( 196, Distance.Unit.MilliMeter ), true ),
            new DriftInfoPreset( "5.56x45 M16A1", new Distance( 0.224, Distance.Unit.Inch ), new Distance( 0.9, Distance.Unit.Inch ), new Distance( 12, Distance.Unit.Inch ), true ),
            new DriftInfoPreset( "5.56x45 M16A3", new Distance( 0.224, Distance.Unit.Inch ), new Distance( 0.9, Distance.Unit.Inch ), new Distance( 7, Distance.Unit.Inch ), true ),
            new DriftInfoPreset( "300 AAC", new Distance( 0.308, Distance.Unit.Inch ), new Distance( 1.3, Distance.Unit.Inch ), new Distance( 7, Distance.Unit.Inch ), true ),
            new DriftInfoPreset( "7.62x39", new Distance( 7.85, Distance.Unit.MilliMeter ), new Distance( 26, Distance.Unit.MilliMeter ), new Distance( 240, Distance.Unit.MilliMeter ), true ),
            new DriftInfoPreset( ".308", new Distance( 0.308, Distance.Unit.Inch ), new Distance( 1.3, Distance.Unit.Inch ), new Distance( 12, Distance.Unit.Inch ), true ),
            new DriftInfoPreset( "7.62x54R", new Distance( 7.92, Distance.Unit.MilliMeter ), new Distance( 32, Distance.Unit.MilliMeter ), new Distance( 240, Distance.Unit.MilliMeter ), true ),
            new DriftInfoPreset( "9x39", new Distance( 9.3, Distance.Unit.MilliMeter ), new Distance( 35, Distance.Unit.MilliMeter ), new Distance( 420, Distance.Unit.MilliMeter ), true ),
            new DriftInfoPreset( ".338 Lapua", new Distance( 0.338, Distance.Unit.Inch ), new Distance( 1.5, Distance.Unit.Inch ), new Distance( 10, Distance.Unit.Inch ), true ),
            new DriftInfoPreset( "50BMG", new Distance( 0.51, Distance.Unit.Inch ), new Distance( 2.3, Distance.Unit.Inch ), new Distance( 15, Distance.Unit.Inch ), true ),
        };

        /// <summary>
        /// Appends without clearing, so calling this twice on one box lists every preset twice. The
        /// box receives the table's own instances, so each box filled from here holds the same
        /// objects and a selected item is one of the entries above.
        /// </summary>
        public static void FillComboBox( ComboBox box )
        {
            foreach ( var preset in mDriftPresets )
            {
                // A null box fails on its first access of Items.
                box.Items.Add( preset );
            }
        }
    }
}
