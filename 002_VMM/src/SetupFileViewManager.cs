/*
 * Builds Open and Save file dialogs preset for setup (.esu) files, runs the Open dialog, and wraps
 * each chosen path in a FileInformation. SetupFileFolder is shared static state and must be set
 * before the parameterless overloads or the import path are used, because they read it as the
 * start folder and the target folder. Importing asks DataFileViewManager for source data files,
 * then loads each one through VMDatabase and saves it under the setup folder with the setup
 * extension.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace VMM
{
  static class SetupFileViewManager
  {
    #region Fields
    /// <summary>
    /// Checked on set: a folder that does not exist throws ArgumentException and keeps the previous
    /// value. Null also throws, because Directory.Exists returns false for it.
    /// </summary>
    public static string SetupFileFolder
    {
      get
      {
        return _setupFileFolder;
      }

      set
      {
        if (!Directory.Exists(value))
        {
          throw new ArgumentException(string.Format("Specifed folder: {0} does not exist.", value));
        }
        _setupFileFolder = value;
      }
    }
    #endregion //Fields



    #region Public Members
    /// <summary>
    /// Builds and initializes an instance of the Windows Forms SaveFileDialog class
    /// for selecting a Setup file to save.
    /// </summary>
    internal static SaveFileDialog GetSaveSetupFileDialog(
        string dialogTitle, 
        string initialDirectory)
    {
      return new SaveFileDialog()
      {
        Title = dialogTitle,
        InitialDirectory = initialDirectory,
        Filter = DefaultFileFilter,
        FilterIndex = 1
      };
    }

    /// <summary>
    /// Uses the same filter as the save dialog. FilterIndex is 1-based, so 1 selects the setup-file
    /// entry rather than All Files.
    /// </summary>
    internal static OpenFileDialog GetOpenSetupFileDialog(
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
    /// Starts in SetupFileFolder with multi-select on, so SetupFileFolder must already be assigned.
    /// </summary>
    internal static OpenFileDialog GetOpenSetupFileDialog()
    {
      return GetOpenSetupFileDialog(
          DefaultOpenDialogTitle,
          SetupFileFolder,
          true);
    }

    /// <summary>
    /// Returns an empty collection when the user cancels, never null, so callers can iterate the
    /// result without checking how the dialog ended.
    /// </summary>
    internal static FileInformationCollection ShowOpenSetupFileDialog(
        Form owner,
        string dialogTitle,
        string initialDirectory,
        bool allowMultiSelect)
    {
      FileInformationCollection selectedFiles = new FileInformationCollection();
      OpenFileDialog dlg = GetOpenSetupFileDialog(dialogTitle, initialDirectory, allowMultiSelect);
      if (dlg.ShowDialog(owner) == DialogResult.OK)
      {
        // FileNames holds every selected path, or a single path when multi-select is off.
        foreach (var filePath in dlg.FileNames)
        {
          selectedFiles.Add(new FileInformation(filePath));
        }
      }
      return selectedFiles;
    }

    internal static FileInformationCollection ShowOpenSetupFileDialog(Form owner)
    {
      return ShowOpenSetupFileDialog(
          owner,
          DefaultOpenDialogTitle,
          SetupFileFolder,
          true);
    }

    /// <summary>
    /// Files are converted in order. An exception on one file stops the loop: earlier files are
    /// already written, but they are not returned.
    /// </summary>
    internal static FileInformationCollection ShowImportAsSetup(Form owner)
    {
      FileInformationCollection selectedFiles = new FileInformationCollection();
      FileInformationCollection srcFiles = DataFileViewManager
          .ShowOpenDataFileDialog(
            owner,
            "Select Source Data File(s)",
            DataFileViewManager.DataFileFolder,
            true);

      string newFileName;
      string newFilePath;
      foreach (var fileInfo in srcFiles)
      {
        // Only the extension changes. For example, source run1.dat gives run1.ESU, so two sources
        // that differ only by extension map to the same setup path.
        newFileName = Path.GetFileNameWithoutExtension(fileInfo.FilePath);
        newFileName = string.Format("{0}.{1}", newFileName, SetupFileExtension);
        newFilePath = string.Format("{0}//{1}", SetupFileFolder, newFileName);

        ImportAsSetup(newFilePath, fileInfo.FilePath);

        selectedFiles.Add(new FileInformation(newFilePath));
      }
      return selectedFiles;
    }

    internal static void ImportAsSetup(string newSetupFilePath, string sourceDataFilePath)
    {
      // The conversion loads the data file into a VMDatabase and saves that database to the setup
      // path; the file's bytes are not copied directly.
      var db = VibrationMeter.VMDatabase.Create(sourceDataFilePath);
      db.SaveDataFile(newSetupFilePath, false);
    }
    #endregion //Public Members


    #region Static Fields
    /// <summary>
    /// Null until SetupFileFolder is assigned.
    /// </summary>
    private static string _setupFileFolder;
    /// <summary>
    /// Stored without the dot; ShowImportAsSetup adds the dot when it builds file names.
    /// </summary>
    internal static string SetupFileExtension = "ESU";
    internal static string DefaultOpenDialogTitle = "Open Data File(s)";
    internal static string DefaultSaveDialogTitle = "Save Data File";
    internal static string DefaultFileFilter = "Setup Files (*.esu)|*.esu|All Files (*.*)|*.*";
    #endregion //Static Fields
  }
}
