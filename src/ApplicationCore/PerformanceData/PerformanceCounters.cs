/*
 * Provides an observable list of counters, plus a comparer that lets hashed collections treat
 * counters with the same Name as one. The copy constructor builds a new PerformanceCounter for
 * each entry, so the copy shares no counter objects with the source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceCounters : ObservableCollection<PerformanceCounter>
    {
        public PerformanceCounters()
        {
        }
        public PerformanceCounters(PerformanceCounters counters)
        {
            for (int i = 0; i < counters.Count; i++)
                this.Add(new PerformanceCounter(counters[i]));
        }
    }

    public class PerformanceCounterComparer : IEqualityComparer<PerformanceCounter>
    {
        public bool Equals(PerformanceCounter x, PerformanceCounter y)
        {
            // Delegates to PerformanceCounter.Equals, so x must be non-null; a null y gives false.
            return x.Equals(y);
        }

        public int GetHashCode(PerformanceCounter obj)
        {
            return obj.GetHashCode();
        }
    }
}
