// Stand-in for the report object of the outside report library Infragistics.Documents.Reports (no
// package registry serves it): document properties, printing preferences, sections, and Publish,
// which lays the report out in pages once and writes it as PDF, XPS or plain text.
using System;
using System.Collections.Generic;
using Infragistics.Documents.Reports.Report.Rendering;
using Infragistics.Documents.Reports.Report.Section;

namespace Infragistics.Documents.Reports.Report
{
    internal class Report
    {
        public IInfo Info { get; } = new ReportInfo();

        public ReportPreferences Preferences { get; } = new ReportPreferences();

        public List<SectionElement> Sections { get; } = new List<SectionElement>();

        public ISection AddSection()
        {
            SectionElement section = new SectionElement(this);
            Sections.Add(section);
            return section;
        }

        public void Publish(string fileName, FileFormat format)
        {
            switch (format)
            {
                case FileFormat.PDF:
                    PdfPublisher.Write(this, new Pager(this).Layout(), fileName);
                    break;
                case FileFormat.XPS:
                    XpsPublisher.Write(this, new Pager(this).Layout(), fileName);
                    break;
                case FileFormat.PlainText:
                    TextPublisher.Write(this, fileName);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(format));
            }
        }
    }

    internal class ReportInfo : IInfo
    {
        public string Title { get; set; }

        public string Subject { get; set; }

        public string Author { get; set; }

        public string Manager { get; set; }

        public string Company { get; set; }

        public string Copyright { get; set; }

        public string Category { get; set; }

        public string Keywords { get; set; }

        public string Comments { get; set; }

        public string Creator { get; set; }

        public DateTime Created { get; set; } = DateTime.Now;

        public DateTime Modified { get; set; } = DateTime.Now;

        public void AddProperty(string name, string value) => throw new NotSupportedException();
    }
}
