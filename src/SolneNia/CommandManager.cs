using System;
using System.Reflection;

namespace SolneNia
{
    /// <summary>
    /// The requery signal of the commands in the core, which builds without WPF. When the WPF
    /// program has WPF's own CommandManager loaded, handlers go to it, so buttons requery as WPF
    /// decides; without WPF they are kept here and nothing raises them.
    /// </summary>
    internal static class CommandManager
    {
        static readonly EventInfo wpfRequerySuggested = Type.GetType("System.Windows.Input.CommandManager, PresentationCore")?.GetEvent("RequerySuggested");
        static EventHandler requerySuggested;

        public static event EventHandler RequerySuggested
        {
            add
            {
                if (wpfRequerySuggested != null) wpfRequerySuggested.AddEventHandler(null, value);
                else requerySuggested += value;
            }
            remove
            {
                if (wpfRequerySuggested != null) wpfRequerySuggested.RemoveEventHandler(null, value);
                else requerySuggested -= value;
            }
        }
    }
}
