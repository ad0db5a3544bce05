/*
 * Selects the Default cipher or AES; Default is the zero value.
 */
namespace Infragistics.Documents.Reports.PDF
{
	internal enum CipherType
	{
		Default,
		AES
	}
}
