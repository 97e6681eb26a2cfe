// Stand-in for AvalonEdit's text area (not served here): it holds the document, the view and the caret.
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Indentation;
using ICSharpCode.AvalonEdit.Rendering;

namespace ICSharpCode.AvalonEdit.Editing;

public class TextArea : ContentControl
{
    private TextDocument document;
    private bool updatingView;

    public TextArea()
    {
        TextView = new TextView();
        Caret = new Caret(this);
        TextView.TextChanged += (_, _) =>
        {
            if (!updatingView)
                Document.Text = TextView.Text;
        };
        Document = new TextDocument();
        Content = TextView;
    }

    internal event EventHandler DocumentTextChanged;

    public TextView TextView { get; }

    public Caret Caret { get; }

    /// <summary>
    /// Starts null here, whereas AvalonEdit's text area starts with a DefaultIndentationStrategy.
    /// </summary>
    public IIndentationStrategy IndentationStrategy { get; set; }

    public TextDocument Document
    {
        get => document;
        set
        {
            if (document != null)
                document.TextChanged -= OnDocumentTextChanged;
            // A null document becomes a new empty one here, whereas AvalonEdit's text area accepts
            // null and then holds no document.
            document = value ?? new TextDocument();
            TextView.Document = document;
            document.TextChanged += OnDocumentTextChanged;
            OnDocumentTextChanged(document, EventArgs.Empty);
        }
    }

    private void OnDocumentTextChanged(object sender, EventArgs e)
    {
        if (TextView.Text != document.Text)
        {
            updatingView = true;
            TextView.Text = document.Text;
            updatingView = false;
        }
        DocumentTextChanged?.Invoke(this, e);
    }
}

public class Caret
{
    private readonly TextArea textArea;

    internal Caret(TextArea textArea)
    {
        this.textArea = textArea;
    }

    public int Offset
    {
        get => textArea.TextView.CaretIndex;
        set => textArea.TextView.CaretIndex = value;
    }

    public TextViewPosition Position
    {
        get => new(textArea.Document.GetLocation(Offset));
        set => Offset = textArea.Document.GetOffset(value.Location);
    }
}
