/*
 * Callback given a graphics surface and a rectangle as x, y, width and height.
 */
using Infragistics.Documents.Reports.Graphics;

namespace Infragistics.Documents.Reports.Report
{
    interface IDrawing
    {
        void OnDraw(IGraphics graphics, float x, float y, float width, float height);
    }
}
