/*
 * Keeps a bindable list of entities and records which items were inserted, updated or deleted
 * since the last reset, so callers can read those pending sets or roll them back. List events flow
 * into OnListChanged, which sorts additions and replacements into the insert and update lists. The
 * item PropertyChanging handler clones an item that was not inserted before its first change.
 * RemoveItem moves removed items to the deleted list. The undo methods detach the list handler
 * while they put clones back, drop inserts and re-append deletes. ResetTracking empties every
 * record and raises TrackingReset.
 */
#region Using Directives
using Valrovio.Domain.Abstract;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
#endregion

namespace Valrovio.Domain.Collections
{
    public class ChangeTrackingBindingList<T> : BindingList<T>, IChangeTrackingBindingList where T : Valrovio.Domain.Concrete.BaseEntity<T>, new()
    {
        public event EventHandler DataChanged;
        public event EventHandler TrackingReset;

        /// <summary>
        /// Holds items that were present at the last reset and have since been removed. Their clone
        /// entry, if one exists, stays in the snapshot map so that UndoAllChanges can restore the
        /// state from before the edit.
        /// </summary>
        private IList<T> _deletedItems = new List<T>();
        private IList<T> _insertedItems = new List<T>();
        private IList<T> _updatedItems = new List<T>();
        /// <summary>
        /// Maps a live item to a clone taken just before its first property change after the last
        /// reset. Undo puts the clone back in place of the live item; it does not copy values into
        /// the live item.
        /// </summary>
        private Dictionary<T, T> _updateditemstooriginalsclone = new Dictionary<T, T>();

        public ChangeTrackingBindingList()
        {
            Initialize();
        }

        public ChangeTrackingBindingList(IList<T> list) : base(list)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Items passed to the constructor form the unchanged baseline. Each one has its
            // changes accepted and is hooked, so later edits get a snapshot and raise DataChanged.
            foreach (T item in this.Items)
            {
                item.AcceptChanges();
                HookPropertyChanged(item);
                HookPropertyChanging(item);
            }

            StartTracking();
        }

        /// <summary>
        /// Counts entries across the three lists, for example 2 inserts and 1 delete give 3.
        /// Removing an item takes it off the update list, so an item that was updated and then
        /// deleted counts only once.
        /// </summary>
        public int ChangeCount
        {
            get
            {
                return _deletedItems.Count + _insertedItems.Count + _updatedItems.Count;
            }
        }

        public bool IsDirty
        {
            get
            {
                return this.ChangeCount > 0;
            }
        }

        protected override bool SupportsSearchingCore
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Lets BindingList.Find look up an item by an int or Guid property. For any other property
        /// type the item stays null, and IndexOf then yields -1 unless the list holds a null
        /// element.
        /// </summary>
        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            T item = default(T);

            if (prop.PropertyType == typeof(int))
            {
                // The key and property value must be boxed values of the exact type; a different
                // numeric type makes the unboxing cast throw.
                item = this.FirstOrDefault(entity => (int)prop.GetValue(entity) == (int)key);
            }
            else if ((prop.PropertyType == typeof(Guid)))
            {
                item = this.FirstOrDefault(entity => (Guid)prop.GetValue(entity) == (Guid)key);
            }

