/*
 * Keeps one machine's measurement locations keyed by description and links each location back
 * through its ParentCollection, so a location can belong to only one collection at a time. Every
 * insert, replace, remove or clear sets a dirty flag and raises notifications: first the internal
 * LocationCollectionChanged, then the public CollectionChanged. AddRange suppresses the per-item
 * events and raises a single Reset at the end.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace VibrationMeter
{
    [Serializable()]
    public class VMLocationCollection : KeyedCollection<string, VMLocation>, INotifyCollectionChanged
    {

        /// <summary>
        /// Records membership changes only. Edits made to a location are picked up by the IsDirty
        /// getter instead.
        /// </summary>
        private bool isDirty;
        internal VMLocationCollection()
        {
        }

        /// <summary>
        /// ParentCollection is not serialized, so the locations of a machine copied through the
        /// clipboard are linked back here, or renaming one would not rekey it.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            foreach (VMLocation location in this) location.ParentCollection = this;
        }

        // ---------------------------------------------------------------------
        // |                                                                   |
        // |                        KeyedCollection<key, value>                |
        // |                                                                   |
        // ---------------------------------------------------------------------


        protected override string GetKeyForItem(VMLocation item)
        {
            // A key is fixed when the item is inserted. A location whose description changes must
            // be passed through ChangeKey, or lookups by the new description will not find it.
            return item.Description;
        }

        protected override void InsertItem(int index, VMLocation newLocation)
        {
            // A non-null ParentCollection means the location already belongs to this or another
            // collection.
            if (newLocation.ParentCollection != null)
            {
                throw new System.ArgumentException("The Measurement Location is already included in the collection.");
            }
            if (this.Contains(newLocation.Description))
            {
                throw new System.ArgumentException("A Location with same description already exists in the collection.");
            }

            // The base insert runs before the parent link is set, so if it throws, the location
            // stays unowned.
            base.InsertItem(index, newLocation);

            newLocation.ParentCollection = this;

            //SetIsDirty
            isDirty = true;


            // raise event here
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newLocation, index));
        }

        protected override void SetItem(int index, VMLocation newLocation)
        {
            VMLocation oldLocation = this.Items[index];

            if (newLocation.ParentCollection != null)
            {
                throw new System.ArgumentException("The Measurement Location is already assigned to a Machine.");
            }
            // The old item is still present during this check. Replacing an item with one that has
            // the same description is therefore rejected too.
            if (this.Contains(newLocation.Description))
            {
                throw new System.ArgumentException("A Location with same description already exists in the collection.");
            }

            base.SetItem(index, newLocation);
           
            newLocation.ParentCollection = this;
            // Releases the replaced location so it can be added to another collection.
            oldLocation.ParentCollection = null;
            //SetIsDirty
            isDirty = true;


            // raise event here
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newLocation, oldLocation, index));
        }

        protected override void RemoveItem(int index)
        {
            VMLocation location = this.Items[index];
            base.RemoveItem(index);
            location.ParentCollection = null;

            //SetIsDirty
            isDirty = true;

            // No index is passed, so handlers learn only which item left.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, location));
        }

        protected override void ClearItems()
        {

            // Parents are cleared before the base call because Items is empty afterwards.
            foreach (VMLocation location in this.Items)
            {
                location.ParentCollection = null;
            }

            base.ClearItems();

            //SetIsDirty
            isDirty = true;

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

        }
        internal void ChangeKey(VMLocation location, string newKey)
        {
            base.ChangeItemKey(location, newKey);
        }

        /// <summary>
        /// While true, OnCollectionChanged returns without raising anything.
        /// </summary>
        bool _deferNotifyCollectionChanged = false;
        public void AddRange(IEnumerable<VMLocation> items)
        {
            try
            {
                this._deferNotifyCollectionChanged = true;
                foreach (VMLocation item in items)
                {
                    // base.Add still goes through InsertItem, so the ownership and duplicate
                    // checks and the parent link apply to each item. If one item throws, the
                    // earlier items stay added, the flag is reset by finally, and no Reset event
                    // is raised.
                    base.Add(item);
                }
            }
            finally
            {
                this._deferNotifyCollectionChanged = false;
            }

            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_deferNotifyCollectionChanged)
                return;

            // Handlers are copied to locals so an unsubscribe between the null check and the call
            // cannot leave a null delegate being invoked.
            var eventHandler = this.CollectionChanged;
            var locationEventHandler = this.LocationCollectionChanged;

            if (locationEventHandler != null)
                locationEventHandler(this, e);

            if (eventHandler != null)
                eventHandler(this, e);
        }

        /// <summary>
        /// Occurs when the membership of the collection has changed.
        /// </summary>
        [field: NonSerialized]
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        internal event NotifyCollectionChangedEventHandler LocationCollectionChanged;


        public void Dump()
        {
            Console.WriteLine("\nDUMP Location Collection:" );

            // With the default creation threshold, the lookup dictionary exists only after the
            // first item is added. An empty collection therefore prints the not-created message.
            if( Dictionary == null )
            {
                Console.WriteLine("    The dictionary has not been created.");
            }
            else
            {
                Console.WriteLine("    Dictionary entries");
                Console.WriteLine("    ------------------");

                foreach(KeyValuePair<string, VMLocation> kvp in Dictionary)
                {
                    Console.WriteLine("    {0} : {1}", kvp.Key, kvp.Value);
                }
            }

            Console.WriteLine("\n    List of items");
            Console.WriteLine("    -------------");

            foreach(VMLocation o in Items)
            {
                Console.WriteLine("    {0}", o);

            }
        }

        public bool IsDirty 
        { 
            get 
            {
                // Returns true if any contained location is dirty, even when the collection's own
                // flag is false.
                foreach (VMLocation location in this)
                {
                    if (location.IsDirty)
                    {
                        return true;
                    }
                }

                return isDirty;
            }
            // Setting false clears only the collection's flag, so IsDirty stays true while any
            // location is still dirty.
            internal set
            {
                isDirty = value;
            }
        }
    }

}
