/*
 * Looks up localized strings and objects in the assembly's embedded resources through one lazily
 * created, shared loader. The public GetString overloads first try a customized string, then the
 * resource managers, and then format the result with any arguments. GetUncustomizedString takes
 * the same path but skips the customization step. A missing string comes back empty, while a
 * missing object comes back null.
 */
using System;
using System.Resources;
using System.Globalization;
using System.Text;

namespace Infragistics.Shared 
{
	// don't make this publically accessible
	internal sealed class SR
	{
		/// <summary>
		/// Created on first use by GetLoader and never replaced after that.
		/// </summary>
		private static SR loader;
		private ResourceManager[] resources;

		private SR()
		{
			// The list is split on ';' and empty pieces are ignored, so "a;;b" would give two
			// managers; the single name here gives one.
			string resourceNames = "Infragistics.Reports.Pdf.Reports.strings";
    		string[] names = resourceNames.Split(new char[] { ';' });
    		int count = 0;

    		foreach (string name in names)
    			if (name != null && name.Length > 0) count++;
    		
    		// The first pass counts the non-empty names, so the second pass fills the array
    		// without gaps.
    		resources = new ResourceManager[count];

    		{
				// Resources are read from the assembly that contains SR.
				System.Reflection.Assembly assembly = this.GetType().Assembly;

    			int i = 0;
    			foreach (string name in names)
    				if (name != null && name.Length > 0)
    					resources[i++] = new ResourceManager(name, assembly);
    		}
		}		

		private static SR GetLoader() 
		{
            // The outer check avoids taking the lock once the loader exists. The inner check stops
            // a thread that was waiting on the lock from building a second loader.
            if (SR.loader == null) 
            {
					Type typeofResourceTable = typeof(SR);
					System.Threading.Monitor.Enter(typeofResourceTable);
					try 
					{
						if (SR.loader == null) 
						{
							SR.loader = new SR();
						}
					}
					finally 
					{
						System.Threading.Monitor.Exit(typeofResourceTable);
					}
			}
				
			return SR.loader;
		}

		public static String GetString(String name) 
		{
            return GetString(null, name);
		}

		public static String GetString(String name, params Object[] args) 
		{
			return GetString(null, name, args);
		}

		public static String GetString(CultureInfo culture, String name) 
		{
			return GetString(culture, name, null);
		}

		public static String GetString(CultureInfo culture, String name, params Object[] args) 
		{
			return GetStringHelper(true, culture, name, args);
		}



		private static String GetStringHelper(bool allowCustomizedStrings, CultureInfo culture, String name, params Object[] args)
		{
			String s = null;

			// Customized text is used only when allowed; if it is null, the lookup falls through
			// to the resources.
			if (allowCustomizedStrings)
				s = ResourceCustomizerLocator.Customizer.GetCustomizedString(name);

			if (s == null)
			{
				SR sr = GetLoader();
				if (null == sr) 
					return string.Empty;
        
				s = sr.GetString(name, culture);
        
				// A missing key gives an empty string, so GetString never returns null.
				if (s == null) 
					s = string.Empty;
            }

			// Formatting runs only when arguments are given and the text is longer than 2
			// characters: "{0}" has length 3 and is formatted. A null provider means the current
			// culture.
			if (args != null && args.Length > 0 && s.Length > 2)
			{
				try
				{
					s = string.Format((IFormatProvider)null, s, args);
				}
				catch { /*Bail if the resource string is in an invalid format*/} 
			}

			return s;
		}
        

		private string GetString(string name, System.Globalization.CultureInfo culture)
		{
			// Managers are searched in list order, and the first non-null value wins.
			foreach (ResourceManager manager in resources)
			{
				string value = manager.GetString(name, culture);
				if (value != null)
					return value;
			}

			return null;
		}  
	

		public static String GetUncustomizedString( String name ) 
		{
			return GetUncustomizedString( null, name );
		}

		public static String GetUncustomizedString( String name, params Object[] args ) 
		{
			return GetUncustomizedString( null, name, args );
		}

		public static String GetUncustomizedString( CultureInfo culture, String name ) 
		{
			return GetUncustomizedString( culture, name, null );
		}

		public static String GetUncustomizedString( CultureInfo culture, String name, params Object[] args ) 
		{
			return GetStringHelper( false, culture, name, args );
		}

		public static Object GetObject( String name ) 
		{
            return GetObject(null, name);
		}

		public static Object GetObject( CultureInfo culture, String name ) 
		{
			SR sr = GetLoader();
			if (null == sr) 
				return null;
			return sr.GetObject(name, culture);                    
		}

		private object GetObject(string name, System.Globalization.CultureInfo culture)
		{
			// Uses the same first-match order as the string lookup, and returns null if no manager
			// has the name.
			foreach (ResourceManager manager in resources)
			{
				object value = manager.GetObject(name, culture);
				if (value != null)
					return value;
			}

			return null; 
		}  

    }
}
