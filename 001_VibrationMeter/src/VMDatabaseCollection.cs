/*
 * Keeps the open databases keyed by VMDatabase.GetKey: the full file path of a saved database,
 * or its generated "New(n)" name before its first save. Each database is linked back through its
 * ParentCollection, so that a save to a new path rekeys it here through ChangeKey.
 */
using System;
using System.Collections.ObjectModel;

namespace VibrationMeter
{
    /// <summary>
    /// A collection of databases where the key is the database's file path, or its name while it
    /// is new.
    /// </summary>
    public class VMDatabaseCollection : KeyedCollection<String, VMDatabase>
    {
        public VMDatabaseCollection()
            : base()
        {
        }

        protected override string GetKeyForItem(VMDatabase database)
        {
            return database.GetKey();
        }

        protected override void InsertItem(int index, VMDatabase database)
        {
            base.InsertItem(index, database);
            database.ParentCollection = this;
        }

        protected override void RemoveItem(int index)
        {
            VMDatabase database = this.Items[index];
            base.RemoveItem(index);
            database.ParentCollection = null;
        }

        /// <summary>
        /// Called before the database's key changes, while GetKey still returns the old key.
        /// </summary>
        internal void ChangeKey(VMDatabase database, String newKey)
        {
            this.ChangeItemKey(database, newKey);
        }

        /// <summary>
        /// True when a database's file lies on the drive whose root is driveName. dbFilePath then
        /// holds that database's FilePath, otherwise it is empty.
        /// </summary>
        public bool ContainsDatabaseOnDrive(string driveName, out string dbFilePath)
        {
            foreach (VMDatabase database in this)
            {
                if (!database.IsNew() && database.FilePath.StartsWith(driveName))
                {
                    dbFilePath = database.FilePath;
                    return true;
                }
            }
            dbFilePath = string.Empty;
            return false;
        }
    }
}
