/*
 * Builds and runs the Open file dialog preset for meter data (.txt) files and wraps each chosen
 * path in a FileInformation. DataFileFolder is shared static state and must be set before the
 * parameterless overload is used, because it reads it as the start folder.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace VMM
{
  static class DataFileViewManager
  {
    #region Fields
    /// <summary>
    /// Checked on set: a folder that does not exist throws ArgumentException and keeps the previous
    /// value.
    /// </summary>
    public static string DataFileFolder
    {
      get
      {
        return _dataFileFolder;
      }

      set
      {
        if (!Directory.Exists(value))
        {
          throw new ArgumentException(string.Format("Specifed folder: {0} does not exist.", value));
        }
        _dataFileFolder = value;
      }
    }
    #endregion //Fields



    #region Public Members
    internal static OpenFileDialog GetOpenDataFileDialog(
        string dialogTitle,
        string initialDirectory,
        bool allowMultiSelect)
    {
      return new OpenFileDialog()
      {
        Title = dialogTitle,
        InitialDirectory = initialDirectory,
        Filter = DefaultFileFilter,
        FilterIndex = 1,
        Multiselect = allowMultiSelect
      };
    }

    /// <summary>
    /// Returns an empty collection when the user cancels, never null.
    /// </summary>
    internal static FileInformationCollection ShowOpenDataFileDialog(
        Form owner,
        string dialogTitle,
        string initialDirectory,
        bool allowMultiSelect)
    {
      FileInformationCollection selectedFiles = new FileInformationCollection();
      OpenFileDialog dlg = GetOpenDataFileDialog(dialogTitle, initialDirectory, allowMultiSelect);
      if (dlg.ShowDialog(owner) == DialogResult.OK)
      {
        foreach (var filePath in dlg.FileNames)
        {
          selectedFiles.Add(new FileInformation(filePath));
        }
      }
      return selectedFiles;
    }

    internal static FileInformationCollection ShowOpenDataFileDialog(Form owner)
    {
      return ShowOpenDataFileDialog(
          owner,
          DefaultOpenDialogTitle,
          DataFileFolder,
          true);
    }
    #endregion //Public Members


    #region Static Fields
    private static string _dataFileFolder;
    internal static string DefaultOpenDialogTitle = "Open Data File(s)";
    internal static string DefaultFileFilter = "Data Files (*.txt)|*.txt|All Files (*.*)|*.*";
    #endregion //Static Fields
  }
}
