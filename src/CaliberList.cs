using System.Windows.Forms;

namespace BallisticCalculator
{
    public static class CaliberList
    {
        private static string[] mCalibers =
        {
            ".22 LR", ".223 Rem", "5.45x39", "5.56x45", "6.5 Creedmoor", "7.62x39", ".308 Win", "7.62x51",
            ".30-06", "7.62x54R", ".300 Win Mag", "9x39", ".338 Lapua", ".50 BMG",
        };

        /// <summary>
        /// Appends the common calibers without clearing the box.
        /// </summary>
        public static void FillComboBox( ComboBox box )
        {
            box.Items.AddRange( mCalibers );
        }
    }
}
