/*
 * Gathers collected snapshots for a set of requested objects into a time-ordered jagged array, and
 * later flattens one counter of one object into display samples. Create converts the requested
 * names back to display form, picks the snapshots whose Name matches, sorts them by CollectionTime
 * and has each snapshot build its arrays. ToSamples then walks those arrays, relying on
 * Values[j][v] belonging to the counter at index v of the PerformanceObject passed in.
 */
using System;
using System.Collections;
using System.Linq;
using System.Runtime.Serialization;
using RALMEDEX.Common.Utils;

namespace RALMEDEX.Common.PerformanceData
{
    [DataContract]
    public class PerformanceData
    {
        private DateTime _StartTime;
        private DateTime _EndTime;
        private string[] _ObjectNames;
        private PerformanceObjectData[][] _ObjectData;
        private string _MachineName="";

        public PerformanceData() { }
        [DataMember] public DateTime StartTime { get { return _StartTime; } set { _StartTime = value; } }
        [DataMember] public DateTime EndTime { get { return _EndTime; } set { _EndTime = value; } }
        [DataMember] public string[] ObjectNames { get { return _ObjectNames; } set { _ObjectNames = value; } }
        [DataMember] public PerformanceObjectData[][] ObjectData { get { return _ObjectData; } set { _ObjectData = value; } }
        /// <summary>
        /// Not marked DataMember, so the data-contract serializer leaves it out.
        /// </summary>
        public string MachineName { get { return _MachineName; } set { _MachineName = value; } }



        /// <summary>
        /// RequestedObjectNames are SQL-compliant names, and every Hashtable value must be a
        /// PerformanceObjectData or the Cast throws while the query runs. Row i of ObjectData
        /// matches ObjectNames[i] and is null when no snapshot carries that name.
        /// </summary>
        public static PerformanceData Create(string[] RequestedObjectNames, DateTime StartTime, DateTime EndTime,
            Hashtable ObjectData)
        {
            int numObjects = RequestedObjectNames.Length;
            PerformanceData result = new PerformanceData();
            result.ObjectNames = new string[RequestedObjectNames.Length];
            // A request for PCT_Processor_Time becomes % Processor Time here, and snapshots are
            // matched against that form.
            for (int i = 0; i < RequestedObjectNames.Length; i++)
                result.ObjectNames[i] = SQLIdentifierTransformer.TransformFromSQLCompliant(RequestedObjectNames[i]);
            result.StartTime = StartTime;
            result.EndTime = EndTime;
            result.ObjectData = new PerformanceObjectData[numObjects][];
            // Populate the 2D array, one element for each object
            
            for (int i = 0; i < result.ObjectNames.Length; i++)
            {
                // Order the sample times for this object
                var objectDataSorted = from obj in ObjectData.Values.Cast<PerformanceObjectData>().
                    Where(d => d.Name == result.ObjectNames[i]).
                    OrderBy(d => d.CollectionTime)
                                       select obj;
                // The query is deferred, so Count runs the filter and sort once and the loop below
                // runs them again over the same Hashtable.
                int numSamples = (from obj in objectDataSorted select obj.Name).Count();

                if (numSamples > 0)
                {
                    result.ObjectData[i] = new PerformanceObjectData[numSamples];
                    // Populate the object arrays for each object, with each object's samples assembled together into the
                    // PerformanceObjectData for that object
                    var enumerator = objectDataSorted.GetEnumerator();
                    int sampleIndex = 0;
                    while (enumerator.MoveNext())
                    {
                        PerformanceObjectData data = enumerator.Current;
                        result.ObjectData[i][sampleIndex] = data;
                        // Rebuilds the snapshot's arrays from its PerformanceObjectSamples;
                        // ToSamples reads only those arrays.
                        data.CreateJaggedArrays();
                        sampleIndex++;
                    }
                }
                else
                    result.ObjectData[i] = null;
            }
            return result;
        }

        /// <summary>
        /// Appends one sample per non-null value of the named counter, for each snapshot and
        /// instance of the object whose display name equals po.Name. Nothing is added when no row
        /// matches. Each sample gets empty update time and date strings.
        /// </summary>
        public void ToSamples(PerformanceObject po, string Counter, PerformanceDataSamples dataSamples)
        {
            for (int i = 0; i < this.ObjectNames.Length; i++)
            {
                if (this.ObjectData[i] == null)
                    continue;
                if (this.ObjectNames[i] != po.Name)
                    continue;
                for (int s = 0; s < this.ObjectData[i].Length; s++)
                {
                    PerformanceObjectData od = this.ObjectData[i][s];
                    for (int j = 0; j < od.InstanceNames.Length; j++)
                    {
                        // v indexes both the value array and po.Counters, so po.Counters needs at
                        // least as many entries as any instance has values.
                        for (int v = 0; v < od.Values[j].Length; v++)
                            if (od.Values[j][v] != null && po.Counters[v].Name == Counter)
                            {
                                PerformanceDataSample dataSample = new PerformanceDataSample(
                                    po.Name, od.InstanceNames[j], od.UniqueInstanceNames[j],
                                    po.Counters[v].Name,
                                    (double)od.Values[j][v],
                                    od.CollectionTime,
                                    "", "");
                                dataSamples.Add(dataSample);
                            }
                    }
                }

            }

        }
    }
}
