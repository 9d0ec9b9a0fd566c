/*
 * Observable list of samples that also carries the collection time and the update date and time
 * shared by the batch. Each setter raises PropertyChanged through the base collection's protected
 * OnPropertyChanged. These changes raise no CollectionChanged, and adding samples doesn't touch
 * them.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using RALMEDEX.Common.Collections;

namespace RALMEDEX.Common.PerformanceData
{
    public class PerformanceDataSamples : ObservableCollection<PerformanceDataSample>
    {
        private DateTime _CollectionTime;
        public DateTime CollectionTime
        {
            get { return _CollectionTime; }
            set 
            { 
                _CollectionTime = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("CollectionTime"));
            }
        }

        /// <summary>
        /// The update strings start empty rather than null.
        /// </summary>
        private string _UpdateDate="";
        public string UpdateDate
        {
            get { return _UpdateDate; }
            set 
            { 
                _UpdateDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDate"));
            }
        }

        private string _UpdateTime="";
        public string UpdateTime
        {
            get { return _UpdateTime; }
            set 
            { 
                _UpdateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateTime"));
            }
        }
    }
}
