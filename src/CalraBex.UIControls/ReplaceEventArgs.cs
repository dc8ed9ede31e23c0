using System;

namespace CalraBex.UIControls {
    /// <summary>
    ///    <para>Provides data for the <see langword='Replace'/> event.</para>
    /// </summary>
    public class ReplaceEventArgs : EventArgs {
        /// <summary>
        /// Empty holds null, so it cannot stand in for an argument instance.
        /// </summary>
        public static readonly new ReplaceEventArgs Empty = null;
        
        /// <summary>
        /// These defaults are always overwritten by the constructor.
        /// </summary>
        bool _findNext = true;
        bool _findAll = false;
        string _findText = string.Empty;
        string _replaceText = string.Empty;
        bool _findMatchCase = false;

        /// <summary>
        /// All values are fixed here and exposed read-only. Strings are stored as passed, so a null
        /// find or replace text stays null.
        /// </summary>
        public ReplaceEventArgs(bool findNext, bool findAll, string findText, string replaceText, bool findMatchCase) {
            _findNext = findNext;
            _findAll = findAll;
            _findText = findText;
            _replaceText = replaceText;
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
        /// Specifies whether the operation is find all
        /// </devdoc>
        public bool FindAll {
            get {
                return _findAll;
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
        public string ReplaceText {
            get {
                return _replaceText;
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
