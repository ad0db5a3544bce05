/*
 * Holds rich text control words as the bare text that follows the backslash, grouped by what they
 * affect. Every member from Format through Image has a byte code of the same member name in
 * Symbols. The Unknown Control Words group has no codes. Rich text control words are
 * case-sensitive, so the exact lowercase spelling of each entry matters.
 */
namespace Infragistics.Documents.Reports.RTF.Defs
{
	internal static class Names
	{
		#region Format
		
		/// <summary>
		/// The rtf word opens every rich text document and carries a version number as its
		/// parameter, as in {\rtf1.
		/// </summary>
		public const string RTF								= "rtf";
		/// <summary>
		/// bin takes a byte count N and is followed by N raw bytes that are not rich text syntax,
		/// so braces inside that data must not be treated as groups.
		/// </summary>
		public const string BIN								= "bin";
		
		#endregion Format
		#region Symbol
		
		/// <summary>
		/// Control symbols are a backslash plus one non-letter character. The asterisk placed
		/// before a destination word marks that group as one a reader may skip when it does not
		/// know the word.
		/// </summary>
		public const string Asterisk						= "*";
		/// <summary>
		/// The apostrophe is followed by two hex digits that give a character code, as in \'e9.
		/// </summary>
		public const string Apostrophe						= "'";
		public const string HyphenMinus						= "-";
		public const string Colon							= ":";
		/// <summary>
		/// The C# literal holds one backslash character. Together with the curly brackets, it lets
		/// literal braces and backslashes appear in text.
		/// </summary>
		public const string ReverseSolidus					= "\\";
		public const string LowLine							= "_";
		public const string LeftCurlyBracket				= "{";
		public const string VerticalLine					= "|";
		public const string RightCurlyBracket				= "}";
		public const string Tilde							= "~";
		
		#endregion Symbol
		#region Unicode
		
		/// <summary>
		/// From line to bullet, each word stands for one text character, such as a line break, a
		/// tab, a curly quote, a dash or a space of a given width, rather than for a formatting
		/// change.
		/// </summary>
		public const string LINE							= "line";
		public const string LQUOTE							= "lquote";
		public const string RQUOTE							= "rquote";
		public const string LDBLQUOTE						= "ldblquote";
		public const string RDBLQUOTE						= "rdblquote";
		public const string TAB								= "tab";
		public const string EMDASH							= "emdash";
		public const string ENDASH							= "endash";
		public const string EMSPACE							= "emspace";
		public const string ENSPACE							= "enspace";
		public const string QMSPACE							= "qmspace";
		public const string BULLET							= "bullet";
		/// <summary>
		/// upr wraps two versions of the same text, and its ud group holds the Unicode version.
		/// </summary>
		public const string UPR								= "upr";
		public const string UD								= "ud";
		/// <summary>
		/// u carries a signed 16-bit decimal code point, so values above 32767 are written as
		/// negatives: -1 means 65535.
		/// </summary>
		public const string U								= "u";
		/// <summary>
		/// uc sets how many fallback characters follow each u value and must be skipped; uc1 means
		/// one.
		/// </summary>
		public const string UC								= "uc";
		
		#endregion Unicode
		#region Font Table

		/// <summary>
		/// The fonttbl group lists fonts; each entry is numbered by f, followed by a family word
		/// and an optional fcharset value.
		/// </summary>
		public const string FONTTBL							= "fonttbl";
		/// <summary>
		/// f with a number, such as f2, defines entry 2 inside the font table and selects that font
		/// in body text.
		/// </summary>
		public const string F								= "f";
		public const string FNIL							= "fnil";
		public const string FROMAN							= "froman";
		public const string FSWISS							= "fswiss";
		public const string FMODERN							= "fmodern";
		public const string FSCRIPT							= "fscript";
		public const string FDECOR							= "fdecor";
		public const string FTECH							= "ftech";
		public const string FBIDI							= "fbidi";
		public const string FCHARSET						= "fcharset";

		#endregion
		#region Color Table

		/// <summary>
		/// deff gives the font number used when text selects none.
		/// </summary>
		public const string DEFF							= "deff";
		/// <summary>
		/// Each colortbl entry lists red, green and blue values from 0 to 255 and ends with a
		/// semicolon. Entries count from 0, so cf1 picks the second one.
		/// </summary>
		public const string COLORTBL						= "colortbl";
		public const string RED								= "red";
		public const string GREEN							= "green";
		public const string BLUE							= "blue";
		
		#endregion Color
		#region Info Group

		/// <summary>
		/// Words inside the info group take their group's text as the value, as in {\title Report}.
		/// </summary>
		public const string INFO							= "info";
		public const string TITLE							= "title";
		public const string SUBJECT							= "subject";
		public const string AUTHOR							= "author";
		public const string MANAGER							= "manager";
		public const string COMPANY							= "company";
		public const string OPERATOR						= "operator";
		public const string CATEGORY						= "category";
		public const string KEYWORDS						= "keywords";
		
