/*
 * Wraps a namespace string, empty by default, and returns that string as its text form.
 */
namespace SolneNia.Shared;

public class ExplicitNamespace
{
    public ExplicitNamespace() : this(string.Empty) { }

    public ExplicitNamespace(string s) => Namespace = s;

    public string Namespace { get; set; }

    public override string ToString() => Namespace.ToString();
}
