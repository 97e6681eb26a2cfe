/*
 * Event data that carries an ILoader, fixed at construction for handlers.
 */
using System;

namespace SolneNia.Data.FileDb
{
    public class LoaderEventArgs : EventArgs
    {
        public LoaderEventArgs(ILoader loader)
        {
            Loader = loader;
        }

        public ILoader Loader { get; private set; }
    }
}
