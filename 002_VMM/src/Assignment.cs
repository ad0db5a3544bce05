/*
 * A route given to a meter: which database and route the meter with this serial number last
 * received, when, and whether the assignment has since been cleared. RouteManager keeps these in
 * an AssignmentCollection keyed by serial number and saves them through DataContractSerializer.
 */
using System;
using System.Runtime.Serialization;
using VibrationMeter;

namespace VMM
{
    [DataContract]
    public class Assignment
    {
        [DataMember]
        public string SerialNumber { get; private set; }

        [DataMember]
        public string DatabaseName { get; set; }

        [DataMember]
        public string RouteName { get; set; }

        [DataMember]
        public DateTime AssignmentDateTime { get; set; }

        [DataMember]
        public bool IsCleared { get; set; }

        /// <summary>
        /// The assigned database, a folder named after it under RouteManager.AssignmentRootFolder.
        /// </summary>
        public DatabaseInformation DatabaseInfo
        {
            get { return new DatabaseInformation(DatabaseName, string.Format(@"{0}\{1}", RouteManager.AssignmentRootFolder, DatabaseName)); }
        }

        public Assignment(string serialNumber, string databaseName, string routeName, DateTime assignmentDateTime)
        {
            SerialNumber = serialNumber;
            DatabaseName = databaseName;
            RouteName = routeName;
            AssignmentDateTime = assignmentDateTime;
        }

        /// <summary>
        /// Loads the assigned route's setup file from the database's Routes folder.
        /// </summary>
        public VMDatabase GetRouteDatabase()
        {
            return VMDatabase.Create(string.Format(@"{0}\{1}.ESU", DatabaseInfo.RouteFolder, RouteName));
        }
    }
}
