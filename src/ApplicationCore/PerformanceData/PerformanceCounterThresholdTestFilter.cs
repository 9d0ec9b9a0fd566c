/*
 * Tests one numeric reading against a fixed threshold using a chosen comparison, and carries the
 * object and counter names it targets as a data contract. Evaluate reads only Type and
 * ThresholdValue; matching readings to filters by name is left to the caller.
 */
using System;
using System.Runtime.Serialization;

namespace RALMEDEX.Common.PerformanceData
{
    [DataContract]
    public enum PerformanceCounterThresholdTestType
    {
        [EnumMemberAttribute]LT, [EnumMemberAttribute]GT, [EnumMemberAttribute]GTE, [EnumMemberAttribute]LTE, [EnumMemberAttribute]EQ
    };

    [DataContract]
    public class PerformanceCounterThresholdTestFilter
    {
        /// <summary>
        /// String spellings that match the enum member names one for one.
        /// </summary>
        [DataMember]public const string GT="GT";
        [DataMember]public const string LT="LT";
        [DataMember]public const string LTE="LTE";
        [DataMember]public const string GTE="GTE";
        [DataMember]public const string EQ="EQ";
        
        private string _ObjectName;
        private string _CounterName;
        private double _ThresholdValue;
        private PerformanceCounterThresholdTestType _Type;
        /// <summary>
        /// All four settings are required, since there is no parameterless constructor.
        /// </summary>
        public PerformanceCounterThresholdTestFilter(string ObjectName, string CounterName, double ThresholdValue, PerformanceCounterThresholdTestType Type)
        {
            _ObjectName = ObjectName;
            _CounterName = CounterName;
            _ThresholdValue = ThresholdValue;
            _Type = Type;
        }
        [DataMember]
        public string ObjectName {get { return _ObjectName; } set { _ObjectName = value; } }
        [DataMember]
        public string CounterName { get { return _CounterName; } set { _CounterName = value; } }
        [DataMember]
        public double ThresholdValue { get { return _ThresholdValue; } set { _ThresholdValue = value; } }
        [DataMember]
        public PerformanceCounterThresholdTestType Type { get { return _Type; } set { _Type = value; } }
        /// <summary>
        /// Returns false for a null reading, otherwise the comparison chosen by Type. With
        /// ThresholdValue 80, a reading of 80 passes GTE, LTE and EQ but fails GT and LT. A Type
        /// outside the five cases also gives false, and EQ uses exact double equality.
        /// </summary>
        public bool Evaluate(double? Value)
        {
            bool result=false;
            if (Value == null) return result;
            switch (_Type)
            {
                case PerformanceCounterThresholdTestType.GT:
                    result = Value > ThresholdValue && Value != null;
                    break;
                case PerformanceCounterThresholdTestType.GTE:
                    result = Value >= ThresholdValue && Value != null;
                    break;
                case PerformanceCounterThresholdTestType.LT:
                    result = Value < ThresholdValue && Value != null;
                    break;
                case PerformanceCounterThresholdTestType.LTE:
                    result = Value <= ThresholdValue && Value != null;
                    break;
                case PerformanceCounterThresholdTestType.EQ:
                    result = Value == ThresholdValue && Value != null;
                    break;
            }
            return result;
        }
    }
}
