/*
 * Document metadata: ten free-text fields, creation and modification times, and AddProperty for
 * further named string pairs.
 */
using System;

namespace Infragistics.Documents.Reports.Report
{
    interface IInfo
    {
        string Title { get; set; }

        string Subject { get; set; }

        string Author { get; set; }

        string Manager { get; set; }

        string Company { get; set; }

        string Copyright { get; set; }

        string Category { get; set; }

        string Keywords { get; set; }

        string Comments { get; set; }

        string Creator { get; set; }

        /// <summary>
        /// Created and Modified are DateTime values, so, unlike the string fields, they can never
        /// be null.
        /// </summary>
        DateTime Created { get; set; }

        DateTime Modified { get; set; }

        void AddProperty(string name, string value);
    }
}
