/*
 * Holds what one object reported at one collection time. Samples are gathered per instance in
 * PerformanceObjectSamples, then CreateJaggedArrays copies them into parallel arrays where
 * InstanceNames[i], UniqueInstanceNames[i] and Values[i] all describe instance i. Only those
 * arrays and CollectionTime are data members, so Name and the sample collection are not part of
 * the serialized form. Two snapshots are equal when both Name and CollectionTime match.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using RALMEDEX.Common.Utils;

namespace RALMEDEX.Common.PerformanceData
{
    [DataContract]
    public class PerformanceObjectData
    {
        
        private DateTime _CollectionTime;
        public string[] _InstanceNames;
        public string[] _UniqueInstanceNames;
        private double?[][] _Values;
        private string _Name;
        private Collection<string> _Instances;
        
        public PerformanceObjectData(string ObjectName, DateTime CollectionTime)
        {
            _Name = ObjectName;
            _CollectionTime = CollectionTime;
            _PerformanceObjectSamples = new PerformanceObjectSamples();
        }

        [DataMember] public DateTime CollectionTime { get { return _CollectionTime; } set { _CollectionTime = value; } }
        [DataMember] public string[] InstanceNames { get { return _InstanceNames; } set { _InstanceNames = value; } }
        [DataMember] public string[] UniqueInstanceNames { get { return _UniqueInstanceNames; } set { _UniqueInstanceNames = value; } }
        [DataMember] public double?[][] Values { get { return _Values; } set { _Values = value; } }

        public string Name { get { return _Name; } set { _Name = value; } }
        public Collection<string> Instances { get { return _Instances; } set { _Instances = value; } }

        private PerformanceObjectSamples _PerformanceObjectSamples;
        public PerformanceObjectSamples PerformanceObjectSamples { get { return _PerformanceObjectSamples; } set { _PerformanceObjectSamples = value; } }

        
        public override int GetHashCode()
        {
            return HashCode.GetHashCodeFromFields(this, _Name, _CollectionTime);
        }

        public override bool Equals(object obj)
        {
            // Requires the exact type, so an instance of a derived class never equals one of this
            // class.
            if (obj == null || obj.GetType() != typeof(PerformanceObjectData))
                return false;
            PerformanceObjectData p = (PerformanceObjectData)obj;
            return (p.Name == _Name && p.CollectionTime == _CollectionTime);
        }

        /// <summary>
        /// Replaces any earlier arrays with new ones built from the current samples; two instances
        /// with three values each give Values two arrays of length three. The values are copied, so
        /// later changes to the samples don't reach the arrays until this runs again.
        /// </summary>
        public void CreateJaggedArrays()
        {
            // Create jagged arrays with one inner array per instance
            int numInstances = this.PerformanceObjectSamples.Count;
            this.InstanceNames = new string[numInstances];
            this.UniqueInstanceNames = new string[numInstances];
            this.Values = new double?[numInstances][];
            for (int i = 0; i < this.PerformanceObjectSamples.Count; i++)
            {
                PerformanceObjectSample sample = this.PerformanceObjectSamples[i];
                this.InstanceNames[i] = sample.InstanceName;
                // Reads the sample's getter, which gives InstanceName when no unique name was set.
                this.UniqueInstanceNames[i] = sample.UniqueInstanceName;
                int numValues = sample.Values.Count;
                this.Values[i] = new double?[numValues];
                for (int v = 0; v < numValues; v++)
                    this.Values[i][v] = sample.Values[v];
            }
        }
    }
}
