// Stand-in for AvalonEdit's TextEditor (not served here): a plain editor whose text is edited in
// a TextBox and kept in a TextDocument. Syntax colours and a folding margin are not shown.
using System.Windows;
using System.Windows.Controls;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit;

public struct TextViewPosition
{
    public TextViewPosition(TextLocation location)
    {
        Location = location;
    }

    public TextLocation Location { get; }
    public int Line => Location.Line;
    public int Column => Location.Column;
}

public class TextEditor : ContentControl, IServiceProvider
{
    public TextEditor()
    {
        TextArea = new TextArea();
        TextArea.DocumentTextChanged += (_, e) => OnTextChanged(e);
        Content = TextArea;
    }

    public TextArea TextArea { get; }

    public TextDocument Document
    {
        get => TextArea.Document;
        set => TextArea.Document = value;
    }

    public string Text
    {
        get => Document.Text;
        set => Document.Text = value;
    }

    public event EventHandler TextChanged;

    protected virtual void OnTextChanged(EventArgs e)
    {
        TextChanged?.Invoke(this, e);
    }

    public int SelectionStart => TextArea.TextView.SelectionStart;
    public int SelectionLength => TextArea.TextView.SelectionLength;

    public void Select(int start, int length)
    {
        TextArea.TextView.Focus();
        TextArea.TextView.Select(start, length);
    }

    /// <summary>The position under a point relative to this editor, or null off the text.</summary>
    public TextViewPosition? GetPositionFromPoint(Point point)
    {
        var view = TextArea.TextView;
        return view.GetPositionFloor(TranslatePoint(point, view) + view.ScrollOffset);
    }

    public object GetService(Type serviceType) => TextArea.TextView.Services.GetService(serviceType);
}
