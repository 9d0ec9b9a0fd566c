/*
 * Ordered list of top-X filters with no behavior beyond Collection<T>.
 */
using System.Collections.ObjectModel;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceCounterTopXFilters : Collection<PerformanceCounterTopXFilter>
    { }
}
