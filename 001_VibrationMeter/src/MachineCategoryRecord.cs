/*
 * Builds and parses the record that opens each machine category in the meter's map file. AsBinary
 * encodes the count of machines, a byte count, the first machine name, the first location name and
 * a main database record number into 51 bytes. The buffer constructor reads fields back and checks
 * fixed marker bytes, raising an error if any marker is off.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace VibrationMeter
{
    internal class MachineCategoryRecord
    {
        /// <summary>
        /// Set only by the buffer constructor. AsBinary always builds a fresh array.
        /// </summary>
        byte[] _recordByteArray;
        VMMachineCategory _machineCategory;
        short _numberOfMachinesInCategory;
        /// <summary>
        /// Written as four bytes at offset 4. The map builder passes the offset of the next
        /// category record, or 0 for the last category.
        /// </summary>
        int _remainingRecordsByteCount;
        string _machineName;
        string _locationName;
        short _mainDatabaseRecordNumber;
        List<AdditionalLocationRecord> _locationRecords;
        List<AdditionalMachineRecord> _additionalMachineRecords;

        internal List<AdditionalLocationRecord> LocationRecords
        {
            get { return _locationRecords; }
            set { _locationRecords = value; }
        }

        internal List<AdditionalMachineRecord> AdditionalMachineRecords
        {
            get { return _additionalMachineRecords; }
            set { _additionalMachineRecords = value; }
        }

        internal void Dump()
        {
            Console.WriteLine("< Machine Category Record >");
            System.Console.WriteLine("   Category: {0}", MachineCategorySetting.GetString(_machineCategory));
            System.Console.WriteLine("   Machine Count: {0}", _numberOfMachinesInCategory.ToString());
            System.Console.WriteLine("   Remaining Byte Count: {0}", _remainingRecordsByteCount.ToString());
            System.Console.WriteLine("   Machine Name: {0}", _machineName);
            System.Console.WriteLine("   Location Name: {0}", _locationName);
            System.Console.WriteLine("   Main DB Record #: {0}", _mainDatabaseRecordNumber);
            Console.WriteLine();
        }

        public MachineCategoryRecord(VMMachineCategory machineCategory, short numberOfMachinesInCategory, int remainingRecordsByteCount, string machineName, string locationName, short mainDatabaseRecordNumber)
        {

            this._machineCategory = machineCategory;
            this._numberOfMachinesInCategory = numberOfMachinesInCategory;
            this._remainingRecordsByteCount = remainingRecordsByteCount;
            this._machineName = machineName;
            this._locationName = locationName;
            this._mainDatabaseRecordNumber = mainDatabaseRecordNumber;
            this._locationRecords = new List<AdditionalLocationRecord>();
            this._additionalMachineRecords = new List<AdditionalMachineRecord>();

       }
        public byte[] AsBinary()
        {
            // Layout: byte 0 category, 1 zero, 2-3 machine count, 4-7 byte count, 8-11 the values
            // 10,0,0,0, 12-27 machine name, 28-43 location name, 44-45 record number, 46-47 zero,
            // then 10, 0, 10. The category must fit in one byte.
            int length = 51;
            byte[] newRecordByteArray = new byte[length];

            // Casting to byte keeps only the low eight bits of the category value.
            newRecordByteArray[0] = (byte)this._machineCategory;
            newRecordByteArray[1] = 0;
            BitConverter.GetBytes(this._numberOfMachinesInCategory).CopyTo(newRecordByteArray, 2);
            BitConverter.GetBytes(this._remainingRecordsByteCount).CopyTo(newRecordByteArray, 4);
            newRecordByteArray[8] = 10;
            newRecordByteArray[9] = 0;
            newRecordByteArray[10] = 0;
            newRecordByteArray[11] = 0;
            // Each name is cut to its first 16 ASCII characters to fit its field. Characters outside
            // ASCII are encoded as '?'. For a name like "PUMP 1" (6 characters), bytes 12-17 hold
            // the text and 18-27 stay zero.
            length = this._machineName.Length;
            System.Text.Encoding.ASCII.GetBytes(this._machineName, 0, Math.Min(length, 16), newRecordByteArray, 12);
            if (length < 16)
            {
                for (int i =length; i < 16; i++)
                {
                    newRecordByteArray[i + 12] = 0;
                }
            }
            length = this._locationName.Length;
            System.Text.Encoding.ASCII.GetBytes(this._locationName, 0, Math.Min(length, 16), newRecordByteArray, 28);
            if (length < 16)
            {
                for (int j =length; j < 16; j++)
                {
                    newRecordByteArray[j + 28] = 0;
                }
            }
            BitConverter.GetBytes(this._mainDatabaseRecordNumber).CopyTo(newRecordByteArray, 44);
            newRecordByteArray[46] = 0;
            newRecordByteArray[47] = 0;
            newRecordByteArray[48] = 10;
            newRecordByteArray[49] = 0;
            newRecordByteArray[50] = 10;

            return newRecordByteArray;


        }

        public MachineCategoryRecord(byte[] buffer)
        {

            // The buffer is kept as given, not copied.
            _recordByteArray = buffer;

            // Each marker byte that fails its check replaces this pending exception.
            Exception exception = null;

            _machineCategory = (VMMachineCategory)buffer[0];

            byte markerByte = buffer[1];
            if (markerByte != 0x00)
            {
                exception = new ArgumentOutOfRangeException("This is not a new machine category record.");

            }
            // The machine count is stored at offset 2.
            _numberOfMachinesInCategory = BitConverter.ToInt16(buffer, 2);
            _remainingRecordsByteCount = BitConverter.ToInt32(buffer, 4);
            markerByte = buffer[8];

            if (markerByte != 0x0A)
            {
                exception = new ArgumentOutOfRangeException("This is not a new location record.");
            }
            markerByte = buffer[9];

            if (markerByte != 0x00)
            {
                exception = new ArgumentOutOfRangeException("This is not a new location record.");
            }
            markerByte = buffer[10];

            if (markerByte != 0x00)
            {
                exception = new ArgumentOutOfRangeException("This is not a new location record.");
            }
            markerByte = buffer[11];

            if (markerByte != 0x00)
            {
                exception = new ArgumentOutOfRangeException("This is not a new location record.");
            }

            // The machine name is read from 16 bytes at offset 12 and the location name from 16
            // bytes at offset 28. Together with the read at 44, the buffer must be at least 46
            // bytes long or these calls throw.
            _machineName = DataFile.CharsToString(System.Text.Encoding.ASCII.GetChars(buffer, 12, 16));
            _locationName = DataFile.CharsToString(System.Text.Encoding.ASCII.GetChars(buffer, 28, 16));
            _mainDatabaseRecordNumber = BitConverter.ToInt16(buffer, 44);
            markerByte = buffer[46];

            if (markerByte != 0x00)
            {
                exception = new ArgumentOutOfRangeException("This is not a new location record.");
            }
            markerByte = buffer[47];

            if (markerByte != 0x00)
            {
                exception = new ArgumentOutOfRangeException("This is not a new location record.");
            }
            markerByte = buffer[48];

            if (markerByte != 0x0A)
            {
                exception = new ArgumentOutOfRangeException("This is not a new location record.");
            }
            markerByte = buffer[49];

            if (markerByte != 0x00)
            {
                exception = new ArgumentOutOfRangeException("This is not a new location record.");
            }
            markerByte = buffer[50];

            if (markerByte != 0x0A)
            {
                exception = new ArgumentOutOfRangeException("This is not a new machine record.");
            }

            // Only the last mismatch found is thrown, after every field has been read.
            if (exception != null)
                throw exception;

        }
    }
}
