/*
 * Holds one instance's readings for an object at one time, keeping one nullable number per
 * position in Values, with null where no reading exists. UniqueInstanceName falls back to
 * InstanceName while the stored unique name is empty, so it only differs when set explicitly.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace RALMEDEX.Common.PerformanceData
{
    [DataContract]
    public class PerformanceObjectSample
    {
        private string _InstanceName;
        private string _UniqueInstanceName;
        public Collection<double?> _Values;
        public PerformanceObjectSample(string InstanceName)
        {
            _InstanceName = InstanceName;
            _UniqueInstanceName = "";
            _Values = new Collection<double?>();
        }

        [DataMember]
        public string InstanceName { get { return _InstanceName; } set { _InstanceName = value; } }
        [DataMember]
        public string UniqueInstanceName { get { if (_UniqueInstanceName == "") return InstanceName; else return _UniqueInstanceName; } set { _UniqueInstanceName = value; } }
        [DataMember]
        public Collection<double?> Values { get { return _Values; } set { _Values = value; } }
    }
}
