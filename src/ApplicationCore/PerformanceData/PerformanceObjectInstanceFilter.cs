/*
 * Pairs an object name with the instance names it is limited to. The array is stored as given, not
 * copied, so later edits to it show through.
 */
namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceObjectInstanceFilter
    {
        private string _ObjectName;
        private string[] _InstanceNames;

        public PerformanceObjectInstanceFilter()
        { }
        public PerformanceObjectInstanceFilter(string ObjectName, string[] InstanceNames)
        {
            _ObjectName = ObjectName;
            _InstanceNames = InstanceNames;
        }
        public string ObjectName{get{return _ObjectName;}set{ _ObjectName = value; }}
        public string[] InstanceNames{get{return _InstanceNames;}set{ _InstanceNames = value; }}
    }
}