            return ((BindingList<T>)(this)).IndexOf(item);
        }

        #region Private Helper Methods
        private void FireDataChangedEvent()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void HookPropertyChanged(T item)
        {
            item.PropertyChanged += new PropertyChangedEventHandler(PropertyChanged);
        }

        private void UnHookPropertyChanged(T item)
        {
            item.PropertyChanged -= new PropertyChangedEventHandler(this.PropertyChanged);
        }

        private void HookPropertyChanging(T item)
        {
            item.PropertyChanging += new PropertyChangingEventHandler(PropertyChanging);
        }
        private void UnHookPropertyChanging(T item)
        {
            item.PropertyChanging -= new PropertyChangingEventHandler(this.PropertyChanging);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                // ItemAdded is raised once the item sits at NewIndex, so it is read from there and
                // recorded as an insert. Its PropertyChanging is hooked so that later edits raise
                // DataChanged, and the insert check in that handler keeps it from getting a
                // snapshot.
                T item = this.Items[e.NewIndex];

                HookPropertyChanging(item);
                this._insertedItems.Add(item);
            }
            else if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                // ItemChanged comes from SetItem replacements and from item property notifications
                // that BindingList relays. The check below keeps an item out of the update list if
                // it is already an insert or already an update.
                T item = this.Items[e.NewIndex];

                //Do not track item that has not been persisted to the database
                if ((!_insertedItems.Contains(item)) && (!_updatedItems.Contains(item)))
                {
                    _updatedItems.Add(item);
                }
            }

            this.FireDataChangedEvent();
        }

        #endregion

        public void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.FireDataChangedEvent();
        }

        public void PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // Only items of type T may raise this handler; any other sender makes the cast throw.
            T item = (T)(sender);

            // The clone is taken once per item, before its first change after a reset, so it holds
            // the values from that moment; inserted items have no earlier state to keep. The clone
            // itself is hooked, so once undo swaps it back, its own edits are snapshotted in turn.
            if (!_updateditemstooriginalsclone.ContainsKey(item) && !_insertedItems.Contains(item))
            {
                T cloneditem = (T)(item.Clone());
                this.HookPropertyChanging(cloneditem);
                this.HookPropertyChanged(cloneditem);
                this._updateditemstooriginalsclone.Add(item, cloneditem);
            }
            this.FireDataChangedEvent();
        }

        public void FireResetTrackingEvent()
        {
            if (TrackingReset != null)
            {
                TrackingReset(this, new EventArgs());
            }
        }
        private void UnhookListChanged()
        {
            this.ListChanged -= new ListChangedEventHandler(this.OnListChanged);
        }
        private void HookListChanged()
        {
            this.ListChanged += new ListChangedEventHandler(this.OnListChanged);
        }

        #region Public Methods

        public List<T> GetAllItems()
        {
            // Includes deleted items alongside the live ones, and Union drops duplicates using the
            // items' equality.
            return this.Union(this._deletedItems).ToList<T>();
        }

        public List<T> GetDeletedItems()
        {
            return this._deletedItems.ToList<T>();
        }

        public List<T> GetUpdatedAndInsertedItems()
        {
            return this._updatedItems.Union(this._insertedItems).ToList<T>();
        }

        public List<T> GetUpdatedItems()
        {
            return this._updatedItems.ToList<T>();
        }

        public List<T> GetInsertedItems()
        {
            return this._insertedItems.ToList<T>();
        }

        protected override void ClearItems()
        {
            // Each item is detached and tracking is reset instead of each item being recorded as
            // deleted, so clearing the list leaves no pending deletes.
            foreach (T item in this.Items)
            {
                UnHookPropertyChanged(item);
                UnHookPropertyChanging(item);
            }
            base.ClearItems();
            this.ResetTracking();
        }

        protected override void RemoveItem(int index)
        {
            T removeditem = this.Items[index];

            UnHookPropertyChanged(removeditem);
            UnHookPropertyChanging(removeditem);

            // Only items present at the last reset become deletions. An item added since then just
            // leaves the insert list, as if it had never been there.
            if (!_deletedItems.Contains(removeditem) && !_insertedItems.Contains(removeditem))
            {
                _deletedItems.Add(removeditem);
            }
            if (_insertedItems.Contains(removeditem))
            {
                _insertedItems.Remove(removeditem);
            }
            if (_updatedItems.Contains(removeditem))
            {
                _updatedItems.Remove(removeditem);
            }

            // The base call raises ItemDeleted, which OnListChanged turns into a DataChanged event
            // only.
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, T item)
        {
            // The incoming item is hooked before the base call raises ItemChanged. OnListChanged
            // then records that position's item as an update unless it is a tracked insert.
            HookPropertyChanged(item);
            HookPropertyChanging(item);
            base.SetItem(index, item);
        }

        public void UndoItemChanges(object item)
        {
            if (item == null)
            {
                throw new ArgumentNullException();
            }

            // The list handler is detached so that swapping in the clone or removing an insert is
            // not recorded as a new change; it is reattached at the end.
            this.UnhookListChanged();
            T itemtoundo = (T)item;

            // Undo applies only while the item is still in the list. A deleted item keeps its
            // snapshot but is left alone here, and an item that has neither a snapshot nor an
            // insert record is left unchanged.
            if (_updateditemstooriginalsclone.ContainsKey(itemtoundo) && this.IndexOf(itemtoundo) >= 0)
            {
                int index = this.IndexOf(itemtoundo);
                T original = _updateditemstooriginalsclone[itemtoundo];

                // The clone replaces the live item by position, so any reference held elsewhere to
                // the edited object still sees the edited values.
                this[index] = original;
                UnHookPropertyChanged(itemtoundo);
                UnHookPropertyChanging(itemtoundo);
                _updateditemstooriginalsclone.Remove(itemtoundo);
                _updatedItems.Remove(itemtoundo);
            }
            else if (_insertedItems.Contains(itemtoundo))
            {
                int index = this.IndexOf(itemtoundo);

                UnHookPropertyChanged(itemtoundo);
                UnHookPropertyChanging(itemtoundo);
                // The base removal bypasses the RemoveItem override, so the undone insert is not
                // recorded as a delete.
                base.RemoveItem(index);
                _insertedItems.Remove(itemtoundo);
            }

            this.HookListChanged();
        }

        public void UndoAllChanges()
        {
            this.UnhookListChanged();
            T itemtoundo;
            T originalitem;

            //remove all changes
            for (int x = 0; x < _insertedItems.Count; x++)
            {
                // Each insert is found by IndexOf because earlier removals shift positions.
                // base.RemoveItem leaves _insertedItems unchanged, so the loop bound stays fixed.
                itemtoundo = _insertedItems[x];
                int index = this.IndexOf(itemtoundo);
                UnHookPropertyChanged(itemtoundo);
                UnHookPropertyChanging(itemtoundo);
                base.RemoveItem(index);
            }

            //update changes
            for (int c = 0; c < _updatedItems.Count; c++)
            {
                // Each updated item is replaced at its current position by its snapshot clone. The
                // dictionary lookup requires a snapshot for every entry in the update list.
                itemtoundo = _updatedItems[c];
                int index = this.IndexOf(itemtoundo);
                originalitem = this._updateditemstooriginalsclone[itemtoundo];
                this[index] = originalitem;
            }

            //restore items deleted
            for (int x = 0; x < _deletedItems.Count; x++)
            {
                // Deleted items are appended at the end of the list, not at their former
                // positions. An item edited before deletion comes back as its snapshot; otherwise
                // the same instance is re-hooked and restored.
                itemtoundo = (T)_deletedItems[x];

                if (_updateditemstooriginalsclone.ContainsKey(itemtoundo))
                {
                    originalitem = this._updateditemstooriginalsclone[itemtoundo];
                    this.InsertItem(this.Count, originalitem);
                }
                else
                {
                    HookPropertyChanged(itemtoundo);
                    HookPropertyChanging(itemtoundo);
                    this.InsertItem(this.Count, itemtoundo);
                }
            }
            this.HookListChanged();
            // Once the list matches the baseline again, every record is dropped and TrackingReset
            // is raised.
            this.ResetTracking();
        }

        public void ResetTracking()
        {
            // Fresh collections replace the old ones, so no pending set or clone snapshot
            // survives. Hooks on the items are not touched.
            this._deletedItems = new List<T>();
            this._insertedItems = new List<T>();
            this._updatedItems = new List<T>();
            this._updateditemstooriginalsclone = new Dictionary<T, T>();

            this.FireResetTrackingEvent();
        }

        private void StartTracking()
        {
            // Detaching before attaching keeps OnListChanged attached exactly once however often
            // this runs, because removing a delegate that is not attached does nothing.
            this.UnhookListChanged();
            this.HookListChanged();
        }

        private void StopTracking()
        {
            this.UnhookListChanged();
        }

        #endregion Public Methods
    }
}
