using System;

namespace SolneNia.Util
{
    /// <summary>
    /// Reports the changes under a folder to one callback until it is disposed.
    /// </summary>
    public interface IFileWatcher : IDisposable
    {
        void Watch(string path, Action<FileWatcherChange> fswOnChanged);
    }
}
