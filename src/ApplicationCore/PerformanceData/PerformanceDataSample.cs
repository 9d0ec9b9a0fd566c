/*
 * Holds one counter reading for display, and every setter raises PropertyChanged with the
 * property's name so bound views refresh. The reading is kept twice: Value as text and DValue as a
 * double. Setting Value parses it into DValue, but setting DValue leaves Value alone, so the two
 * can differ. The string-value constructors go through the Value setter to get that parse, while
 * the double constructor fills both fields directly and raises no events.
 */
using System;
using System.ComponentModel;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceDataSample : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

        private string _ObjectName = "";

		private DateTime _CollectionTime;
		public DateTime CollectionTime 
		{
			get { return _CollectionTime; }
			set 
			{ 
				_CollectionTime = value;
				OnPropertyChanged("CollectionTime");
			}
		}
        public string ObjectName
        {
            get { return _ObjectName; }
            set 
            { 
                _ObjectName = value; 
                OnPropertyChanged("ObjectName");
            }
        }

        private string _InstanceName = "";
        public string InstanceName
        {
            get { return _InstanceName; }
            set 
            { 
                _InstanceName = value;
                OnPropertyChanged("InstanceName");
            }
        }

        private string _UniqueInstanceName = "";
        public string UniqueInstanceName
        {
            // Falls back to InstanceName when no unique name was given, so an empty
            // UniqueInstanceName is never returned while InstanceName has text.
            get { if (_UniqueInstanceName.Length > 0) return _UniqueInstanceName; else return _InstanceName; }
            set 
            { 
                _UniqueInstanceName = value;
                OnPropertyChanged("UniqueInstanceName");
            }
        }

        private string _CounterName = "";
        public string CounterName
        {
            get { return _CounterName; }
            set 
            { 
                _CounterName = value;
                OnPropertyChanged("CounterName");
            }
        }

        private string _UpdateTime = "";
        public string UpdateTime
        {
            get { return _UpdateTime; }
            set 
            { 
                _UpdateTime = value;
                OnPropertyChanged("UpdateTime");
            }
        }

        private string _UpdateDate = "";
        public string UpdateDate
        {
            get { return _UpdateDate; }
            set 
            { 
                _UpdateDate = value;
                OnPropertyChanged("UpdateDate");
            }
        }

        private string _Value = "";

        /// <summary>
        /// Raises the Value change first, then tries to parse. Text 12.5 gives DValue 12.5 and a
        /// second event; text such as n/a is logged and DValue keeps its previous number (0 on a
        /// new sample). Parsing follows the current culture.
        /// </summary>
        public string Value
        {
            get { return _Value; }
            set 
            { 
                _Value = value;
                OnPropertyChanged("Value");
                try
                {
                    _DValue = Double.Parse(_Value);
                    OnPropertyChanged("DValue");
                }
                catch (Exception e)
                {
                    // Logs the collection time, the raw text and the error message, and the setter
                    // then returns normally.
                    Utils.Logger.LogLine("PerformanceDataSample.DValue conversion error for " + _CollectionTime.ToString() + " " + _Value + " "+e.Message);
                }
                
            }
        }

        private double _DValue = new double();
        public double DValue
        {
            get { return _DValue; }
            set 
            { 
                _DValue = value;
                OnPropertyChanged("DValue");
            }
        }


        public PerformanceDataSample() { }
        /// <summary>
        /// Has no instance names: both are empty, so UniqueInstanceName reads as empty too.
        /// </summary>
        public PerformanceDataSample(string ObjectName, string CounterName, string value, DateTime CollectionTime, string updateTime, string updateDate)
        {
            _ObjectName = ObjectName;
            _InstanceName = "";
            _UniqueInstanceName = "";
            _CounterName = CounterName;
            _UpdateTime = updateTime;
            _UpdateDate = updateDate;
            _CollectionTime = CollectionTime;
            // Goes through the setter so DValue is parsed from the text; no handler can be
            // attached yet, so the events reach no one.
            this.Value = value;
        }
        public PerformanceDataSample(string ObjectName, string InstanceName, string UniqueInstanceName, string CounterName, string value, DateTime CollectionTime, string updateTime, string updateDate)
        {
            _ObjectName = ObjectName;
            _InstanceName = InstanceName;
            _UniqueInstanceName = UniqueInstanceName;
            _CounterName = CounterName;
            _UpdateTime = updateTime;
            _UpdateDate = updateDate;
            _CollectionTime = CollectionTime;
            this.Value = value;
        }
        public PerformanceDataSample(string ObjectName, string InstanceName, string UniqueInstanceName, string CounterName, double value, DateTime CollectionTime, string updateTime, string updateDate)
        {
            _ObjectName = ObjectName;
            _InstanceName = InstanceName;
            _UniqueInstanceName = UniqueInstanceName;
            _CounterName = CounterName;
            _UpdateTime = updateTime;
            _UpdateDate = updateDate;
            _CollectionTime = CollectionTime;
            // Both forms are set directly: the text is the double's default ToString, and no parse
            // or event happens.
            _DValue = value;
            _Value = value.ToString();
        }
        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call can't leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
