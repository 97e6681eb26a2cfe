/*
 * Keeps one shared list of button-to-command bindings. BindCommand first unbinds and drops any
 * earlier binding for the same button, so a button bound through it keeps a single entry.
 * UnbindCommand removes that entry, and RefreshCommandBindings refreshes the entries that match a
 * button.
 */
using AppKit;
using System.Collections.Generic;

using System;
using System.Linq;
using System.Windows.Input;

using Foundation;
using CoreAnimation;
using AppKit;

using Serilog;

namespace SolneNia
{
    public static class NSButtonCommandBindings
    {
        /// <summary>
        /// Shared by all buttons. Each entry holds its button until UnbindCommand removes it.
        /// </summary>
        public static List<NSButtonCommandBinding> button_command_map = new List<NSButtonCommandBinding>();

        public static void UnbindCommand(this NSButton button)
        {
            var lookup = button_command_map.FirstOrDefault(x => x.Button == button);
            if (lookup != null)
            {
                lookup.Unbind();
                button_command_map.Remove(lookup);
            }
        }

        public static void BindCommand(this NSButton button, ICommand command, Func<object> get_context = null)
        {
            button.UnbindCommand();
            var binding = new NSButtonCommandBinding(button, command, get_context);
            binding.Bind();
            button_command_map.Add(binding);
        }

        public static void RefreshCommandBindings(this NSButton self)
        {
            foreach (var binding in button_command_map.Where(x => x.Button == self))
                binding.Refresh();
        }
    }
}
