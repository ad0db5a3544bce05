/*
 * Models the control words a reader can match: each keeps a byte symbol and a Target, and
 * subclasses mark which kind it is. Only the toggle and value kinds carry extra state, a flag
 * defaulting to false and an integer defaulting to zero, and all fields stay writable after
 * construction.
 */
namespace Infragistics.Documents.Reports.RTF
{
	internal class Keyword
	{
		#region Attributes
		protected byte _symbol;
		protected Target _target;
		#endregion Attributes
		
		
		#region Constructor
		public Keyword(byte symbol, Target target)
		{
			_symbol = symbol;
			_target = target;
		}
		#endregion Constructor


		#region Access Methods
		public byte Symbol
		{
			get
			{
				return	_symbol;
			}
			set
			{
				_symbol = value;
			}
		}

		public Target Target
		{
			get
			{
				return	_target;
			}
			set
			{
				_target = value;
			}
		}
		#endregion Access Methods
	}
	
	
	/// <summary>
	/// Adds nothing to the base, so the kind is carried only by the runtime type, and callers must
	/// test the type to tell destination, flag and symbol keywords apart.
	/// </summary>
	internal class DestinationKeyword : Keyword
	{
		#region Constructor
		public DestinationKeyword(byte symbol, Target target) : base(symbol, target)
		{
		}
		#endregion Constructor
	}
	
	
	internal class FlagKeyword : Keyword
	{
		#region Constructor
		public FlagKeyword(byte symbol, Target target) : base(symbol, target)
		{
		}
		#endregion Constructor
	}
	
	
	internal class SymbolKeyword : Keyword
	{
		#region Constructor
		public SymbolKeyword(byte symbol, Target target) : base(symbol, target)
		{
		}
		#endregion Constructor
	}
	
	
	internal class ToggleKeyword : Keyword
	{
		#region Attributes
		private bool _active;
		#endregion Attributes
		
		
		#region Constructor
		/// <summary>
		/// Chains to the three-argument constructor with false, so a toggle starts inactive unless
		/// told otherwise.
		/// </summary>
		public ToggleKeyword(byte symbol, Target target) : this(symbol, target, false)
		{
		}
		
		public ToggleKeyword(byte symbol, Target target, bool active) : base(symbol, target)
		{
			_active = active;
		}
		#endregion Constructor
		
		
		#region Access Methods
		public bool Active
		{
			get
			{
				return	_active;
			}
			set
			{
				_active = value;
			}
		}
		#endregion Access Methods
	}
	
	
	internal class ValueKeyword : Keyword
	{
		#region Attributes
		private int _value;
		#endregion Attributes
		
		
		#region Constructor
		/// <summary>
		/// Chains with a value of zero when no number is given.
		/// </summary>
		public ValueKeyword(byte symbol, Target target) : this(symbol, target, 0)
		{
		}
		
		public ValueKeyword(byte symbol, Target target, int value) : base(symbol, target)
		{
			_value = value;
		}
		#endregion Constructor
		
		
		#region Access Methods
		public int Value
		{
			get
			{
				return	_value;
			}
			set
			{
				_value = value;
			}
		}
		#endregion Access Methods
	}
}
