/*
 * Keeps a list whose ObservableDomain items are watched for property changes while they are in it,
 * with a dirty flag that any item change, structural change or own property change sets. The
 * insert, replace, remove and clear overrides pair each item's handler subscription with its
 * membership, so an item stops reporting once it leaves. Item notifications are re-raised through
 * CollectionItemPropertyChangedHandler.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace RALMEDEX.Common.Collections
{
    public class ObservableTransactionCollection<T> : ObservableCollection<T>
    {
        public ObservableTransactionCollection()
        {
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            // Null items and items of other types are skipped; the cast goes through object
            // because T has no constraint.
            if (item is ObservableDomain)
            {
                ((ObservableDomain)(object)item).PropertyChanged += CollectionItemPropertyChanged;
            }
        }

        public event PropertyChangedEventHandler CollectionItemPropertyChangedHandler;

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Skipping IsDirty stops recursion, since the IsDirty setter calls this method again.
            if (e.PropertyName != "IsDirty")
                IsDirty = true;
        }

        public void CollectionItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var handler = CollectionItemPropertyChangedHandler;
            // Listeners receive the collection as sender, not the item, along with the item's own
            // event arguments.
            if (handler != null)
                handler(this, e);
            IsDirty = true;
        }

        protected override void RemoveItem(int index)
        {
            // The item is detached before the base call, since afterwards this index holds the
            // next item or none.
            if (this[index] is ObservableDomain)
            {
                ((ObservableDomain)(object)this[index]).PropertyChanged -= CollectionItemPropertyChanged;
            }
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, T item)
        {
            if (this[index] is ObservableDomain)
                ((ObservableDomain)(object)this[index]).PropertyChanged -= CollectionItemPropertyChanged;
            base.SetItem(index, item);
            if (item is ObservableDomain)
                ((ObservableDomain)(object)item).PropertyChanged += CollectionItemPropertyChanged;
        }

        protected override void ClearItems()
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i] is ObservableDomain)
                {
                    ((ObservableDomain)(object)this[i]).PropertyChanged -= CollectionItemPropertyChanged;
                }
            }
            base.ClearItems();
        }

        private bool _IsDirty = false;
        public bool IsDirty
        {
            get { return _IsDirty; }
            set
            {
                _IsDirty = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsDirty"));
            }
        }
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            // Any add, remove, replace, move or reset marks the collection dirty.
            IsDirty = true;
        }
    }
}
