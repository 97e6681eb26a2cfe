// Stand-in for Dirkster.HL's ThemedHighlightingManager (not served here): it hands out one
// highlighting definition per language and theme; the plain editor shows no colours.
using ICSharpCode.AvalonEdit.Highlighting;

namespace HL.Manager;

public class ThemedHighlightingManager : IHighlightingDefinitionReferenceResolver
{
    private readonly Dictionary<(string theme, string name), IHighlightingDefinition> definitions = new();

    public static ThemedHighlightingManager Instance { get; } = new();

    public string CurrentTheme { get; private set; } = "Light";

    public void SetCurrentTheme(string themeNameKey)
    {
        CurrentTheme = themeNameKey;
    }

    IHighlightingDefinition IHighlightingDefinitionReferenceResolver.GetDefinition(string name)
    {
        var key = (CurrentTheme, name);
        if (!definitions.TryGetValue(key, out var definition))
            definitions[key] = definition = new Definition(name, CurrentTheme);
        return definition;
    }

    private sealed record Definition(string Name, string Theme) : IHighlightingDefinition;
}
