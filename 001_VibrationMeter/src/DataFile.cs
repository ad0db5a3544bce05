/*
 * Reads and writes the meter's binary data file, the layout shared by .TXT, .EDB and .ESU files:
 * a 32-byte DataFileHeader followed by 88-byte DataFileRecords. The number of records follows
 * from the file length. Records the meter marked as deleted, and records without their
 * terminating byte, are left out when a file is read.
 */
using System;
using System.IO;

namespace VibrationMeter
{
    internal class DataFile
    {
        private const int headerSize = 32;
        private const int recordSize = 88;

        private string fileName;
        private DataFileHeader header;
        private DataFileRecordCollection records;

        private DataFile(string dataFileName, DataFileHeader dataFileHeader, DataFileRecordCollection dataFileRecords)
        {
            fileName = dataFileName;
            header = dataFileHeader;
            records = dataFileRecords;
        }

        /// <summary>
        /// The full path the file was read from, or empty for a file built in memory.
        /// </summary>
        internal string FileName
        {
            get { return fileName; }
        }

        internal DataFileHeader Header
        {
            get { return header; }
        }

        internal DataFileRecordCollection Records
        {
            get { return records; }
        }

        /// <summary>
        /// Throws InvalidDataException when the file is shorter than a header or the header lacks
        /// its terminating byte.
        /// </summary>
        internal static DataFile CreateDataFile(string filePath)
        {
            byte[] buffer = File.ReadAllBytes(filePath);
            DataFileHeader dataFileHeader = ReadHeader(buffer, filePath);
            DataFileRecordCollection dataFileRecords = new DataFileRecordCollection();
            for (int offset = headerSize; offset + recordSize <= buffer.Length; offset += recordSize)
            {
                byte[] recordBuffer = new byte[recordSize];
                Array.Copy(buffer, offset, recordBuffer, 0, recordSize);
                DataFileRecord record = new DataFileRecord(recordBuffer);
                if (record.IsValid && !record.IsDeleted)
                {
                    dataFileRecords.Add(record);
                }
            }
            return new DataFile(filePath, dataFileHeader, dataFileRecords);
        }

        internal static DataFile CreateDataFile(DataFileHeader dataFileHeader, DataFileRecordCollection dataFileRecords)
        {
            return new DataFile(string.Empty, dataFileHeader, dataFileRecords);
        }

        /// <summary>
        /// Reads only the header at the start of the file.
        /// </summary>
        internal static DataFileHeader GetDataFileHeader(string filePath)
        {
            byte[] buffer = new byte[headerSize];
            int length;
            using (FileStream stream = File.OpenRead(filePath))
            {
                length = stream.Read(buffer, 0, headerSize);
            }
            if (length < headerSize)
            {
                Array.Resize(ref buffer, length);
            }
            return ReadHeader(buffer, filePath);
        }

        private static DataFileHeader ReadHeader(byte[] buffer, string filePath)
        {
            DataFileHeader dataFileHeader = null;
            if (buffer.Length >= headerSize)
            {
                dataFileHeader = new DataFileHeader(buffer);
            }
            if (dataFileHeader == null || !dataFileHeader.IsValid)
            {
                throw new InvalidDataException(string.Format("Not a valid data file: {0}", filePath));
            }
            return dataFileHeader;
        }

        /// <summary>
        /// Like DatabaseMapFile.Save, an existing file is rejected with InvalidOperationException
        /// unless overwrite is allowed.
        /// </summary>
        internal void Save(string filePath, bool allowOverwrite)
        {
            if (File.Exists(filePath) && !allowOverwrite)
            {
                string message = string.Format("Unable to overwrite file: {0}", filePath);
                throw new InvalidOperationException(message);
            }
            FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write);
            try
            {
                byte[] bytes = header.AsBinary(records.Count);
                fileStream.Write(bytes, 0, bytes.Length);
                foreach (DataFileRecord record in records)
                {
                    bytes = record.AsBinary();
                    fileStream.Write(bytes, 0, bytes.Length);
                }
            }
            finally
            {
                fileStream.Close();
            }
        }

        /// <summary>
        /// The characters up to the first NUL, which Trim would not remove.
        /// </summary>
        internal static string CharsToString(char[] chars)
        {
            int length = Array.IndexOf(chars, '\0');
            if (length < 0)
            {
                length = chars.Length;
            }
            return new string(chars, 0, length);
        }
    }
}
