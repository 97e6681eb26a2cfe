/*
 * XML text editor built on AvalonEdit. It folds elements on a timer and reparses the whole text on
 * every edit, marking the first parse error with a text marker whose message shows as a hover
 * tooltip. The XmlText dependency property and the editor's Text are kept in step in both
 * directions. The marker service registered in the constructor is shared by validation, hover and
 * rendering.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Folding;
using ICSharpCode.AvalonEdit.Indentation;
using ICSharpCode.AvalonEdit.Rendering;
using Microsoft.Win32;

namespace SolneNia.UI.Controls {
    internal class AvalonXmlEditor : TextEditor {
        private FoldingManager foldingManager;
        private XmlFoldingStrategy foldingStrategy;

        public AvalonXmlEditor() {
            Background = new SolidColorBrush(Colors.Transparent);
            // Folding is recomputed every 1.5 s rather than on each keystroke. The timer runs while
            // the control is loaded.
            DispatcherTimer foldingUpdateTimer = new DispatcherTimer {
                Interval = TimeSpan.FromSeconds(1.5)
            };
            foldingUpdateTimer.Tick += foldingUpdateTimer_Tick;
            // The timer is started here at construction as well as on Loaded, so it ticks before
            // the control is first loaded.
            foldingUpdateTimer.Start();
            Loaded += (s, e) => foldingUpdateTimer.Start();
            Unloaded += (s, e) => foldingUpdateTimer.Stop();
            MouseRightButtonDown += TextAreaMouseRightButtonDown;
            foldingStrategy = new XmlFoldingStrategy();
            foldingStrategy.ShowAttributesWhenFolded = true;
            TextArea.IndentationStrategy = new DefaultIndentationStrategy();
            if (foldingStrategy != null) {
                // The folding manager has to be installed on the text area before UpdateFoldings
                // can place folds into it.
                if (foldingManager == null)
                    foldingManager = FoldingManager.Install(TextArea);
                foldingStrategy.UpdateFoldings(foldingManager, Document);
            } else if (foldingManager != null) {
                FoldingManager.Uninstall(foldingManager);
                foldingManager = null;
            }
            // The one marker service is both drawn (background renderer and line transformer) and
            // registered by type, and that registration is what lets Validate look it up through
            // GetService.
            textMarkerService = new TextMarkerService(this);
            TextView textView = TextArea.TextView;
            textView.BackgroundRenderers.Add(textMarkerService);
            textView.LineTransformers.Add(textMarkerService);
            textView.Services.AddService(typeof(TextMarkerService), textMarkerService);
            textView.MouseHover += OnMouseHover;
            textView.MouseHoverStopped += TextEditorMouseHoverStopped;
            textView.VisualLinesChanged += VisualLinesChanged;
            TextChanged += OnTextChanged;
        }
        /// <summary>
        /// Handles the TextChanged event, so every edit clears the old error markers and reparses
        /// the text.
        /// </summary>
        void OnTextChanged(object sender, EventArgs args) {
            Validate(this, null);
        }
        protected override void OnPreviewKeyUp(KeyEventArgs e) {
            // Modifiers must equal Control exactly, so Ctrl+Shift+F or Ctrl+Alt+H open nothing.
            if (Keyboard.Modifiers == ModifierKeys.Control) {
                switch (e.Key) {
                    case Key.F:
                        FindReplaceDialog.ShowForReplace(this, false);
                        e.Handled = true;
                        break;
                    case Key.H:
                        FindReplaceDialog.ShowForReplace(this, true);
                        e.Handled = true;
                        break;
                }
            }
        }
        void foldingUpdateTimer_Tick(object sender, EventArgs e) {
            // Empty text is skipped, so the folds already in place stay as they are until text
            // appears.
            if (foldingStrategy != null && !string.IsNullOrEmpty(Text))
                foldingStrategy.UpdateFoldings(foldingManager, Document);
        }
        void TextAreaMouseRightButtonDown(object sender, MouseButtonEventArgs e) {
            // Moves the caret to the right-clicked character. A click past the text gives no
            // position and leaves the caret where it was.
            TextViewPosition? position = GetPositionFromPoint(e.GetPosition(this));
            if (position.HasValue)
                TextArea.Caret.Position = position.Value;
        }
        public static readonly DependencyProperty XmlTextProperty =
            DependencyProperty.Register("XmlText", typeof(string), typeof(AvalonXmlEditor),
                new PropertyMetadata("", OnXmlTextChanged));

        static readonly ICommand validateCommand = new RoutedUICommand(
            "Validate XML",
            "Validate",
            typeof(MainWindow),
            new InputGestureCollection { new KeyGesture(Key.V, ModifierKeys.Control | ModifierKeys.Shift) });

        /// <summary>
        /// Runs when XmlText is set, for example through a binding, and copies the value into Text
        /// only when it differs. This also ends the loop: typing sets XmlText through
        /// OnTextChanged, this callback then finds XmlText (which reads Text) already equal to the
        /// new value, and it does not set Text again.
        /// </summary>
        static void OnXmlTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
            var editor = (AvalonXmlEditor)sender;
            if (string.Compare(editor.XmlText, e.NewValue.ToString()) != 0)
                editor.XmlText = e.NewValue.ToString();
        }
        /// <summary>
        /// The CLR wrapper reads and writes Text directly rather than calling GetValue or SetValue,
        /// so the dependency property changes only through the callback and SetCurrentValue.
        /// </summary>
        public string XmlText {
            get { return Text; }
            set { Text = value; }
        }
        protected override void OnTextChanged(EventArgs e) {
            // SetCurrentValue updates the property while leaving any binding on XmlText in place;
            // a plain SetValue would replace the binding with a local value.
            SetCurrentValue(XmlTextProperty, Text);
            base.OnTextChanged(e);
        }
        private readonly TextMarkerService textMarkerService;
        ToolTip toolTip;
        void OnMouseHover(object sender, MouseEventArgs e) {
            // The hover point is in viewport coordinates, and adding ScrollOffset turns it into
            // the visual-document position that GetPositionFloor expects.
            TextViewPosition? positionFloor = TextArea.TextView.GetPositionFloor(e.GetPosition(TextArea.TextView) + TextArea.TextView.ScrollOffset);
            if (positionFloor.HasValue) {
                TextLocation logicalPosition = positionFloor.Value.Location;
                int offset = Document.GetOffset(logicalPosition);
                var marker = textMarkerService.GetMarkersAtOffset(offset).FirstOrDefault(m => m.ToolTip != null);
                // Only the first marker at the offset that has a tooltip is shown, and only while
                // no tooltip is already open.
                if (marker != null && toolTip == null) {
                    toolTip = new ToolTip();
                    toolTip.Closed += ToolTipClosed;
                    toolTip.PlacementTarget = this;
                    toolTip.Content = new TextBlock {
                        Text = marker.ToolTip,
                        TextWrapping = TextWrapping.Wrap
                    };
                    toolTip.IsOpen = true;
                    e.Handled = true;
                }
            }
        }
        void ToolTipClosed(object sender, RoutedEventArgs e) {
            // Clearing the field lets the next hover open a fresh tooltip.
            toolTip = null;
        }
        void TextEditorMouseHoverStopped(object sender, MouseEventArgs e) {
            if (toolTip != null) {
                toolTip.IsOpen = false;
                e.Handled = true;
            }
        }
        void VisualLinesChanged(object sender, EventArgs e) {
            // Scrolling or relayout moves the text away from the tooltip, so the tooltip is
            // closed.
            if (toolTip != null)
                toolTip.IsOpen = false;
        }
        /// <summary>
        /// Called with a null e from the text-change handler. Old markers are cleared before
        /// parsing, so a now-valid document shows none. LoadXml stops at the first error, so at
        /// most one marker is created per call. A null XmlResolver keeps external DTDs and entities
        /// from being fetched.
        /// </summary>
        void Validate(object sender, ExecutedRoutedEventArgs e) {
            ((TextMarkerService)((IServiceProvider)this).GetService(typeof(TextMarkerService))).Clear();
            var xmlDocument = new XmlDocument { XmlResolver = null };
            try {
                xmlDocument.LoadXml(Document.Text);
            } catch (XmlException xmlException) {
                DisplayValidationError(xmlException.Message, xmlException.LinePosition, xmlException.LineNumber);
            }
        }
        void DisplayValidationError(string message, int linePosition, int lineNumber) {
            if (lineNumber < 1 || lineNumber > Document.LineCount)
                return;

            int offset = Document.GetOffset(new TextLocation(lineNumber, linePosition));
            // The marker runs to the next word border or symbol, or to the end of the text when
            // there is none.
            int endOffset = TextUtilities.GetNextCaretPosition(Document, offset, LogicalDirection.Forward, CaretPositioningMode.WordBorderOrSymbol);
            if (endOffset < 0)
                endOffset = Document.TextLength;
            int length = endOffset - offset;
            // Short spans are widened to two characters where the text allows. An error at offset
            // 10 of an 11-character document gets Min(2, 1) = 1, and one at the very end gets
            // length 0.
            if (length < 2)
                length = Math.Min(2, Document.TextLength - offset);
            textMarkerService.Create(offset, length, message);
        }
    }
}
