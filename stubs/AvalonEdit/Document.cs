// Stand-in for AvalonEdit's document model (not served here): the text, its lines and offsets.
using System.Windows.Documents;

namespace ICSharpCode.AvalonEdit.Document;

/// <summary>A 1-based line and column.</summary>
public struct TextLocation
{
    public TextLocation(int line, int column)
    {
        Line = line;
        Column = column;
    }

    public int Line { get; }
    public int Column { get; }
}

public interface ISegment
{
    int Offset { get; }
    int Length { get; }
    int EndOffset { get; }
}

public enum CaretPositioningMode
{
    /// <summary>Stops at each border between a word and what is not, and on both sides of every symbol.</summary>
    WordBorderOrSymbol,
}

public class TextDocument
{
    private string text = string.Empty;
    private List<int> lineStarts = new() { 0 };

    public event EventHandler TextChanged;

    public string Text
    {
        get => text;
        set
        {
            // In this stub a null text becomes an empty document, unlike AvalonEdit, whose
            // TextDocument.Text setter throws ArgumentNullException on null.
            value ??= string.Empty;
            if (value == text)
                return;
            text = value;
            lineStarts = new List<int> { 0 };
            for (int i = 0; i < text.Length; i++)
            {
                // \r\n, \n and \r each end a line.
                if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    i++;
                if (text[i] == '\n' || text[i] == '\r')
                    lineStarts.Add(i + 1);
            }
            TextChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public int TextLength => text.Length;

    public int LineCount => lineStarts.Count;

    /// <summary>A column past the end of its line gives the line's end.</summary>
    public int GetOffset(TextLocation location) => GetOffset(location.Line, location.Column);

    public int GetOffset(int line, int column)
    {
        if (line < 1 || line > LineCount)
            throw new ArgumentOutOfRangeException(nameof(line));
        int start = lineStarts[line - 1];
        int end = line < LineCount ? lineStarts[line] : text.Length;
        while (end > start && (text[end - 1] == '\n' || text[end - 1] == '\r'))
            end--;
        return Math.Min(start + Math.Max(column, 1) - 1, end);
    }

    public TextLocation GetLocation(int offset)
    {
        if (offset < 0 || offset > text.Length)
            throw new ArgumentOutOfRangeException(nameof(offset));
        int line = lineStarts.BinarySearch(offset);
        if (line < 0)
            line = ~line - 1;
        return new TextLocation(line + 1, offset - lineStarts[line] + 1);
    }

    public void Replace(int offset, int length, string newText)
    {
        Text = text.Substring(0, offset) + newText + text.Substring(offset + length);
    }
}

public static class TextUtilities
{
    private enum CharClass { Word, Space, LineBreak, Symbol }

    private static CharClass Classify(char c) =>
        char.IsLetterOrDigit(c) || c == '_' ? CharClass.Word
        : c == '\r' || c == '\n' ? CharClass.LineBreak
        : char.IsWhiteSpace(c) ? CharClass.Space
        : CharClass.Symbol;

    /// <summary>The next caret stop after (or before) offset, or -1 when there is none.</summary>
    public static int GetNextCaretPosition(TextDocument textSource, int offset, LogicalDirection direction, CaretPositioningMode mode)
    {
        string text = textSource.Text;
        int step = direction == LogicalDirection.Forward ? 1 : -1;
        for (int p = offset + step; p >= 0 && p <= text.Length; p += step)
        {
            if (p == 0 || p == text.Length)
                return p;
            var before = Classify(text[p - 1]);
            var after = Classify(text[p]);
            if (before == CharClass.Symbol || after == CharClass.Symbol)
                return p;
            if (before != after && (before == CharClass.Word || after == CharClass.Word))
                return p;
        }
        return -1;
    }
}
