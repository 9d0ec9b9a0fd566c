/*
 * Base for objects that report property changes and track unsaved edits: reporting any property
 * other than IsDirty sets the flag to true, and setting the flag reports it as well.
 */
using System.ComponentModel;

namespace RALMEDEX.Common.Collections
{
    public abstract class ObservableDomain : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public bool ShouldSerializeIsDirty()
        { return false; }

        protected bool _IsDirty = false;
        public virtual bool IsDirty
        {
            get { return _IsDirty; }
            set
            {
                _IsDirty = value;
                OnPropertyChanged("IsDirty");
            }
        }
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
            // Without this check the IsDirty setter would call back into this method endlessly.
            if (name != "IsDirty")
                IsDirty = true;
        }
    }
}
