/*
 * Models one machine with its name, category, speed range and measurement locations, and keeps a
 * worst-case severity summary over those locations. Each setter marks the machine dirty and raises
 * PropertyChanged, and changes to the location list are passed on as this machine's
 * CollectionChanged. Changing the category reruns CalculateSeverity, which rates every location
 * for the new category and keeps the highest factor together with its level. Renaming first tells
 * the owning collection to rekey the machine, so that list stays in step with Description.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VibrationMeter
{
    [Serializable]
    public class VMMachine : INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// This field is left out of serialization, so a deserialized machine has no parent and its
        /// Description changes rekey nothing until the field is set again.
        /// </summary>
        [NonSerialized]
        internal VMMachineCollection ParentCollection;

        private VMLocationCollection locations;
        private String description;
        private VMMachineCategory categoryID;
        private VMRpmRange rpm;
        /// <summary>
        /// Starts as true, so a newly built machine counts as unsaved.
        /// </summary>
        private bool isDirty = true;
        private SeverityLevel compositeSeverityLevel;
        private double compositeSeverityFactor;

        public bool IsDirty
        {
            get 
            { 
                // The machine counts as dirty when either its own fields or its location list have
                // changed.
                return isDirty || locations.IsDirty; 
            }
            internal set 
            { 
                // Both flags are set together, so a single assignment marks or clears the machine
                // and its locations.
                isDirty = value;
                locations.IsDirty = value;
            }
        }

        public VMLocationCollection Locations
        {
            get { return locations; }
        }

        public String Description
        {
            get { return description; }
            set
            {
                // The rekey happens before the new name is stored, so the collection is called
                // while the machine still carries its old name.
                if (ParentCollection != null)
                    ParentCollection.ChangeKey(this, value);

                description = value;
                IsDirty = true;
                NotifyPropertyChanged("Description");
            }
        }

        public VMMachineCategory CategoryID
        {
            get { return categoryID; }
            set
            {
                categoryID = value;
                IsDirty = true;
                NotifyPropertyChanged("CategoryID");
                // Severity depends on the category's thresholds, so it is recomputed after every
                // category change. Changes to RPM or Description do not trigger it.
                CalculateSeverity();
            }
        }

        public String CategoryName()
        {
            return MachineCategorySetting.GetString(categoryID);
        }

        public VMRpmRange RPM
        {
            get { return rpm; }
            set
            {
                rpm = value;
                IsDirty = true;
                NotifyPropertyChanged("RPM");
            }
        }

        public VMMachine(String newDescription, VMMachineCategory newCategoryID,
            VMRpmRange newRpmRange)
        {
            description = newDescription;
            categoryID = newCategoryID;
            rpm = newRpmRange;

            locations = new VMLocationCollection();
            // Location list changes are relayed so that listeners on the machine receive them with
            // the machine as sender.
            locations.LocationCollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(locations_CollectionChanged);
        }

        private void locations_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnCollectionChanged(e);
        }

        public void AddLocation(VMLocation location)
        {
            locations.Add(location);
        }

        public void RemoveLocation(VMLocation location)
        {
            locations.Remove(location);
        }

        public override string ToString()
        {
            return description;
        }

        public void Dump()
        {
            Console.WriteLine("|--{0}", description);
            foreach (VMLocation location in locations)
                location.Dump();
        }

        protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
                CollectionChanged(this, e);
        }

        /// <summary>
        /// The field target puts NonSerialized on the event's storage field, so subscribed handlers
        /// are not pulled into serialization.
        /// </summary>
        [field: NonSerialized]
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        private void NotifyPropertyChanged(string info)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a null reference.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(info));
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        // NOTE: this method is called when the category changes
        internal void CalculateSeverity()
        {
            VMMachineCategory category = categoryID;
            // Only a factor strictly above the current worst replaces it, so locations with factor
            // 0 never change the result and the first location wins a tie. Example: factors 0.8,
            // 1.2 and 1.2 give 1.2 with the level of the second location.
            double worstCompositeFactor = 0;
            SeverityLevel worstCompositeLevel = SeverityLevel.NoMeasurement;

            // The fields are reset first, so a machine with no locations ends with a factor of 0
            // and NoMeasurement.
            compositeSeverityFactor = 0;
            compositeSeverityLevel = SeverityLevel.NoMeasurement;

            foreach (VMLocation location in Locations)
            {
                location.CalculateSeverity(category);
                double factor = location.GetCompositeSeverityFactor();
                if (factor > worstCompositeFactor)
                {
                    worstCompositeFactor = factor;
                    worstCompositeLevel = location.GetCompositeSeverityLevel();
                }
                compositeSeverityFactor = worstCompositeFactor;
                compositeSeverityLevel = worstCompositeLevel;
            }
        }

        public SeverityLevel GetCompositeSeverityLevel()
        {
            return compositeSeverityLevel;
        }

        public double GetCompositeSeverityFactor()
        {
            return compositeSeverityFactor;
        }
    }
}
