using System;
using System.Windows;
using System.Windows.Controls;
using ICSharpCode.AvalonEdit;

namespace SolneNia.UI.Controls
{
    /// <summary>
    /// Finds text in an editor and replaces it, one match at a time or all at once. One dialog is
    /// kept per editor.
    /// </summary>
    internal class FindReplaceDialog : Window
    {
        /// <summary>
        /// The one dialog shown. The Closed handler sets it back to null.
        /// </summary>
        private static FindReplaceDialog open;

        private readonly TextEditor editor;
        private readonly TextBox findText = new() { MinWidth = 240, Margin = new Thickness(4) };
        private readonly TextBox replaceText = new() { MinWidth = 240, Margin = new Thickness(4) };
        private readonly CheckBox matchCase = new() { Content = "Match case", Margin = new Thickness(4) };
        private readonly StackPanel replacePanel = new() { Orientation = Orientation.Horizontal };

        private FindReplaceDialog(TextEditor editor)
        {
            this.editor = editor;
            Title = "Find and Replace";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            Owner = GetWindow(editor);

            var findRow = new StackPanel { Orientation = Orientation.Horizontal };
            findRow.Children.Add(new Label { Content = "Find:", MinWidth = 70 });
            findRow.Children.Add(findText);
            findRow.Children.Add(MakeButton("Find Next", (_, _) => FindNext()));

            replacePanel.Children.Add(new Label { Content = "Replace:", MinWidth = 70 });
            replacePanel.Children.Add(replaceText);
            replacePanel.Children.Add(MakeButton("Replace", (_, _) => Replace()));
            replacePanel.Children.Add(MakeButton("Replace All", (_, _) => ReplaceAll()));

            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(findRow);
            panel.Children.Add(replacePanel);
            panel.Children.Add(matchCase);
            Content = panel;
            // A closed WPF window cannot be shown again, so clearing this makes the next
            // ShowForReplace build a new dialog.
            Closed += (_, _) => open = null;
        }

        private static Button MakeButton(string text, RoutedEventHandler click)
        {
            var button = new Button { Content = text, Margin = new Thickness(4), Padding = new Thickness(8, 2, 8, 2) };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Shows the dialog for the editor, with the replace row when replace is true. The selected
        /// text, if any, becomes the text to find.
        /// </summary>
        public static void ShowForReplace(TextEditor editor, bool replace)
        {
            // A dialog for another editor is closed and replaced. The same editor reuses its
            // dialog and keeps the typed text.
            if (open == null || open.editor != editor)
            {
                // Close raises Closed, which nulls open. The new dialog is assigned only after
                // that, so the old handler cannot clear it.
                open?.Close();
                open = new FindReplaceDialog(editor);
                open.Show();
            }
            open.replacePanel.Visibility = replace ? Visibility.Visible : Visibility.Collapsed;
            if (editor.SelectionLength > 0)
                open.findText.Text = editor.Text.Substring(editor.SelectionStart, editor.SelectionLength);
            open.Activate();
            open.findText.Focus();
        }

        /// <summary>
        /// Both choices compare ordinally, with no culture rules. Only case sensitivity changes.
        /// </summary>
        private StringComparison Comparison => matchCase.IsChecked == true ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

        /// <summary>
        /// Selects the next match after the selection, starting over at the top when none follows.
        /// </summary>
        private bool FindNext()
        {
            if (string.IsNullOrEmpty(findText.Text))
                return false;
            var text = editor.Text;
            // The search starts after the selection so repeated Find Next moves on. IndexOf
            // accepts a start equal to the length.
            int start = Math.Min(editor.SelectionStart + editor.SelectionLength, text.Length);
            int index = text.IndexOf(findText.Text, start, Comparison);
            // When no match follows, the search wraps to the top. If the selection is the only
            // match, it is selected again.
            if (index < 0)
                index = text.IndexOf(findText.Text, 0, Comparison);
            if (index < 0)
                return false;
            editor.Select(index, findText.Text.Length);
            return true;
        }

        /// <summary>
        /// Replaces the selection when it is a match, then finds the next one.
        /// </summary>
        private void Replace()
        {
            // The text is replaced only when the selection matches under the same comparison, so
            // the first click just selects a match.
            if (editor.SelectionLength > 0 && string.Equals(editor.Text.Substring(editor.SelectionStart, editor.SelectionLength), findText.Text, Comparison))
            {
                int start = editor.SelectionStart;
                editor.Document.Replace(start, editor.SelectionLength, replaceText.Text);
                // The caret goes after the inserted text, so replacing "a" with "aa" does not find
                // a match inside the new text.
                editor.Select(start + replaceText.Text.Length, 0);
            }
            FindNext();
        }

        private void ReplaceAll()
        {
            if (string.IsNullOrEmpty(findText.Text))
                return;
            // Matches are replaced left to right without overlap across the whole text, whatever
            // the selection. "aaa" with "aa" changes once.
            editor.Text = editor.Text.Replace(findText.Text, replaceText.Text, Comparison);
        }
    }
}
