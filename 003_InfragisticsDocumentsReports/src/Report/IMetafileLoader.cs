/*
 * Maps a path string to a Metafile; where it comes from is up to the implementer.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface IMetafileLoader
    {
        Metafile Load(string path);
    }
}
