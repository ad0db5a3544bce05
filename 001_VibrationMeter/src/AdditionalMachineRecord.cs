/*
 * Converts one machine entry of the device's data files to and from a fixed 39-byte layout. The
 * layout is a 16-byte machine name, a 16-byte location name, a 2-byte main database record number
 * and five fixed signature bytes. AsBinary writes the layout, and the byte-array constructor reads
 * it back and rejects a buffer whose signature bytes differ. Location records are kept in a list
 * on the machine but are not part of these bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace VibrationMeter
{
    class AdditionalMachineRecord
    {
        /// <summary>
        /// 16 + 16 + 2 + 2 + 2 + 1 = 39 bytes: the names start at offsets 0 and 16, the record
        /// number at 32, and the signature takes bytes 34 to 38.
        /// </summary>
        private const int recordSize = 16 + 16 + 2 + 2 + 2 + 1;
        private byte[] _recordByteArray;
        private string _machineName;
        private string _locationName;
        private Int16 _mainDatabaseRecordNumber;
        private List<AdditionalLocationRecord> _locationRecords;

        internal List<AdditionalLocationRecord> LocationRecords
        {
            get { return _locationRecords; }
            set { _locationRecords = value; }
        }

        internal void Dump()
        {
            Console.WriteLine("< Additional Machine Record >");
            Console.WriteLine("   Machine Name: {0}", _machineName);
            Console.WriteLine("   Location Name: {0}", _locationName);
            Console.WriteLine("   Main DB Record #: {0}", _mainDatabaseRecordNumber);
            Console.WriteLine();
        }

        public AdditionalMachineRecord(
            string machineName,
            string locationName,
            Int16 mainDatabaseRecordNumber)
        {
            _machineName = machineName;
            _locationName = locationName;
            _mainDatabaseRecordNumber = mainDatabaseRecordNumber;

            _locationRecords = new List<AdditionalLocationRecord>();
        }

        public byte[] AsBinary()
        {
            // A new array starts zeroed, so any name bytes that are not written stay 0.
            byte[] buffer = new byte[recordSize];

            int length = _machineName.Length;
            // Encoding.ASCII writes one byte per character and turns any character outside 0–127
            // into '?'.
            Encoding.ASCII.GetBytes(_machineName, 0, Math.Min(length, 16), buffer, 0);
            if (length < 16)
                for (int i = length; i < 16; i++)
                    buffer[i] = 0;

            length = _locationName.Length;
            Encoding.ASCII.GetBytes(_locationName, 0, Math.Min(length, 16), buffer, 16);
            if (length < 16)
                for (int i = length + 16; i < 32; i++)
                    buffer[i] = 0;

            // BitConverter writes the Int16 in the machine's byte order, and the reading
            // constructor uses BitConverter.ToInt16 at the same offset, so the two match on one
            // platform.
            BitConverter.GetBytes(_mainDatabaseRecordNumber).CopyTo(buffer, 32);
            buffer[34] = 0;
            buffer[35] = 0;
            // Bytes 34 to 38 are set to 0, 0, 10, 0, 10, the same values the byte-array
            // constructor checks.
            buffer[36] = 10;
            buffer[37] = 0;
            buffer[38] = 10;
            return buffer;
        }

        public AdditionalMachineRecord(byte[] buffer)
        {
            // This keeps a reference to the caller's array, not a copy.
            _recordByteArray = buffer;

            // Every signature byte is checked before anything is thrown, and the exception thrown
            // is the one created for the last byte that does not match.
            Exception badSignatureException = null;
            // A buffer shorter than 39 bytes makes these reads, or the signature reads below,
            // throw before the signature check can finish.
            _machineName = DataFile.CharsToString(Encoding.ASCII.GetChars(buffer, 0, 16));
            _locationName = DataFile.CharsToString(Encoding.ASCII.GetChars(buffer, 16, 16));
            _mainDatabaseRecordNumber = BitConverter.ToInt16(buffer, 32);

            byte signatureByte = buffer[34];
            if (signatureByte != 0)
                badSignatureException = new ArgumentOutOfRangeException("This is not a new machine record.");

            signatureByte = buffer[35];
            if (signatureByte != 0)
                badSignatureException = new ArgumentOutOfRangeException("This is not a new machine record.");

            signatureByte = buffer[36];
            if (signatureByte != 10)
                badSignatureException = new ArgumentOutOfRangeException("This is not a new machine record.");

            signatureByte = buffer[37];
            if (signatureByte != 0)
                badSignatureException = new ArgumentOutOfRangeException("This is not a new machine record.");

            signatureByte = buffer[38];
            if (signatureByte != 10)
                badSignatureException = new ArgumentOutOfRangeException("This is not a new machine record.");

            if (badSignatureException != null)
                throw badSignatureException;
         }
    }
}