		#endregion Info Group
		#region Document Properties
		
		/// <summary>
		/// Measurements here and in the section group are in twips, 1/20 of a point, so paperw12240
		/// is 612 points.
		/// </summary>
		public const string DEFTAB							= "deftab";
		public const string PAPERW							= "paperw";
		public const string PAPERH							= "paperh";
		public const string MARGL							= "margl";
		public const string MARGT							= "margt";
		public const string MARGR							= "margr";
		public const string MARGB							= "margb";
		/// <summary>
		/// landscape and lndscpsxn take no value; their presence alone sets the orientation.
		/// </summary>
		public const string LANDSCAPE						= "landscape";
		
		#endregion Document Properties
		#region Section/World Section Properties
		
		/// <summary>
		/// sect ends a section, while sectd resets section properties to their defaults.
		/// </summary>
		public const string SECT							= "sect";
		public const string SECTD							= "sectd";
		/// <summary>
		/// These section words override the document-wide paper size and margins for one section.
		/// </summary>
		public const string PGWSXN							= "pgwsxn";
		public const string PGHSXN							= "pghsxn";
		public const string MARGLSXN						= "marglsxn";
		public const string MARGTSXN						= "margtsxn";
		public const string MARGRSXN						= "margrsxn";
		public const string MARGBSXN						= "margbsxn";
		public const string LNDSCPSXN						= "lndscpsxn";
		
		#endregion Section/World Properties
		#region Paragraph Properties
		
		/// <summary>
		/// par ends a paragraph, and its formatting carries over to the next one unless pard resets
		/// paragraph properties to their defaults.
		/// </summary>
		public const string PAR								= "par";
		public const string PARD							= "pard";
		/// <summary>
		/// intbl marks a paragraph as lying inside a table; cell ends a cell and row ends the row.
		/// </summary>
		public const string INTBL							= "intbl";
		/// <summary>
		/// The five alignment words are centered, justified, left, right and distributed.
		/// </summary>
		public const string QC								= "qc";
		public const string QJ								= "qj";
		public const string QL								= "ql";
		public const string QR								= "qr";
		public const string QD								= "qd";
		public const string FI								= "fi";
		public const string LI								= "li";
		public const string RI								= "ri";
		/// <summary>
		/// tx sets one tab stop position in twips, and is repeated for several stops.
		/// </summary>
		public const string TX								= "tx";
		public const string ROW								= "row";
		public const string CELL							= "cell";
		
		#endregion Paragraph Properties
		#region Character Properties
		
		/// <summary>
		/// plain resets character properties to their defaults.
		/// </summary>
		public const string PLAIN							= "plain";
		/// <summary>
		/// Toggle words such as b, i, caps, ul and strike turn on when used alone and off with a
		/// zero parameter, as in b0.
		/// </summary>
		public const string B								= "b";
		public const string CAPS							= "caps";
		/// <summary>
		/// cf and cb take a color table index for the text color and the background color.
		/// </summary>
		public const string CB								= "cb";
		public const string CF								= "cf";
		/// <summary>
		/// fs is in half-points, so fs24 sets 12-point text.
		/// </summary>
		public const string FS								= "fs";
		public const string I								= "i";
		public const string NOSUPERSUB						= "nosupersub";
		/// <summary>
		/// sub and super lower or raise text, and nosupersub cancels both.
		/// </summary>
		public const string SUB								= "sub";
		public const string SUPER							= "super";
		public const string UL								= "ul";
		public const string ULNONE							= "ulnone";
		public const string STRIKE							= "strike";
		
		#endregion Character Properties
		#region Field
		
		/// <summary>
		/// A field group holds an instruction and a fldrslt group, whose text is the result that is
		/// shown.
		/// </summary>
		public const string FIELD							= "field";
		public const string FLDRSLT							= "fldrslt";
		
		#endregion
		#region Image

		/// <summary>
		/// A pict group carries picture data, with picw and pich giving its size; shppict wraps a
		/// pict group.
		/// </summary>
		public const string SHPPICT							= "shppict";
		public const string PICT							= "pict";
		/// <summary>
		/// wmetafile marks the picture data as a Windows metafile, and its parameter is the mapping
		/// mode.
		/// </summary>
		public const string WMETAFILE						= "wmetafile";
		public const string PICW							= "picw";
		public const string PICH							= "pich";
		
		#endregion

		#region Unknown Control Words
		
