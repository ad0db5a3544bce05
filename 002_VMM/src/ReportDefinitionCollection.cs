/*
 * Holds report definitions in a list keyed by their description and saves or loads it as XML
 * through DataContractSerializer. Every insert, replace, remove and clear goes through the
 * overrides here. They keep descriptions unique, keep each definition's ParentCollection pointing
 * at the one collection that holds it, and raise CollectionChanged once the change is done. Load
 * reads the saved file or starts empty, then adds three default definitions from the two factory
 * methods whenever the result has no items.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Xml;
using System.Runtime.Serialization;
using VibrationMeter;

namespace VMM
{
    /// <summary>
    /// Contains a collection of report definitions.
    /// </summary>
    [CollectionDataContract]
    public class ReportDefinitionCollection : KeyedCollection<string, ReportDefinition>, INotifyCollectionChanged
    {
        /// <summary>
        /// Fires when the Collection data is removed, added, or replaced.
        /// </summary>
        [field: NonSerialized]
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Forms the event that fires when the Collection data is removed, added, or replaced.
        /// </summary>
        /// <param name="e">Object that passes arguments to the event handler.</param>
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Listeners are optional. The event field is marked NonSerialized, so subscribers are
            // never written out with the collection.
            if (CollectionChanged != null)
            {
                this.CollectionChanged(this, e);
            }
        }

        /// <summary>
        /// Extracts the key from the specified element.
        /// </summary>
        /// <param name="item">The element from which to extract the key.</param>
        /// <returns>The key for the specified element.</returns>
        protected override string GetKeyForItem(ReportDefinition item)
        {
            // The description is the lookup key. Because InsertItem and SetItem first call
            // Contains with it, a null description causes an ArgumentNullException there before
            // anything is stored.
            return item.Description;
        }

        /// <summary>
        /// Inserts an element into the Collection at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which item should be inserted.</param>
        /// <param name="newDef">The object to insert.</param>
        protected override void InsertItem(int index, ReportDefinition newDef)
        {
            // A definition can belong to only one collection at a time. To move it, remove it from
            // its current collection first, which clears ParentCollection.
            if (newDef.ParentCollection != null)
            {
                throw new ArgumentException("The Report Definition is already included in an existing collection.");
            }

            // Both checks run before base.InsertItem, so a rejected item leaves the list, the key
            // lookup and ParentCollection untouched. For example, adding a second "Bad Actors
            // (PDF)" throws and the count stays the same.
            if (base.Contains(newDef.Description))
            {
                throw new ArgumentException("A Report Definition with same description already exists in the collection.");
            }

            base.InsertItem(index, newDef);

            // Ownership is set only after the base insert succeeds, so a failed insert never
            // leaves a dangling parent.
            newDef.ParentCollection = this;

            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newDef, index));
        }

        /// <summary>
        /// Replaces the element at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the element to replace.</param>
        /// <param name="newDef">The new value for the element at the specified index.</param>
        protected override void SetItem(int index, ReportDefinition newDef)
        {
            // The outgoing item is captured before it is overwritten, because its ParentCollection
            // has to be cleared after the swap.
            ReportDefinition currentDef = this.Items[index];

            if (newDef.ParentCollection != null)
            {
                throw new ArgumentException("The Report Definition is already included in an existing collection.");
            }

            // The outgoing item is still in the collection during this check. Replacing an item
            // with a new one that has the same description therefore throws as well.
            if (base.Contains(newDef.Description))
            {
                throw new ArgumentException("A Report Definition with same description already exists in the collection.");
            }

            base.SetItem(index, newDef);

            newDef.ParentCollection = this;

            // The old item is detached only after the new one is in place, so it can be added to
            // another collection later.
            currentDef.ParentCollection = null;

            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newDef, currentDef, index));
        }

        /// <summary>
        /// Removes the element at the specified index of the Collection.
        /// </summary>
        /// <param name="index">The zero-based index of the element to remove.</param>
        protected override void RemoveItem(int index)
        {
            // The item is read before removal, because Items[index] refers to a different element,
            // or none, afterwards.
            ReportDefinition def = this.Items[index];

            base.RemoveItem(index);

            def.ParentCollection = null;

            // The Remove event carries the removed item but no index.
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, def));
        }

        /// <summary>
        /// Removes all elements from the Collection.
        /// </summary>
        protected override void ClearItems()
        {
            // Every item is detached before the base clear empties the list. Otherwise the cleared
            // definitions would still claim this collection and could not be added anywhere else.
            foreach (ReportDefinition def in this.Items)
            {
                def.ParentCollection = null;
            }

            base.ClearItems();

            // Clearing is reported as a single Reset rather than one Remove per item.
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// This keeps the key lookup in step when a held definition's description changes. The
        /// definition must already be in this collection, because ChangeItemKey rejects items it
        /// does not contain.
        /// </summary>
        internal void ChangeKey(ReportDefinition reportDef, string newKey)
        {
            base.ChangeItemKey(reportDef, newKey);
        }

        #region [Persistence Save, Load]

        /// <summary>
        /// Saves the Collection to the specified file.
        /// </summary>
        /// <param name="reportDefinitions">Collection of report definitions to save.</param>
        /// <param name="fileName">File to save Collection to.</param>
        public static void Save(ReportDefinitionCollection reportDefinitions, string fileName)
        {
            // FileMode.Create replaces any existing file, so each save rewrites the whole list.
            using (FileStream writer = new FileStream(fileName, FileMode.Create))
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(ReportDefinitionCollection));
                ser.WriteObject(writer, reportDefinitions);
                writer.Close();
            }
        }

        /// <summary>
        /// Loads the Collection from the specified file.
        /// </summary>
        /// <param name="fileName">File to load Collection from.</param>
        public static ReportDefinitionCollection Load(string fileName)
        {
            ReportDefinitionCollection reportDefinitions = null;

            // A missing file is not an error. It yields an empty collection, which then receives
            // the defaults below.
            if (File.Exists(fileName) == true)
            {
                using (FileStream in_stream = new FileStream(fileName, FileMode.Open))
                // The reader uses default quotas. With verifyObjectName set to true, ReadObject
                // rejects XML whose root element does not match the ReportDefinitionCollection
                // contract.
                using (XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(in_stream, new XmlDictionaryReaderQuotas()))
                {
                    DataContractSerializer ser = new DataContractSerializer(typeof(ReportDefinitionCollection));
                    // As it reads, the serializer fills the collection through Add. The
                    // duplicate-description and ownership checks in InsertItem therefore apply to
                    // loaded items too.
                    reportDefinitions = (ReportDefinitionCollection)ser.ReadObject(reader, true);
                    reader.Close();
                    in_stream.Close();
                }
            }
            else
            {
                reportDefinitions = new ReportDefinitionCollection();
            }

            // Add Default Report Definitions
            if (reportDefinitions.Count == 0)
            {
                // This runs before the defaults are built, because their logos point at image
                // files under Program.ExplorerApplicationImagesDirectory.
                Program.CreateDefaultReportImages();

                ReportDefinition reportDef = GetAllAssetsBySeverityReportDefinition();
                reportDefinitions.Add(reportDef);

                // Each factory call returns a new definition whose ParentCollection is still
                // unset, so each default can be added. The PDF variant overrides the factory's
                // DOCX format and description so that its key differs from the next entry.
                reportDef = GetBadActorsReportDefinition();
                reportDef.ReportFileFormat = ReportFileFormat.PDF;
                reportDef.Description = "Bad Actors (PDF)";
                reportDefinitions.Add(reportDef);

                // The factory already produces these DOCX values. The explicit assignments keep
                // the two variants visibly parallel, and their distinct descriptions keep the
                // three keys unique.
                reportDef = GetBadActorsReportDefinition();
                reportDef.ReportFileFormat = ReportFileFormat.DOCX;
                reportDef.Description = "Bad Actors (DOCX)";
                reportDefinitions.Add(reportDef);
            }

            return reportDefinitions;
        }

        #endregion

        #region Default Report definitions
        /// <summary>
        /// Builds a report that lists machines sorted by severity and restricted to the two limit
        /// severity levels. It covers every machine category present in
        /// MachineCategorySetting.Settings when it runs. The caller adjusts the format and
        /// description as needed.
        /// </summary>
        internal static ReportDefinition GetBadActorsReportDefinition()
        {
            ReportDefinition reportDef = new ReportDefinition();
            reportDef.Description = "Bad Actors (DOCX)";
            reportDef.ReportFileFormat = ReportFileFormat.DOCX;

            reportDef.ServiceProvider.CompanyName = "BelriZa, Inc.";
            reportDef.ServiceProvider.AddressOne = "100 Example Road";
            reportDef.ServiceProvider.AddressTwo = "Suite A, #100";
            reportDef.ServiceProvider.AddressThree = "Sampletown, ST 00000";
            reportDef.ServiceProvider.AddressFour = string.Empty;
            reportDef.ServiceProvider.AddressFive = string.Empty;
            reportDef.ServiceProvider.Telephone = "(555) 555-0100";
            reportDef.ServiceProvider.Fax = "(555) 555-0101";
            reportDef.ServiceProvider.WebSite = "www.BelriZa.example";
            reportDef.ServiceProvider.Logo = Path.Combine(Program.ExplorerApplicationImagesDirectory, "BelriZa.jpg");

            reportDef.ClientInformation.CompanyName = "Apple Jack's Cider";
            reportDef.ClientInformation.AddressOne = "123 Ciderpress Lane";
            reportDef.ClientInformation.AddressTwo = "Appleberg, IL  60175";
            reportDef.ClientInformation.AddressThree = string.Empty;
            reportDef.ClientInformation.AddressFour = string.Empty;
            reportDef.ClientInformation.AddressFive = string.Empty;
            reportDef.ClientInformation.Telephone = "(630) 555-1212";
            reportDef.ClientInformation.Fax = "(630) 555-1213";
            reportDef.ClientInformation.WebSite = "www.AppleJacksCider.example";
            reportDef.ClientInformation.Logo = Path.Combine(Program.ExplorerApplicationImagesDirectory, "Apple.jpg");

            reportDef.Title = "Vibration Analysis Report";
            reportDef.SubTitle = "Cider House Fill Pumps";
            reportDef.ExcludeLocationsWithNoData = true;
            reportDef.IncludeTableOfContents = true;
            reportDef.SortBy = VMSortMachines.BySeverity;
            reportDef.MeasurementDisplayRange = DataDisplayRange.AllMeasurements;
            reportDef.LastNMeasurementCount = 3;

            reportDef.CrestFactorPlusTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;
            reportDef.VibrationTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;

            reportDef.IncludeVibrationGraph = true;
            reportDef.IncludeCrestFactorGraph = true;
            reportDef.IncludeTemperatureGraph = true;

            reportDef.IncludeComments = true;
            reportDef.IncludeActions = true;

            // Add Filters

            // Machine Type
            foreach (MachineCategorySetting mcs in MachineCategorySetting.Settings)
            {
                reportDef.FilterMachineCategories.Add(mcs.ID);
            }

            // Severity Level
            reportDef.FilterSeverityLevels.Add(SeverityLevel.Unsatisfactory);
            // Only Unsatisfactory and Unacceptable pass the filter, so machines at NoMeasurement, Good or Satisfactory
            // are left out of this report.
            reportDef.FilterSeverityLevels.Add(SeverityLevel.Unacceptable);

            reportDef.ShowInViewer = true;

            return reportDef;
        }

        /// <summary>
        /// Builds a PDF report with the same layout and contact details as the worst-machines
        /// report, but its severity filter admits all five levels, so every machine with data is
        /// included.
        /// </summary>
        internal static ReportDefinition GetAllAssetsBySeverityReportDefinition()
        {
            ReportDefinition reportDef = new ReportDefinition();
            reportDef.Description = "All Assets - By Severity (PDF)";
            reportDef.ReportFileFormat = ReportFileFormat.PDF;

            reportDef.ServiceProvider.CompanyName = "BelriZa, Inc.";
            reportDef.ServiceProvider.AddressOne = "100 Example Road";
            reportDef.ServiceProvider.AddressTwo = "Suite A, #100";
            reportDef.ServiceProvider.AddressThree = "Sampletown, ST 00000";
            reportDef.ServiceProvider.AddressFour = string.Empty;
            reportDef.ServiceProvider.AddressFive = string.Empty;
            reportDef.ServiceProvider.Telephone = "(555) 555-0100";
            reportDef.ServiceProvider.Fax = "(555) 555-0101";
            reportDef.ServiceProvider.WebSite = "www.BelriZa.example";
            reportDef.ServiceProvider.Logo = Path.Combine(Program.ExplorerApplicationImagesDirectory, "BelriZa.jpg");

            reportDef.ClientInformation.CompanyName = "Apple Jack's Cider";
            reportDef.ClientInformation.AddressOne = "123 Ciderpress Lane";
            reportDef.ClientInformation.AddressTwo = "Appleberg, IL  60175";
            reportDef.ClientInformation.AddressThree = string.Empty;
            reportDef.ClientInformation.AddressFour = string.Empty;
            reportDef.ClientInformation.AddressFive = string.Empty;
            reportDef.ClientInformation.Telephone = "(630) 555-1212";
            reportDef.ClientInformation.Fax = "(630) 555-1213";
            reportDef.ClientInformation.WebSite = "www.AppleJacksCider.example";
            reportDef.ClientInformation.Logo = Path.Combine(Program.ExplorerApplicationImagesDirectory, "Apple.jpg");

            reportDef.Title = "Vibration Analysis Report";
            reportDef.SubTitle = "All Assets - By Severity";
            reportDef.ExcludeLocationsWithNoData = true;
            reportDef.IncludeTableOfContents = true;
            reportDef.SortBy = VMSortMachines.BySeverity;
            reportDef.MeasurementDisplayRange = DataDisplayRange.AllMeasurements;
            reportDef.LastNMeasurementCount = 3;

            reportDef.CrestFactorPlusTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;
            reportDef.VibrationTableSeverityDisplay = TableSeverityCriteriaDisplayMode.ColorCells;

            reportDef.IncludeVibrationGraph = true;
            reportDef.IncludeCrestFactorGraph = true;
            reportDef.IncludeTemperatureGraph = true;

            reportDef.IncludeComments = true;
            reportDef.IncludeActions = true;

            // Add Filters

            // Machine Type
            foreach (MachineCategorySetting mcs in MachineCategorySetting.Settings)
            {
                reportDef.FilterMachineCategories.Add(mcs.ID);
            }

            // Severity Level
            reportDef.FilterSeverityLevels.Add(SeverityLevel.NoMeasurement);
            reportDef.FilterSeverityLevels.Add(SeverityLevel.Good);
            reportDef.FilterSeverityLevels.Add(SeverityLevel.Satisfactory);
            reportDef.FilterSeverityLevels.Add(SeverityLevel.Unsatisfactory);
            reportDef.FilterSeverityLevels.Add(SeverityLevel.Unacceptable);

            reportDef.ShowInViewer = true;

            return reportDef;
        }
        #endregion
    }
}
