/*
 * Gives each rich text control word from Names a distinct byte code under the same member name.
 * Codes run from 1 to 104 in the same group order as Names. No member uses 0, and the largest
 * value stays well below the byte limit of 255.
 */
namespace Infragistics.Documents.Reports.RTF.Defs
{
	internal static class Symbols
	{
		#region Format

		/// <summary>
		/// Each value is written out by hand rather than generated, so moving a line keeps its
		/// number. A new code needs a number that no other member uses; 105 is the next free one.
		/// </summary>
		public const byte RTF								= 1;
		public const byte BIN								= 2;
		
		#endregion Format
		#region Symbol
		
		/// <summary>
		/// Codes 3 to 12 cover the single-character control symbols, in the same order as in Names.
		/// </summary>
		public const byte Asterisk							= 3;
		public const byte Apostrophe						= 4;
		public const byte HyphenMinus						= 5;
		public const byte Colon								= 6;
		public const byte ReverseSolidus					= 7;
		public const byte LowLine							= 8;
		public const byte LeftCurlyBracket					= 9;
		public const byte VerticalLine						= 10;
		public const byte RightCurlyBracket					= 11;
		public const byte Tilde								= 12;
		
		#endregion Symbol
		#region Unicode
		
		/// <summary>
		/// Codes 13 to 28 cover the words that stand for single characters, plus upr, ud, u and uc.
		/// </summary>
		public const byte LINE								= 13;
		public const byte LQUOTE							= 14;
		public const byte RQUOTE							= 15;
		public const byte LDBLQUOTE							= 16;
		public const byte RDBLQUOTE							= 17;
		public const byte TAB								= 18;
		public const byte EMDASH							= 19;
		public const byte ENDASH							= 20;
		public const byte EMSPACE							= 21;
		public const byte ENSPACE							= 22;
		public const byte QMSPACE							= 23;
		public const byte BULLET							= 24;
		public const byte UPR								= 25;
		public const byte UD								= 26;
		public const byte U									= 27;
		public const byte UC								= 28;
		
		#endregion Unicode
		#region Font Table
		
		/// <summary>
		/// Font table codes are 29 to 39, color codes 40 to 44 and info codes 45 to 53. Each group
		/// takes the next unused block, so codes grow with the group's position.
		/// </summary>
		public const byte FONTTBL							= 29;
		public const byte F									= 30;
		public const byte FNIL								= 31;
		public const byte FROMAN							= 32;
		public const byte FSWISS							= 33;
		public const byte FMODERN							= 34;
		public const byte FSCRIPT							= 35;
		public const byte FDECOR							= 36;
		public const byte FTECH								= 37;
		public const byte FBIDI								= 38;
		public const byte FCHARSET							= 39;
		
		#endregion Font Table
		#region Color Table
		
		public const byte DEFF								= 40;
		public const byte COLORTBL							= 41;
		public const byte RED								= 42;
		public const byte GREEN								= 43;
		public const byte BLUE								= 44;
		
		#endregion Color Table
		#region Info Group
		
		public const byte INFO								= 45;
		public const byte TITLE								= 46;
		public const byte SUBJECT							= 47;
		public const byte AUTHOR							= 48;
		public const byte MANAGER							= 49;
		public const byte COMPANY							= 50;
		public const byte OPERATOR							= 51;
		public const byte CATEGORY							= 52;
		public const byte KEYWORDS							= 53;
		
		#endregion Info Group
		#region Document Properties
		
		public const byte DEFTAB							= 54;
		public const byte PAPERW							= 55;
		public const byte PAPERH							= 56;
		public const byte MARGL								= 57;
		public const byte MARGT								= 58;
		public const byte MARGR								= 59;
		public const byte MARGB								= 60;
		public const byte LANDSCAPE							= 61;

		#endregion Document Properties
		#region Section/World Section Properties
		
		public const byte SECT								= 62;
		public const byte SECTD								= 63;
		public const byte PGWSXN							= 64;
		public const byte PGHSXN							= 65;
		public const byte MARGLSXN							= 66;
		public const byte MARGTSXN							= 67;
		public const byte MARGRSXN							= 68;
		public const byte MARGBSXN							= 69;
		public const byte LNDSCPSXN							= 70;
		
		#endregion Section/World Properties
		#region Paragraph Properties
		
		/// <summary>
		/// Paragraph codes 71 to 83 leave out tx, whose code is 103 in the final block.
		/// </summary>
		public const byte PAR								= 71;
		public const byte PARD								= 72;
		public const byte INTBL								= 73;
		public const byte QC								= 74;
		public const byte QJ								= 75;
		public const byte QL								= 76;
		public const byte QR								= 77;
		public const byte QD								= 78;
		public const byte LI								= 79;
		public const byte FI								= 80;
		public const byte RI								= 81;
		public const byte ROW								= 82;
		public const byte CELL								= 83;
		
		#endregion Paragraph Properties
		#region Character Properties
		
		/// <summary>
		/// Character codes 84 to 95 have no strike entry; its code is 104.
		/// </summary>
		public const byte PLAIN								= 84;
		public const byte B									= 85;
		public const byte CAPS								= 86;
		public const byte CB								= 87;
		public const byte CF								= 88;
		public const byte FS								= 89;
		public const byte I									= 90;
		public const byte NOSUPERSUB						= 91;
		public const byte SUB								= 92;
		public const byte SUPER								= 93;
		public const byte UL								= 94;
		public const byte ULNONE							= 95;

		#endregion Paragraph Properties
		#region Field
		
		public const byte FIELD								= 96;
		public const byte FLDRSLT							= 97;
		
		#endregion
		#region Image
		
		/// <summary>
		/// Image codes end at 102, the highest code outside the final block.
		/// </summary>
		public const byte SHPPICT							= 98;
		public const byte PICT								= 99;
		public const byte WMETAFILE							= 100;
		public const byte PICW								= 101;
		public const byte PICH								= 102;
		
		#endregion
		#region  No longer used, now mapped into an actual text character.  THESE SHOULD BE LAST.
		
		public const byte TX								= 103;
		public const byte STRIKE							= 104;

		#endregion Not used
	}
}
