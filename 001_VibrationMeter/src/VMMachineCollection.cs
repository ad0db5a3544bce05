/*
 * Keeps machines keyed by their Description, rejects duplicate descriptions, and links each
 * machine to the collection that holds it through ParentCollection. Every insert, replace, remove
 * or clear passes through the overridden KeyedCollection hooks, which update the parent links,
 * mark the collection dirty and raise a notification through OnCollectionChanged. AddRange holds
 * back the per-item notifications and sends a single Reset at the end. A change to a machine's
 * description must go through ChangeKey so that the lookup dictionary follows it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;



namespace VibrationMeter
{
    /// <summary>
    /// A collection of Machines where the key is a string formed from the machines's Description
    /// </summary>
    [Serializable]
    public class VMMachineCollection : KeyedCollection<String, VMMachine>, INotifyCollectionChanged
    {

        private bool isDirty = false;
        /// <summary>
        /// Returns true when the collection's own flag is set or any member machine reports dirty.
        /// Setting it to false clears only the collection's own flag, so the getter keeps returning
        /// true while any machine stays dirty.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                foreach (VMMachine machine in this)
                {
                    if (machine.IsDirty)
                    {
                        return true;
                    }
                }
                return isDirty;
            }
            internal set
            {
                this.isDirty = value;
            }
        }


        internal VMMachineCollection()
            : base()
        {

        }

        /// <summary>
        /// Because the key is the Description, indexing by a string finds the machine with that
        /// description, and two machines with equal descriptions cannot both be held.
        /// </summary>
        protected override string GetKeyForItem(VMMachine mach)
        {
            return mach.Description;
        }

        /// <summary>
        /// If the machine belongs to another collection, it is first removed from there, and that
        /// collection raises its own Remove notification.
        /// </summary>
        protected override void InsertItem(int index, VMMachine newMachine)
        {
            // Check if another Machine with the same description already exists
            if (this.Contains(newMachine.Description))
            {
                throw new ArgumentException("A Machine with same description already exists in the collection.");
            }

            // Remove from previous container
            if (newMachine.ParentCollection != null)
            {
                newMachine.ParentCollection.Remove(newMachine);
            }

            // We can add it to collection
            base.InsertItem(index, newMachine);
            newMachine.ParentCollection = this;

            // Raise dirty and OnChanged
            this.isDirty = true;
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newMachine, index));
        }

        /// <summary>
        /// The old machine is read before the swap so that its parent link can be cleared
        /// afterwards. The new machine must not already be in any collection.
        /// </summary>
        protected override void SetItem(int index, VMMachine newMachine)
        {
            VMMachine oldMachine = this.Items[index];

            if (newMachine.ParentCollection != null)
            {
                throw new ArgumentException("The Machine is already included in a collection.");
            }

            if (this.Contains(newMachine.Description))
            {
                throw new ArgumentException("A Machine with same description already exists in the collection.");
            }

            base.SetItem(index, newMachine);
            // Update parents
            newMachine.ParentCollection = this;
            oldMachine.ParentCollection = null;

            this.isDirty = true;
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newMachine, oldMachine, index));
        }

        /// <summary>
        /// The machine is read before the base removal so that it can be unlinked and reported with
        /// its former index.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            VMMachine machine = this.Items[index];
            base.RemoveItem(index);
            machine.ParentCollection = null;

            this.isDirty = true;
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, machine, index));
        }

        /// <summary>
        /// Parent links are cleared before the base clear, because Items is empty after it. The
        /// Reset notification carries no items, so listeners must reread the whole collection.
        /// </summary>
        protected override void ClearItems()
        {
            foreach (VMMachine machine in this.Items)
            {
                machine.ParentCollection = null;
            }

            base.ClearItems();

            this.isDirty = true;

            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Goes through KeyedCollection.ChangeItemKey so that the lookup dictionary is rekeyed to
        /// newKey. The library throws ArgumentException if the machine is not in the collection or
        /// newKey is already in use.
        /// </summary>
        internal void ChangeKey(VMMachine machine, String newKey)
        {
            this.ChangeItemKey(machine, newKey);
        }

        /// <summary>
        /// Each Add still runs InsertItem, so the duplicate check, parent link and dirty flag all
        /// apply, but its Add notification is dropped. An empty sequence raises only the Reset.
        /// </summary>
        public void AddRange(IEnumerable<VMMachine> items)
        {
            _deferNotifyCollectionChanged = true;
            try
            {
                foreach (VMMachine item in items)
                {
                    this.Add(item);
                }
            }
            finally
            {
                _deferNotifyCollectionChanged = false;
                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        private bool _deferNotifyCollectionChanged = false;

        /// <summary>
        /// Raises the internal MachineCollectionChanged first, then the public CollectionChanged,
        /// with the same arguments.
        /// </summary>
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_deferNotifyCollectionChanged)
            {
                return;
            }

            if (this.MachineCollectionChanged != null)
            {
                this.MachineCollectionChanged(this, e);
            }

            if (this.CollectionChanged != null)
            {
                this.CollectionChanged(this, e);
            }
        }

        /// <summary>
        /// The field-targeted NonSerialized keeps subscribers out of the serialized data, so a
        /// deserialized collection starts with no CollectionChanged handlers.
        /// </summary>
        [field: NonSerialized()]
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        #region This is temporary until MachineDetailSheetUCtrl is changed to VMMachinesUserCtrl
        internal event NotifyCollectionChangedEventHandler MachineCollectionChanged;
        #endregion

        /// <summary>
        /// Dumps the internal structure of the collection: Set, Dictionary, items for debugging
        /// </summary>
        public void Dump()
        {

            System.Console.WriteLine("\nDUMP Machine Collection:");

            // With the default creation threshold, KeyedCollection builds the dictionary on the
            // first add, so an empty collection prints this line.
            if (this.Dictionary == null)
            {
                System.Console.WriteLine("    The dictionary has not been created.");
            }
            else
            {
                System.Console.WriteLine("    Dictionary entries");
                System.Console.WriteLine("    ------------------");
                foreach(var item in this.Dictionary)
                {

                    System.Console.WriteLine("    {0} : {1}", item.Key, item.Value);
                }
            }

            // Write list of items
            System.Console.WriteLine("\n    List of items");
            System.Console.WriteLine("    -------------");
            foreach (VMMachine item in this.Items)
            {
                System.Console.WriteLine("    {0}", item);
            }

        }

    }

}
