using System.Drawing;
using System.Resources;

namespace BallisticCalculator.Resources
{
    /// <summary>
    /// The program's own art, read from Resource1.resx. The icon is a blank placeholder of one
    /// flat colour.
    /// </summary>
    internal class Resource1
    {
        private static ResourceManager mResourceManager = new ResourceManager("BallisticCalculator.Resources.Resource1", typeof(Resource1).Assembly);

        internal static Icon shotIcon
        {
            get { return (Icon)mResourceManager.GetObject("shotIcon"); }
        }
    }
}
