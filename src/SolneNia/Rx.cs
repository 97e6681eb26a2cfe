using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using AppKit;

namespace SolneNia
{
    /// <summary>
    /// Watches the text of text fields: the handler runs on the main thread 400 ms after the last
    /// change of the text, until the field is unwatched.
    /// </summary>
    public static class Rx
    {
        static readonly Dictionary<NSTextField, IDisposable> watches = new Dictionary<NSTextField, IDisposable>();

        public static void WatchTextField(this NSTextField field, Action onChange)
        {
            WatchTextField(field, (sender, e) => onChange());
        }

        /// <summary>
        /// Watching a field again replaces its earlier handler.
        /// </summary>
        public static void WatchTextField(this NSTextField field, EventHandler onChange)
        {
            UnWatchTextField(field);
            watches[field] = Observable.Throttle(Observable.FromEventPattern(x => field.Changed += x, x => field.Changed -= x), TimeSpan.FromMilliseconds(400)).Subscribe(x =>
            {
                field.BeginInvokeOnMainThread(() => onChange(x.Sender, (EventArgs)x.EventArgs));
            });
        }

        public static void UnWatchTextField(this NSTextField field)
        {
            if (watches.Remove(field, out var watch))
            {
                watch.Dispose();
            }
        }
    }
}
