/*
 * Holds two shared routed UI commands that views can bind to for confirming the child tag check
 * and clearing a custom CAS thumbnail.
 */
using System.Windows.Input;

namespace SolneNia.Commands
{
    /// <summary>
    /// This command has no state and is therefore a singleton
    /// </summary>
    public static class CustomCommand
    {
        public static RoutedCommand CasTagChild => casTagChild;
        public static RoutedCommand ClearCasThumbnail => clearCasThumbnail;

        /// <summary>
        /// Each command carries display text, a name and CustomCommand as owner type.
        /// </summary>
        private static readonly RoutedUICommand casTagChild = new RoutedUICommand("Confirms that the child tag can be checked", "CasTagChild", typeof(CustomCommand));
        private static readonly RoutedUICommand clearCasThumbnail = new RoutedUICommand("Confirms that the custom thumbnail can be cleared", "ClearCasThumbnail", typeof(CustomCommand));
    }
}
