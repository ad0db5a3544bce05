namespace Infragistics.Documents.Reports
{
	/// <summary>
	/// Defines the behaviors that an object must implement to be sealed.
	/// </summary>
	internal interface ISealable
	{
		/// <summary>
		/// Seeals an object.
		/// </summary>
		void Seal();
		
		/// <summary>
		/// Gets a <see cref="bool"/> indicating whether the object has been sealed.
		/// </summary>
		bool IsSealed{get;}
	}
}
