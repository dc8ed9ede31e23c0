using System;

namespace CalraBex.UIControls {
    /// <summary>
    ///    <para>Provides data for the <see langword='Find'/> event.</para>
    /// </summary>
    public class FindEventArgs : EventArgs {
        bool _findNext;
        string _findText;
        bool _findMatchCase;

        public FindEventArgs(bool findNext, string findText, bool findMatchCase) {
            _findNext = findNext;
            _findText = findText;
            _findMatchCase = findMatchCase;
        }

        /// <devdoc>
        /// Specifies whether the operation is find up or find down
        /// </devdoc>
        public bool FindNext {
            get {
                return _findNext;
            }
        }

        /// <devdoc>
        /// Specifies the text to find
        /// </devdoc>
        public string FindText {
            get {
                return _findText;
            }
        }

        /// <devdoc>
        /// Specifies whether the search is case-sensitive
        /// </devdoc>
        public bool FindMatchCase {
            get {
                return _findMatchCase;
            }
        }
    }
}
