/*
 * Ordered, index-based list of threshold filters with no behavior beyond Collection<T>.
 */
using System.Collections.ObjectModel;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceCounterThresholdTestFilters : Collection<PerformanceCounterThresholdTestFilter>
    { }
}
