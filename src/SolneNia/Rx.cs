using System;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using AppKit;

namespace SolneNia
{
    /// <summary>
    /// Watches a text field's edits: the handler runs on the main thread once the typing has
    /// paused for 400 ms (as the property grid's search does), until UnWatchTextField.
    /// </summary>
    public static class Rx
    {
        static readonly ConditionalWeakTable<NSTextField, IDisposable> watches = new ConditionalWeakTable<NSTextField, IDisposable>();

        public static void WatchTextField(this NSTextField field, Action changed)
        {
            UnWatchTextField(field);
            watches.Add(field, Observable.Throttle(Observable.FromEventPattern(x => field.Changed += x, x => field.Changed -= x), TimeSpan.FromMilliseconds(400))
                .Subscribe(x => field.BeginInvokeOnMainThread(changed)));
        }

        public static void WatchTextField(this NSTextField field, EventHandler changed)
        {
            WatchTextField(field, () => changed(field, EventArgs.Empty));
        }

        public static void UnWatchTextField(this NSTextField field)
        {
            if (watches.TryGetValue(field, out var watch))
            {
                watch.Dispose();
                watches.Remove(field);
            }
        }
    }
}
