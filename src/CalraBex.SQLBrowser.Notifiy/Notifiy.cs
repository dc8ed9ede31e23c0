/*
 * Abstract base that MarshalByRefObject lets callers use by reference across application domains,
 * with a settable FileNames array and an abstract PerformFileAdd method for subclasses to
 * implement.
 */
using System;

namespace CalraBex.SQLBrowser.Notifiy
{
    public abstract class Notifiy : MarshalByRefObject
    {
        public abstract string[] FileNames { get; set; }

        public abstract void PerformFileAdd();
    }
}
