/*
 * Event data for a suggestion request, which handlers fill through the SuggestItems and
 * SuggestImages collections. Both collections are created with the object and have no setter, so
 * they are never null. Index starts at 0 and anyone may set it, while IsPeriod can be set only
 * from inside the assembly.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Drawing;

namespace CalraBex.UIControls {
    public class BeginSuggestEventArgs : EventArgs {
        private int _index = 0;
        public int Index {
            get {
                return _index;
            }
            set {
                _index = value;
            }
        }

        private StringCollection _suggestItems = new StringCollection();
        public StringCollection SuggestItems {
            get {
                return _suggestItems;
            }
        }

        private List<Image> _suggestImages = new List<Image>();
        public List<Image> SuggestImages {
            get {
                return _suggestImages;
            }
        }

        private bool _isPeriod = false;
        public bool IsPeriod {
            get {
                return _isPeriod;
            }
            internal set {
                _isPeriod = value;
            }
        }
    }
}
