/*
 * Maps a path string to an Image; where it comes from is up to the implementer.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface IImageLoader
    {
        Image Load(string path);
    }
}
