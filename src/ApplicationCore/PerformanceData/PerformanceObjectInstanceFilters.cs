/*
 * Ordered list of instance filters with no added behavior.
 */
using System.Collections.ObjectModel;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceObjectInstanceFilters : Collection<PerformanceObjectInstanceFilter>
    { }
}
