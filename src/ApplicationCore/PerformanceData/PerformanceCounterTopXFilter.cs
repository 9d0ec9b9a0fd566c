/*
 * Carries an object name, a counter name and a numeric Value as a serializable data contract. It
 * holds no logic, so how Value limits or ranks results is decided by the code that reads it. The
 * constructor sets all three fields.
 */
using System.Runtime.Serialization;

namespace RALMEDEX.Common.PerformanceData
{
    [DataContract]
    public class PerformanceCounterTopXFilter
    {
        private string _ObjectName;
        private string _CounterName;
        private double _Value;

        public PerformanceCounterTopXFilter(string ObjectName, string CounterName, double Value)
        {
            _ObjectName = ObjectName;
            _CounterName = CounterName;
            _Value = Value;
        }
        [DataMember]
        public string ObjectName{get{return _ObjectName;}set{ _ObjectName = value; }}
        [DataMember]
        public string CounterName{get{return _CounterName;}set{ _CounterName = value; }}
        [DataMember]
        public double Value { get { return _Value; } set { _Value = value; } }
    }
}
