/*
 * Reads comma-separated text one line at a time and splits each line into fields, handling quoted
 * fields and doubled quotes inside them. The caller passes the same CsvRow on every call. Its
 * fields are overwritten in place and trimmed to the line's count, and the raw text is kept in
 * LineText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;


namespace VibrationMeter
{
    /// <summary>
    /// A single row in the CSV file.
    /// </summary>
    public class CsvRow : List<string>
    {
        public string LineText { get; set; }
    }

    /// <summary>
    /// A Stream that reads from a CSV file.
    /// </summary>
    public class CsvFileReader : StreamReader
    {
        public CsvFileReader(Stream stream)
            : base(stream)
        {
        }

        public CsvFileReader(string filename)
            : base(filename)
        {
        }

        /// <summary>
        /// Reads a row of data from a CSV file
        /// </summary>
        public bool ReadRow(CsvRow row)
        {
            // Both a null from ReadLine at end of stream and an empty line return false, so a
            // blank line stops a caller that loops until false.
            row.LineText = ReadLine();
            if (String.IsNullOrEmpty(row.LineText))
            {
                return false;
            }

            int pos = 0;
            // Counts the fields parsed so far on this line and serves as the write index into row.
            int rows = 0;

            while (pos < row.LineText.Length)
            {
                string value;

                // Special handling for quoted field
                if (row.LineText[pos] == '"')
                {
                    // Skip initial quote
                    pos++;

                    // Parse quoted value
                    int start = pos;
                    // A doubled quote advances past both characters and stays in the value. A
                    // single quote makes pos step back onto it, so the Substring excludes it. For
                    // "a""b",c the value is a"b. An unterminated quote takes the rest of the line.
                    while (pos < row.LineText.Length)
                    {
                        // Test for quote character
                        if (row.LineText[pos] == '"')
                        {
                            // Found one
                            pos++;

                            // If two quotes together, keep one
                            // Otherwise, indicates end of value
                            if (pos >= row.LineText.Length || row.LineText[pos] != '"')
                            {
                                pos--;
                                break;
                            }
                        }
                        pos++;
                    }
                    value = row.LineText.Substring(start, pos - start);
                    value = value.Replace("\"\"", "\"");
                }
                else
                {
                    // Parse unquoted value
                    int start = pos;
                    while (pos < row.LineText.Length && row.LineText[pos] != ',')
                    {
                        pos++;
                    }
                    value = row.LineText.Substring(start, pos - start);
                }

                // Add field to list
                if (rows < row.Count)
                {
                    // Existing slots are overwritten before any new ones are appended, so a reused
                    // row needs no clearing.
                    row[rows] = value;
                }
                else
                {
                    row.Add(value);
                }
                rows++;

                // Eat up to and including next comma
                while (pos < row.LineText.Length && row.LineText[pos] != ',')
                {
                    pos++;
                }
                // The loop above skips the closing quote and any text after it up to the comma, so
                // "ab"x,c yields ab and c. This step then consumes the comma itself. A trailing
                // comma leaves pos at the end, so no empty last field is added.
                if (pos < row.LineText.Length)
                {
                    pos++;
                }
            }
            // Delete any unused items
            while (row.Count > rows)
            {
                // Drops fields left over from a longer earlier line. For example, a row holding 5
                // fields that then reads a 3-field line loses its last 2.
                row.RemoveAt(rows);
            }

            // Return true if any columns read
            return (row.Count > 0);
        }
    }

}
