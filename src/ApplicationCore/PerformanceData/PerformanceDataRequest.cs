/*
 * Bundles everything needed to ask for performance data: the objects and counters wanted, the
 * join, instance, top-X and threshold filters, a time window and the target machines. It has no
 * logic. The parameterless constructor leaves every collection null, so callers fill in the ones
 * they use.
 */
using System;
using System.Runtime.Serialization;

namespace RALMEDEX.Common.PerformanceData
{
    [DataContract]
    public class PerformanceDataRequest
    {
        private PerformanceObjects _ObjectsRequested;
        private PerformanceObjectJoinToFilters _JoinToFilters;
        private PerformanceObjectInstanceFilters _InstanceFilters;
        private PerformanceCounterTopXFilters _PerformanceCounterTopXFilters;
        private PerformanceCounterThresholdTestFilters _PerformanceCounterTestFilters;
        private DateTime _StartTime;
        private DateTime _EndTime;
        private string[] _Machines;

        public PerformanceDataRequest()
        {
        }

        [DataMember]
        public PerformanceObjects ObjectsRequested { get { return _ObjectsRequested; } set { _ObjectsRequested = value; } }

        [DataMember]
        public PerformanceObjectJoinToFilters JoinToFilters { get { return _JoinToFilters; } set { _JoinToFilters = value; } }

        [DataMember]
        public PerformanceObjectInstanceFilters InstanceFilters { get { return _InstanceFilters; } set { _InstanceFilters = value; } }

        [DataMember]
        public PerformanceCounterTopXFilters PerformanceCounterTopXFilters { 
            get { return _PerformanceCounterTopXFilters; } 
            set { _PerformanceCounterTopXFilters = value; } 
        }

        [DataMember]
        public PerformanceCounterThresholdTestFilters PerformanceCounterTestFilters
        {
            get { return _PerformanceCounterTestFilters; }
            set { _PerformanceCounterTestFilters = value; }
        }
        
        /// <summary>
        /// StartTime and EndTime are DateTime.MinValue until set.
        /// </summary>
        [DataMember]
        public DateTime StartTime { get { return _StartTime; } set { _StartTime = value; } }
        [DataMember]
        public DateTime EndTime { get { return _EndTime; } set { _EndTime = value; } }

        /// <summary>
        /// Lacks DataMember, so the list of machines is not carried when the request goes through
        /// the data-contract serializer.
        /// </summary>
        public string[] Machines { get { return _Machines; } set { _Machines = value; } }
    }
}
