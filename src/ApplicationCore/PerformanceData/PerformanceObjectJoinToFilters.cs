/*
 * Ordered list of join filters with no added behavior.
 */
using System.Collections.ObjectModel;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceObjectJoinToFilters : Collection<PerformanceObjectJoinToFilter>
    { }
}
