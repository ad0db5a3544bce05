/*
 * Writes an XML document into a caller-supplied MemoryStream through one XmlTextWriter that
 * indents with tabs and quotes attributes with double quotes. Callers drive it as a sequence of
 * events: StartDocument, then nested StartElement calls with SetAttribute right after each one,
 * then content, matching EndElement calls, EndDocument, and finally Flush before Stream is read.
 * Numbers and matrices are formatted by Converter. Every member is virtual, so a derived writer
 * can replace any step.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;

namespace Infragistics.Documents.Reports.XPS
{
	using Infragistics.Documents.Reports.Utils;
    using Infragistics.Documents.Reports.Graphics;

    internal class Writer
    {
        #region Private Data Members

        /// <summary>
        /// Protected, so a derived writer works on the same stream.
        /// </summary>
        protected MemoryStream _stream;

        private XmlTextWriter _writer;

        #endregion Private Data Members

        #region Public Constructors

        /// <summary>
        /// Leaves both fields null, so an instance built this way depends on overrides of the
        /// virtual methods.
        /// </summary>
        public Writer()
        {

        }

        public Writer( MemoryStream stream )
		{
			if( stream == null )
			{
				throw new ArgumentNullException( "stream" );
			}

			_stream = stream;

            // Tab characters, one per nesting level, are used for indentation.
            _writer = new XmlTextWriter( _stream, Encoding.UTF8 );
            _writer.Formatting = Formatting.Indented;
            _writer.IndentChar = '\t';
            _writer.Indentation = 1;
            _writer.QuoteChar = '"';
		}

		#endregion Public Constructors
		
		#region Public Properties

		/// <summary>
		/// Returns the same MemoryStream the writer fills, so call Flush first or buffered output
		/// is missing.
		/// </summary>
		public MemoryStream Stream
		{
			get
			{
				return _stream;
			}
		}

		#endregion Public Properties
		
		#region Public Methode

		public virtual void EndDocument()
		{
			_writer.WriteEndDocument();
		}

		public virtual void EndElement()
		{
			_writer.WriteEndElement();
		}

		public virtual void Flush()
		{
			_writer.Flush();
		}

        /// <summary>
        /// A null or empty value writes no attribute at all, rather than name="".
        /// </summary>
        public virtual void SetAttribute( string name, string value )
        {
            if( !string.IsNullOrEmpty( value ) )
            {
                _writer.WriteAttributeString( name, value );
            }
        }

		public virtual void SetAttribute( string name, int value )
		{
			_writer.WriteAttributeString( name, value.ToString() );
		}

		/// <summary>
		/// The value keeps at most three decimals and loses trailing zeros, so 1.250f is written as
		/// "1.25".
		/// </summary>
		public virtual void SetAttribute( string name, float value )
		{
			_writer.WriteAttributeString( name, Converter.ToString( value ) );
		}

		public virtual void SetAttribute( string name, Matrix value )
		{
            if( value != null )
            {
                _writer.WriteAttributeString( name, Converter.ToString( value ) );
            }
		}

		/// <summary>
		/// This must come before the first element, because the XML writer rejects a declaration
		/// after content.
		/// </summary>
		public virtual void StartDocument()
		{
			_writer.WriteStartDocument();
		}

		public virtual void StartElement( string name )
		{
			_writer.WriteStartElement( name );
		}

		public virtual void StartElementWithNamespace( string name, string nmspace )
		{
			_writer.WriteStartElement( name, nmspace );
		}

		public virtual void WriteComment( string value )
		{
			if( value != null )
			{
				_writer.WriteComment( value );
			}
		}

		public virtual void WriteContent( string value )
		{
			if( value != null )
			{
				_writer.WriteString( value );
			}
		}

		/// <summary>
		/// Converts to UTC and writes literal T and Z, so a UTC value at 14:05:09 ends in
		/// "T14:05:09Z".
		/// </summary>
		public virtual void WriteContent( DateTime value )
		{
			_writer.WriteString( value.ToUniversalTime().ToString( "yyyy-MM-ddTHH:mm:ssZ" ) );
		}

		#endregion Public Methode
	}
}
