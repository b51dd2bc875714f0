using System.Collections.Generic;

namespace WindowsApplication1
{
    /// <summary>
    /// Frequency compensation tables, one entry per voltage gear: the threshold above which the
    /// gain is corrected, the base gain and the slopes of the 1000-wide bands.
    /// </summary>
    public class cpsfsWidths
    {
        public double[] fThreshold;
        public double[] gradient;
        public List<double[]> diffVal;
    }
}
