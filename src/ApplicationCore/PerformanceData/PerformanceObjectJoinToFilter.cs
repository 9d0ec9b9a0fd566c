/*
 * Names an object plus the object and counter it joins to, with no logic of its own. All three
 * names start as empty strings rather than null, so a default-constructed filter returns no null
 * until one is assigned.
 */
namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceObjectJoinToFilter
    {
        private string _ObjectName="";
        private string _JoinToObjectName="";
        private string _JoinToCounterName="";

        public PerformanceObjectJoinToFilter()
        { }
        public PerformanceObjectJoinToFilter(string ObjectName, string JoinToObjectName, string JoinToCounterName)
        {
            _ObjectName = ObjectName;
            _JoinToObjectName = JoinToObjectName;
            _JoinToCounterName = JoinToCounterName;
        }
        public string ObjectName{get{return _ObjectName;}set{ _ObjectName = value; }}
        public string JoinToObjectName {get{return _JoinToObjectName;}set{ _JoinToObjectName = value; }}
        public string JoinToCounterName { get { return _JoinToCounterName; } set { _JoinToCounterName = value; } }
    }
}
