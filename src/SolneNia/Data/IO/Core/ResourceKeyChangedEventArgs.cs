namespace SolneNia.Data.IO.Core;

/// <summary>
/// Tells which key a resource had and which it has now, after a part of its key changed.
/// </summary>
public class ResourceKeyChangedEventArgs : EventArgs
{
    public ResourceKeyChangedEventArgs(IResourceKey from, IResourceKey to)
    {
        From = from;
        To = to;
    }

    public IResourceKey From { get; }

    public IResourceKey To { get; }
}
