/*
 * Keeps eight text buffers, one per document property, and exposes each in two ways: a string
 * property whose setter clears the buffer and adds the whole value, and a Process method that
 * appends one character. A reader can therefore fill a field piece by piece while scanning and
 * later read it back as a string through the getter. Order between the two matters: a later set
 * discards whatever was appended before, while appends after a set extend it.
 */
using Infragistics.Documents.Reports.Utils;

namespace Infragistics.Documents.Reports.RTF
{
	internal class Info
	{
		#region Attributes

		private CharBuffer _title;
		private CharBuffer _subject;
		private CharBuffer _author;
		private CharBuffer _manager;
		private CharBuffer _company;
		private CharBuffer _operator;
		private CharBuffer _category;
		private CharBuffer _keywords;
		#endregion Attributes


		#region Constructor
		/// <summary>
		/// Every buffer is created here, so no getter, setter or Process method ever works on a
		/// null field.
		/// </summary>
		public Info()
		{
			_title = new CharBuffer(50);
			_subject = new CharBuffer(50);
			_author = new CharBuffer(50);
			_manager = new CharBuffer(50);
			_company = new CharBuffer(50);
			_operator = new CharBuffer(50);
			_category = new CharBuffer(50);
			_keywords = new CharBuffer(50);
		}
		#endregion Constructor


		#region Access Methods
		public string Author
		{
			get
			{
				return	_author.ToString();
			}
			set
			{
				// Clearing first makes the setter a replacement rather than an append; without it,
				// the new value would follow any earlier text.
				_author.Clear();
				_author.Add(value);
			}
		}

		public string Category
		{
			get
			{
				return	_category.ToString();
			}
			set
			{
				_category.Clear();
				_category.Add(value);
			}
		}

		public string Company
		{
			get
			{
				return	_company.ToString();
			}
			set
			{
				_company.Clear();
				_company.Add(value);
			}
		}

		public string Keywords
		{
			get
			{
				return	_keywords.ToString();
			}
			set
			{
				_keywords.Clear();
				_keywords.Add(value);
			}
		}

		public string Manager
		{
			get
			{
				return	_manager.ToString();
			}
			set
			{
				_manager.Clear();
				_manager.Add(value);
			}
		}

		public string Operator
		{
			get
			{
				return	_operator.ToString();
			}
			set
			{
				_operator.Clear();
				_operator.Add(value);
			}
		}

		public string Subject
		{
			get
			{
				return	_subject.ToString();
			}
			set
			{
				_subject.Clear();
				_subject.Add(value);
			}
		}

		public string Title
		{
			get
			{
				return	_title.ToString();
			}
			set
			{
				_title.Clear();
				_title.Add(value);
			}
		}
		#endregion Access Methods


		#region Other Methods
		/// <summary>
		/// Appends without clearing, so repeated calls build up the author text in call order; the
		/// other Process methods below work the same way on their own buffers.
		/// </summary>
		public void ProcessAuthor(char ch)
		{
			_author.Add(ch);
		}

		public void ProcessCategory(char ch)
		{
			_category.Add(ch);
		}

		public void ProcessCompany(char ch)
		{
			_company.Add(ch);
		}

		public void ProcessKeywords(char ch)
		{
			_keywords.Add(ch);
		}

		public void ProcessManager(char ch)
		{
			_manager.Add(ch);
		}

		public void ProcessOperator(char ch)
		{
			_operator.Add(ch);
		}

		public void ProcessSubject(char ch)
		{
			_subject.Add(ch);
		}

		public void ProcessTitle(char ch)
		{
			_title.Add(ch);
		}
		#endregion Other Methods
	}
}
