/*
 * Transactional observable list of performance objects; its copy constructor copies each object,
 * counters included, rather than sharing them.
 */
using RALMEDEX.Common.Collections;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceObjects : ObservableTransactionCollection<PerformanceObject>
    {
        public PerformanceObjects()
        {
        }
        public PerformanceObjects(PerformanceObjects ObjectsToCopy)
        {
            for (int i = 0; i < ObjectsToCopy.Count; i++)
                this.Add(new PerformanceObject(ObjectsToCopy[i]));
        }
    }
}
