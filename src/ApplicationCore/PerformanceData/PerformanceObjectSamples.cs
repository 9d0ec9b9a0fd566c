/*
 * Ordered list of per-instance samples with no added behavior.
 */
using System.Collections.ObjectModel;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceObjectSamples : Collection<PerformanceObjectSample>
    {
        public PerformanceObjectSamples()
        { }
    }
}
