/*
 * Lets a caller answer merge-code names with strings, receive IContainer instances, and handle
 * named injectors given text, style and hyperlink.
 */
namespace Infragistics.Documents.Reports.Report
{
    interface ICallback
    {
        string OnMergeCode(string name);

        void OnContainer(IContainer container);

        void OnInjector(string name, Text.IText text, Text.Style style, Text.Hyperlink hyperlink);
    }
}
