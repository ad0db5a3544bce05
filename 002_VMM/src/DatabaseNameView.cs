/*
 * Asks for the name of the database that a data file is imported as, suggesting the file's own
 * name. The name is checked as for a new database; the new database is not opened.
 */
using System.IO;

namespace VMM
{
    public class DatabaseNameView : PromptNewDatabaseName
    {
        public DatabaseNameView(string sourceDataFilePath)
        {
            this.Text = string.Format("Import As Database: {0}", Path.GetFileName(sourceDataFilePath));
            this.textBoxDatabaseName.Text = Path.GetFileNameWithoutExtension(sourceDataFilePath);
            this.checkBoxOpenAfterCreation.Visible = false;
        }
    }
}
