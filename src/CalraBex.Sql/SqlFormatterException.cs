/*
 * Derives from ArgumentException, so handlers catching ArgumentException also catch it.
 */
using System;

namespace CalraBex.Sql {
	public class SqlFormatterException : ArgumentException {
		public SqlFormatterException()
			: base() {
		}
		public SqlFormatterException(string message)
			: base(message) {
		}
	}
}