		/// <summary>
		/// These words have no byte code in Symbols. Most of them open destination groups, such as
		/// headers, footers, footnotes, annotations and embedded objects.
		/// </summary>
		public const string AFTNCN							= "aftncn";
		public const string AFTNSEP							= "aftnsep";
		public const string AFTNSEPC						= "aftnsepc";
		public const string ANNOTATION						= "annotation";
		public const string ATNAUTHOR						= "atnauthor";
		public const string ATNDATE							= "atndate";
		public const string ATNICN							= "atnicn";
		public const string ATNID							= "atnid";
		public const string ATNPARENT						= "atnparent";
		public const string ATNREF							= "atnref";
		public const string ATNTIME							= "atntime";
		public const string ATRFEND							= "atrfend";
		public const string ATRFSTART						= "atrfstart";
		public const string BACKGROUND						= "background";
		public const string BKMKEND							= "bkmkend";
		public const string BKMKSTART						= "bkmkstart";
		public const string BUPTIM							= "buptim";
		public const string COMMENT							= "comment";
		public const string CREATIM							= "creatim";
		public const string DATAFIELD						= "datafield";
		public const string DO								= "do";
		public const string DOCCOMM							= "doccomm";
		public const string DOCVAR							= "docvar";
		public const string DPTXBXTEXT						= "dptxbxtext";
		public const string FALT							= "falt";
		public const string FCHARS							= "fchars";
		public const string FFDEFTEXT						= "ffdeftext";
		public const string FFENTRYMCR						= "ffentrymcr";
		public const string FFEXITMCR						= "ffexitmcr";
		public const string FFFORMAT						= "ffformat";
		public const string FFHELPTEXT						= "ffhelptext";
		public const string FFL								= "ffl";
		public const string FFNAME							= "ffname";
		public const string FFSTATTEXT						= "ffstattext";
		public const string FILE							= "file";
		public const string FILETBL							= "filetbl";
		public const string FLDINST							= "fldinst";
		public const string FLDTYPE							= "fldtype";
		public const string FNAME							= "fname";
		public const string FONTEMB							= "fontemb";
		public const string FONTFILE						= "fontfile";
		/// <summary>
		/// Headers and footers come in a general form and in forms ending in f and l for first and
		/// left pages.
		/// </summary>
		public const string FOOTER							= "footer";
		public const string FOOTERF							= "footerf";
		public const string FOOTERL							= "footerl";
		public const string FOOTNOTE						= "footnote";
		public const string FORMFIELD						= "formfield";
		public const string FTNCN							= "ftncn";
		public const string FTNSEP							= "ftnsep";
		public const string FTNSEPC							= "ftnsepc";
		public const string G								= "g";
		public const string GCW								= "gcw";
		public const string GENERATOR						= "generator";
		public const string GRIDTBL							= "gridtbl";
		public const string HEADER							= "header";
		public const string HEADERF							= "headerf";
		public const string HEADERL							= "headerl";

		public const string HTMLTAG							= "htmltag";
		public const string KEYCODE							= "keycode";
		public const string LCHARS							= "lchars";
		public const string LEVELNUMBERS					= "levelnumbers";
		public const string LISTNAME						= "listname";
		public const string LISTTEXT						= "listtext";
		public const string MHTMLTAG						= "mhtmltag";
		public const string NESTTABLEPROPS					= "nesttableprops";
		public const string NEXTFILE						= "nextfile";
		public const string NONESTTABLES					= "nonesttables";
		public const string OBJALIAS						= "objalias";
		public const string OBJCLASS						= "objclass";
		public const string OBJDATA							= "objdata";
		public const string OBJECT							= "object";
		public const string OBJNAME							= "objname";
		public const string OBJSECT							= "objsect";
		public const string OBJTIME							= "objtime";
		public const string OLDCPROPS						= "oldcprops";
		public const string OLDPPROPS						= "oldpprops";
		public const string OLDSPROPS						= "oldsprops";
		public const string OLDTPROPS						= "oldtprops";
		public const string PANOSE							= "panose";
		public const string PGP								= "pgp";
		public const string PGPTBL							= "pgptbl";
		public const string PICPROP							= "picprop";
		public const string PN								= "pn";
		public const string PNSECLVL						= "pnseclvl";
		public const string PNTEXT							= "pntext";
		public const string PNTXTA							= "pntxta";
		public const string PNTXTB							= "pntxtb";
		public const string PRINTIM							= "printim";
		public const string PRIVATE							= "private";
		public const string PWD								= "pwd";
		public const string PXE								= "pxe";
		public const string RESULT							= "result";
		public const string REVTBL							= "revtbl";
		public const string REVTIM							= "revtim";
		public const string RSIDTBL							= "rsidtbl";
		public const string RXE								= "rxe";
		public const string STYLESHEET						= "stylesheet";
		public const string TC								= "tc";
		public const string TEMPLATE						= "template";
		public const string TXE								= "txe";
		public const string URTF							= "urtf";
		public const string USERPROPS						= "userprops";
		/// <summary>
		/// v toggles hidden text, like the other character toggles, rather than opening a group.
		/// </summary>
		public const string V								= "v";
		public const string XE								= "xe";

		#endregion Unknown Control Words
	}
}
