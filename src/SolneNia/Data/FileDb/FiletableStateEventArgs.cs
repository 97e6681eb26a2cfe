/*
 * Event data that carries a FiletableState; the parameterless constructor leaves it at its
 * default, and only this class can set it.
 */
using System;
using SolneNia.Data.FileDb;

namespace SolneNia.Data.FileDb
{
    public class FiletableStateEventArgs : EventArgs
    {
        public FiletableStateEventArgs()
        {
        }

        public FiletableStateEventArgs(FiletableState filetableState)
        {
            FiletableState = filetableState;
        }

        public FiletableState FiletableState { get; private set; }
    }
}
