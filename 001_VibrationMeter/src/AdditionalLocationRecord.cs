/*
 * Converts one further location of a machine in the meter's map file to the same fixed 39-byte
 * layout as AdditionalMachineRecord, with the machine name left empty: zeros at 0 to 15, the
 * location name at 16 to 31, the main database record number at 32 and 33, and the signature
 * bytes 0, 0, 10, 0, 10 at 34 to 38. The empty machine name tells it apart from a machine record.
 */
using System;
using System.Text;

namespace VibrationMeter
{
    class AdditionalLocationRecord
    {
        private const int recordSize = 16 + 16 + 2 + 2 + 2 + 1;
        private string _locationName;
        private Int16 _mainDatabaseRecordNumber;

        public AdditionalLocationRecord(string locationName, Int16 mainDatabaseRecordNumber)
        {
            _locationName = locationName;
            _mainDatabaseRecordNumber = mainDatabaseRecordNumber;
        }

        public byte[] AsBinary()
        {
            // A new array starts zeroed, so the machine name and unused name bytes stay 0.
            byte[] buffer = new byte[recordSize];
            Encoding.ASCII.GetBytes(_locationName, 0, Math.Min(_locationName.Length, 16), buffer, 16);
            BitConverter.GetBytes(_mainDatabaseRecordNumber).CopyTo(buffer, 32);
            buffer[34] = 0;
            buffer[35] = 0;
            buffer[36] = 10;
            buffer[37] = 0;
            buffer[38] = 10;
            return buffer;
        }
    }
}
