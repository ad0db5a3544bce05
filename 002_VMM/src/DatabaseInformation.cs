/*
 * Describes one stored database by its folder and base name, and derives from them the database
 * file path and the Routes and Report subfolders beside it. Lock state is queried on every read,
 * while the route list is read from disk once and cached until RefreshRoutes runs.
 */
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using VibrationMeter;

namespace VMM
{
	public class DatabaseInformation : INotifyPropertyChanged
	{
		private List<string> _routes = null;
		private string _name = null;
		private string _databaseFolder = null;

		public bool IsLocked
		{
			get { return VMDatabase.IsLocked(this.FilePath); }
		}

		/// <summary>
		/// The first read fills the cache and later reads return a copy of it, so routes added on
		/// disk stay hidden until RefreshRoutes is called.
		/// </summary>
		public string[] Routes
		{
			get
			{
				if (_routes == null)
					RefreshRoutes();
				return _routes.ToArray();
			}
		}

		/// <summary>
		/// Every file in the Routes folder counts as a route whatever its extension, so
		/// Routes\Line1.ESU becomes Line1; a missing folder yields an empty list.
		/// </summary>
		internal void RefreshRoutes()
		{
			_routes = new List<string>();

			if (Directory.Exists(this.RouteFolder))
			{
				foreach (string filePath in Directory.EnumerateFiles(this.RouteFolder))
				{
					string routeName = Path.GetFileNameWithoutExtension(filePath);
					_routes.Add(routeName);
				}
			}
		}

		/// <summary>
		/// The display name gains a suffix while locked, so Pump becomes Pump (LOCKED); FileName
		/// and FilePath use the bare name.
		/// </summary>
		public string Name
		{
			get
			{
				if (this.IsLocked)
					return string.Format("{0} (LOCKED)", _name);
				return _name;
			}
		}

		public FileInfo GetFileInformation()
		{
			return new FileInfo(this.FilePath);
		}

		public string FileName
		{
			get { return string.Format("{0}.{1}", _name, DatabaseViewManager.DatabaseFileExtension); }
		}

		public string DatabaseFolder
		{
			get { return _databaseFolder; }
		}

		/// <summary>
		/// With folder C:\Data\Plant and name Pump, this is C:\Data\Plant\Pump followed by a dot
		/// and DatabaseViewManager's extension.
		/// </summary>
		public string FilePath
		{
			get { return string.Format(@"{0}\{1}", _databaseFolder, this.FileName); }
		}

		public string RouteFolder
		{
			get { return string.Format(@"{0}\Routes", _databaseFolder); }
		}

		public string ReportFolder
		{
			get { return string.Format(@"{0}\Report", _databaseFolder); }
		}

		internal DatabaseInformation(string name, string databaseFolder)
		{
			_databaseFolder = databaseFolder;
			_name = name;
		}

		/// <summary>
		/// Splits a full path back into folder and base name, so passing another instance's
		/// FilePath gives the same description.
		/// </summary>
		internal DatabaseInformation(string filePath)
		{
			_databaseFolder = Path.GetDirectoryName(filePath);
			_name = Path.GetFileNameWithoutExtension(filePath);
		}

		#region "Implement INotifyPropertyChanged"

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}
