/*
 * Holds the base description text for the PDF exporting assembly.
 */
using System;

internal static class PdfLocalAssemblyRef
{
		internal const String AssemblyDescriptionBase			= "Reporting PDF Exporting Library for WPF";
}
