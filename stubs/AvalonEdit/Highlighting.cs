// Stand-in for AvalonEdit's highlighting definitions (not served here): a definition is known by
// its name; the plain editor does not colour text by it.
namespace ICSharpCode.AvalonEdit.Highlighting;

public interface IHighlightingDefinition
{
    string Name { get; }
}

public interface IHighlightingDefinitionReferenceResolver
{
    IHighlightingDefinition GetDefinition(string name);
}
