/*
 * Describes one performance object and its list of counters, identified by Name alone for equality
 * and hashing. A SQL-safe form of the name is computed on first read and cached. Setting Name
 * clears that cache and raises a change, so the next read recomputes it. The copy constructor
 * copies each counter as a new object, so editing the copy's counters leaves the source's
 * untouched.
 */
using System;
using RALMEDEX.Common.Collections;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceObject : ObservableDomain
    {
        /// <summary>
        /// With this constructor, Counters stays null until it is assigned.
        /// </summary>
        public PerformanceObject()
        { }
        /// <summary>
        /// p.Counters must be non-null. The name is copied straight into the field, so no change is
        /// raised.
        /// </summary>
        public PerformanceObject(PerformanceObject p)
        {
            _Name = p.Name;
            Counters = new PerformanceCounters(p.Counters);
        }
        public PerformanceObject(string name)
        {
            _Name = name;
            Counters = new PerformanceCounters();
        }

        public string HelpText
        {
            get { return Utils.ExplainText.GetFormattedHelpText(this.Name); }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                _SQLCompliantName = null;
                OnPropertyChanged("Name");
            }
        }

        private PerformanceCounters _counters;
        public PerformanceCounters Counters { get { return _counters; } set { _counters = value; } }

        public override string ToString()
        {
            return Name;
        }

        public override int GetHashCode()
        {
            return Utils.HashCode.GetHashCodeFromFields(this, Name);
        }

        public override bool Equals(object obj)
        {
            PerformanceObject p = obj as PerformanceObject;
            if (p == null)
                return false;
            return p.Name == this.Name;
        }

        public bool ShouldSerializeIsInstanced()
        {
            return false;
        }
        private bool? _IsInstanced = null;
        public bool? IsInstanced
        {
            get { return _IsInstanced; }
            set { _IsInstanced = value; }
        }

        public bool ShouldSerializeSQLCompliantName()
        {
            return false;
        }

        private string _SQLCompliantName = null;
        public string SQLCompliantName
        {
            // Computing the cached value here raises no change event; only the setter does.
            get
            {
                if (_SQLCompliantName == null)
                    _SQLCompliantName = SQLIdentifierTransformer.TransformToSQLCompliant(_Name);
                return _SQLCompliantName;
            }
            set { _SQLCompliantName = value;
            OnPropertyChanged("SQLCompliantName");
            }
        }
    }
}
