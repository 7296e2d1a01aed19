using System.Windows.Forms;

namespace BallisticCalculator
{
    public static class BulletList
    {
        private static string[] mBullets =
        {
            "FMJ", "FMJBT", "HP", "HPBT", "SP", "SPBT", "BTSP", "VLD", "AP", "Tracer",
        };

        /// <summary>
        /// Appends the common bullet types without clearing the box.
        /// </summary>
        public static void FillComboBox( ComboBox box )
        {
            box.Items.AddRange( mBullets );
        }
    }
}
