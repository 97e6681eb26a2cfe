// Stand-in for AvalonEdit's folding (not served here): the strategy finds the foldable regions
// and the manager keeps them; the plain editor has no margin to fold them in.
using System.IO;
using System.Text;
using System.Xml;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit.Folding;

public class NewFolding
{
    public NewFolding(int start, int end)
    {
        StartOffset = start;
        EndOffset = end;
    }

    public int StartOffset { get; }
    public int EndOffset { get; }
    public string Name { get; set; }
}

public class FoldingManager
{
    private readonly List<NewFolding> foldings = new();

    private FoldingManager(TextArea textArea)
    {
        TextArea = textArea;
    }

    public TextArea TextArea { get; private set; }

    public IEnumerable<NewFolding> AllFoldings => foldings;

    /// <summary>Offset of the first error of the text, or -1 when the text folded whole.</summary>
    public int FirstErrorOffset { get; private set; } = -1;

    public static FoldingManager Install(TextArea textArea) => new(textArea);

    public static void Uninstall(FoldingManager manager)
    {
        manager.foldings.Clear();
        manager.TextArea = null;
    }

    public void UpdateFoldings(IEnumerable<NewFolding> newFoldings, int firstErrorOffset)
    {
        // Every old folding is dropped, whereas AvalonEdit keeps existing foldings that start
        // after firstErrorOffset. AvalonEdit also requires newFoldings to be sorted by start
        // offset, but this stub sorts them itself.
        foldings.Clear();
        foldings.AddRange(newFoldings.OrderBy(f => f.StartOffset));
        FirstErrorOffset = firstErrorOffset;
    }
}

/// <summary>Folds each element that spans more than one line, and each multi-line comment.</summary>
public class XmlFoldingStrategy
{
    public bool ShowAttributesWhenFolded { get; set; }

    public void UpdateFoldings(FoldingManager manager, TextDocument document)
    {
        var foldings = CreateNewFoldings(document, out int firstErrorOffset);
        manager.UpdateFoldings(foldings, firstErrorOffset);
    }

    public IEnumerable<NewFolding> CreateNewFoldings(TextDocument document, out int firstErrorOffset)
    {
        var foldings = new List<NewFolding>();
        var open = new Stack<(int start, int line, string name)>();
        firstErrorOffset = -1;
        var reader = XmlReader.Create(new StringReader(document.Text), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
        var info = (IXmlLineInfo)reader;
        try
        {
            while (reader.Read())
            {
                // Line positions point after "<" (and after "<!--" for comments).
                if (reader.NodeType == XmlNodeType.Element)
                {
                    int start = document.GetOffset(info.LineNumber, info.LinePosition) - 1;
                    string name = "<" + reader.Name + (ShowAttributesWhenFolded ? Attributes(reader) : "") + (reader.IsEmptyElement ? "/>" : ">");
                    if (reader.IsEmptyElement)
                        AddIfMultiline(document, foldings, start, info.LineNumber, EndOfTag(document, start), name);
                    else
                        open.Push((start, info.LineNumber, name));
                }
                else if (reader.NodeType == XmlNodeType.EndElement && open.Count > 0)
                {
                    var (start, line, name) = open.Pop();
                    int end = EndOfTag(document, document.GetOffset(info.LineNumber, info.LinePosition));
                    AddIfMultiline(document, foldings, start, line, end, name);
                }
                else if (reader.NodeType == XmlNodeType.Comment)
                {
                    int start = document.GetOffset(info.LineNumber, info.LinePosition) - 4;
                    int end = document.Text.IndexOf("-->", start + 4, StringComparison.Ordinal);
                    if (end >= 0)
                        AddIfMultiline(document, foldings, start, info.LineNumber, end + 3, "<!--" + reader.Value.Trim().Split('\n')[0] + "-->");
                }
            }
        }
        catch (XmlException ex)
        {
            firstErrorOffset = ex.LineNumber >= 1 && ex.LineNumber <= document.LineCount ? document.GetOffset(ex.LineNumber, ex.LinePosition) : 0;
        }
        // The list is in the order the foldings close, so inner elements come before their
        // parents. AvalonEdit returns this list sorted by start offset.
        return foldings;
    }

    private static string Attributes(XmlReader reader)
    {
        var sb = new StringBuilder();
        if (reader.MoveToFirstAttribute())
        {
            do
                sb.Append(' ').Append(reader.Name).Append("=\"").Append(reader.Value).Append('"');
            while (reader.MoveToNextAttribute());
            reader.MoveToElement();
        }
        return sb.ToString();
    }

    private static int EndOfTag(TextDocument document, int from)
    {
        int gt = document.Text.IndexOf('>', from);
        return gt < 0 ? document.TextLength : gt + 1;
    }

    private static void AddIfMultiline(TextDocument document, List<NewFolding> foldings, int start, int startLine, int end, string name)
    {
        if (document.GetLocation(end).Line > startLine)
            foldings.Add(new NewFolding(start, end) { Name = name });
    }
}
