/*
 * Holds version strings and related constants as compile-time values; Version and FileVersion
 * repeat MajorMinor, Build and Revision joined by dots.
 */
using System;

namespace Infragistics.Shared
{
	internal sealed class AssemblyVersion
	{

		public const string MajorMinor					= "13.2";


		public const string Build						= "20132";

		public const string Revision					= "1040";

		public const string Version						= "13.2.20132.1040";


		public const string FileVersion					= "13.2.20132.1040";


		public const string ToolBoxBitmapFolder			= "ToolboxBitmaps.CLR1.";


		public const string CompanyName				= "Infragistics Inc.";


		public const string EndCopyrightYear			= "2013";


		public const string SatelliteContractVersion	= "13.2.0.0";


		public const string Configuration				= "Release";
		
		
		/// <summary>
		/// The private constructor blocks instances, so the constants are reached only by type
		/// name.
		/// </summary>
		private AssemblyVersion()
		{

		}


	}
}
