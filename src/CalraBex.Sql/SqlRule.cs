/*
 * Holds the formatter's settings as a mutable object: line-break style, indent text, keyword
 * casing and comma placement, each with a default. The line-break enum is mirrored in a cached
 * string that the EndOfLineCode setter keeps in step, so internal code reads the literal directly.
 */
namespace CalraBex.Sql {
	public class SqlRule {
		/** private Members **/
		private EndOfLineCode _endOfLineCode = EndOfLineCode.CrLf;
		/// <summary>
		/// Must match the default of _endOfLineCode; only the EndOfLineCode setter changes it
		/// afterwards.
		/// </summary>
		private string _endOfLineCodeString = "\r\n";
		private KeywordConversion _keywordConversion = KeywordConversion.KeywordNone;
		private CommaEndOfLineType _commaEndOfLineType = CommaEndOfLineType.After;
		private string _indentString = "    ";

		/** Constructors **/
		public SqlRule() {
		}

		/** Public Members **/
		internal string EndOfLineCodeString {
			get {
				return _endOfLineCodeString;
			}
		}

		public string IndentString {
			get {
				return _indentString;
			}
			// Any string is stored as given, with no check, including empty or null.
			set {
				_indentString = value;
			}
		}

		public EndOfLineCode EndOfLineCode {
			get {
				return _endOfLineCode;
			}
			set {
				_endOfLineCode = value;
				// A value outside the three named members, such as (EndOfLineCode)5, updates the
				// enum but keeps the previous string.
				switch (_endOfLineCode) {
				case EndOfLineCode.CrLf:
					_endOfLineCodeString = "\r\n";
					break;
				case EndOfLineCode.Cr:
					_endOfLineCodeString = "\r";
					break;
				case EndOfLineCode.Lf:
					_endOfLineCodeString = "\n";
					break;
				}
			}
		}

		public KeywordConversion KeywordConversion {
			get {
				return _keywordConversion;
			}
			set {
				_keywordConversion = value;
			}
		}

		public CommaEndOfLineType CommaEndOfLineType {
			get {
				return _commaEndOfLineType;
			}
			set {
				_commaEndOfLineType = value;
			}
		}
	}

	public enum EndOfLineCode {
		CrLf,
		Cr,
		Lf,
	}

	public enum KeywordConversion {
		KeywordNone,
		KeywordUpperCase,
		KeywordLowerCase,
	}

	public enum CommaEndOfLineType {
		Before,
		After
	}
}
