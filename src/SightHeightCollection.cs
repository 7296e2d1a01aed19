/*
 * SightHeight is a Distance that also carries a display name. SightHeightCollection holds six
 * fixed heights and appends them to a combo box, which shows each one through its ToString.
 */
using System.Windows.Forms;
using MathEx.ExternalBallistic.Units;

namespace BallisticCalculator
{
    class SightHeight : Distance
    {
        private string mName;

        public SightHeight( string name, double value, Distance.Unit unit )
            : base( value, unit )
        {
            mName = name;
        }

        public override string ToString()
        {
            // Appends the Distance text in the unit the height was created with, passing 2 and
            // false to Distance's formatter, so AK entries stay in centimeters and the others in
            // inches. The name is followed by the parenthesised text with no space between them.
            return mName + "(" + ToString( SetUnit, false, 2 ) + ")";
        }
    }

    static class SightHeightCollection
    {
        /// <summary>
        /// Units differ by entry, so comparisons between heights should go through Distance rather
        /// than raw numbers.
        /// </summary>
        private static SightHeight[] mHeights = 
        { 
            new SightHeight( ".22 LR Iron Sight", 0.5, Distance.Unit.Inch ),
            new SightHeight( ".22 LR Optics", 1.5, Distance.Unit.Inch ),
            new SightHeight( "AR-15 A2 Iron Sight", 2.5, Distance.Unit.Inch ),
            new SightHeight( "AR-15 ACOG Charging Handle", 3.5, Distance.Unit.Inch ),
            new SightHeight( "AK Iron Sight", 5.0, Distance.Unit.Centimeter ),
            new SightHeight( "AK Optics", 8.0, Distance.Unit.Centimeter ),
        };

        /// <summary>
        /// Adds the shared instances without clearing the box, so repeated calls list every height
        /// again.
        /// </summary>
        public static void FillComboBox( ComboBox box )
        {
            foreach ( var h in mHeights )
            {
                box.Items.Add( h );
            }
        }
    }
}
