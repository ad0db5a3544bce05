// Stand-in for Infragistics.Win.UltraWinDataSource as VMM uses it, written from the callers. It is
// not the vendor's library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// An in-memory tree of rows: the root band's rows, each holding its values in column order
    /// and its own rows for every child band.
    /// </summary>
    public class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource()
        {
            Band = new UltraDataBand("Band 0");
            Rows = new UltraDataRowsCollection(Band);
        }

        public UltraDataSource(IContainer container) : this()
        {
            container.Add(this);
        }

        public UltraDataBand Band { get; private set; }
        public UltraDataRowsCollection Rows { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraDataBand
    {
        public UltraDataBand(string key)
        {
            Key = key;
            Columns = new UltraDataColumnsCollection();
            ChildBands = new UltraDataBandsCollection();
        }

        public string Key { get; set; }
        public UltraDataColumnsCollection Columns { get; private set; }
        public UltraDataBandsCollection ChildBands { get; private set; }
    }

    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
            DataType = typeof(string);
        }

        public string Key { get; set; }
        public Type DataType { get; set; }
    }

    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        private readonly List<UltraDataColumn> _columns = new List<UltraDataColumn>();

        internal UltraDataColumnsCollection()
        {
        }

        public int Count
        {
            get { return _columns.Count; }
        }

        public UltraDataColumn this[int index]
        {
            get { return _columns[index]; }
        }

        public UltraDataColumn Add(string key, Type dataType)
        {
            UltraDataColumn column = new UltraDataColumn(key);
            column.DataType = dataType;
            _columns.Add(column);
            return column;
        }

        /// <summary>Adds UltraDataColumn objects, as the designer passes them.</summary>
        public void AddRange(object[] columns)
        {
            foreach (object column in columns)
            {
                _columns.Add((UltraDataColumn)column);
            }
        }

        public IEnumerator<UltraDataColumn> GetEnumerator()
        {
            return _columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraDataBandsCollection : IEnumerable<UltraDataBand>
    {
        private readonly List<UltraDataBand> _bands = new List<UltraDataBand>();

        internal UltraDataBandsCollection()
        {
        }

        public int Count
        {
            get { return _bands.Count; }
        }

        public UltraDataBand this[int index]
        {
            get { return _bands[index]; }
        }

        public UltraDataBand this[string key]
        {
            get
            {
                UltraDataBand band = _bands.Find(b => b.Key == key);
                if (band == null)
                {
                    throw new KeyNotFoundException(string.Format("No child band has the key '{0}'.", key));
                }
                return band;
            }
        }

        public UltraDataBand Add(string key)
        {
            UltraDataBand band = new UltraDataBand(key);
            _bands.Add(band);
            return band;
        }

        /// <summary>Adds UltraDataBand objects, as the designer passes them.</summary>
        public void AddRange(object[] bands)
        {
            foreach (object band in bands)
            {
                _bands.Add((UltraDataBand)band);
            }
        }

        public IEnumerator<UltraDataBand> GetEnumerator()
        {
            return _bands.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class UltraDataRow
    {
        private readonly object[] _values;
        private readonly Dictionary<UltraDataBand, UltraDataRowsCollection> _childRows =
            new Dictionary<UltraDataBand, UltraDataRowsCollection>();

        internal UltraDataRow(UltraDataBand band, object[] values)
        {
            Band = band;
            _values = new object[band.Columns.Count];
            // Each value is kept as its column's data type, so a float given to a Double column
            // reads back as a double.
            for (int i = 0; i < Math.Min(values.Length, _values.Length); i++)
            {
                _values[i] = values[i] == null ? null : Convert.ChangeType(values[i], band.Columns[i].DataType);
            }
        }

        public UltraDataBand Band { get; private set; }

        /// <summary>The value in the column at the given position.</summary>
        public object this[int column]
        {
            get { return _values[column]; }
        }

        /// <summary>This row's own rows in the given child band, made empty on first use.</summary>
        public UltraDataRowsCollection GetChildRows(UltraDataBand childBand)
        {
            UltraDataRowsCollection rows;
            if (!_childRows.TryGetValue(childBand, out rows))
            {
                rows = new UltraDataRowsCollection(childBand);
                _childRows.Add(childBand, rows);
            }
            return rows;
        }
    }

    public class UltraDataRowsCollection : IEnumerable<UltraDataRow>
    {
        private readonly List<UltraDataRow> _rows = new List<UltraDataRow>();
        private readonly UltraDataBand _band;

        internal UltraDataRowsCollection(UltraDataBand band)
        {
            _band = band;
        }

        public int Count
        {
            get { return _rows.Count; }
        }

        public UltraDataRow this[int index]
        {
            get { return _rows[index]; }
        }

        /// <summary>Adds a row whose values fill the band's columns in order.</summary>
        public UltraDataRow Add(object[] values)
        {
            UltraDataRow row = new UltraDataRow(_band, values);
            _rows.Add(row);
            return row;
        }

        public IEnumerator<UltraDataRow> GetEnumerator()
        {
            return _rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
