/*
 * Represents a named counter whose identity is its Name alone: equality and hashing compare only
 * Name, so two counters with different Value strings are still equal. A SQL-safe form of the name
 * is computed on first read and cached until Name is set again.
 */
using System;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceCounter
    {
        public PerformanceCounter() { }
        /// <summary>
        /// Copies only Name, so Value and any SQLCompliantName set by hand on the source are not
        /// carried over.
        /// </summary>
        public PerformanceCounter(PerformanceCounter counter)
        {
            Name = counter.Name;
        }
        public PerformanceCounter(string name)
        {
            Name = name;
        }
        private string _name;
        public string Name { get { return _name; } set { _name = value; _SQLCompliantName = null; } }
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
            PerformanceCounter p = obj as PerformanceCounter;
            if (p == null)
                return false;
            return p.Name == this.Name;
        }

        public string HelpText
        {
            get { return Utils.ExplainText.GetFormattedHelpText(this.Name); }
        }

        private bool ShouldSerializeValue()
        {
            return false;
        }

        private string _Value;
        public string Value { get { return _Value; } set { _Value = value; } }

        public bool ShouldSerializeSQLCompliantName()
        {
            return false;
        }

        private string _SQLCompliantName = null;
        /// <summary>
        /// Computed from Name through SQLIdentifierTransformer while the cache is null; a value set
        /// here stays until the Name setter clears it.
        /// </summary>
        public string SQLCompliantName
        {
            get
            {
                if (_SQLCompliantName == null)
                    _SQLCompliantName = SQLIdentifierTransformer.TransformToSQLCompliant(this.Name);
                return _SQLCompliantName;
            }
            set { _SQLCompliantName = value; }
        }
    }
}
