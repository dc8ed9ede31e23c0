/*
 * Event data carrying one untyped Parameter that anyone can get or set; its static Empty field
 * holds null rather than an instance.
 */
using System;

namespace CalraBex.UIControls {
    public class FileEventArgs : EventArgs {
        private object _parameter;
        public static readonly FileEventArgs Empty = null;

        public object Parameter {
            get {
                return _parameter;
            }
            set {
                _parameter = value;
            }
        }
    }
}
