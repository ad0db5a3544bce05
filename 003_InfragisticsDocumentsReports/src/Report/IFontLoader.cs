/*
 * Maps a path string to a Font object; where the font comes from is up to the implementer.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface IFontLoader
    {
        Font Load(string path);
    }
}
