using System.Collections.Generic;

namespace MathEx.ExternalBallistic
{
    /// <summary>
    /// The rows of one trajectory in rising range.
    /// </summary>
    public class BallisticInfoCollection : List<BallisticInfo>
    {
    }
}
