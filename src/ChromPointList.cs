using System.Collections.Generic;

namespace EmissionCalculator
{
    /// <summary>
    /// The points of a signal's chromatogram and the host's item id for it, -1 until it is set.
    /// </summary>
    public class ChromPointList : List<ChromPoint>
    {
        public int ItemId = -1;
    }
}
