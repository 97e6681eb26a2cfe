// Stand-in for AvalonEdit's indentation (not served here): the strategy is kept by the text
// area; the plain editor does not indent new lines by it.
namespace ICSharpCode.AvalonEdit.Indentation;

public interface IIndentationStrategy
{
}

public class DefaultIndentationStrategy : IIndentationStrategy
{
}
