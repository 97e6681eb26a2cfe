/*
 * Contract for reporting load progress: an ILoader exposes header, status, current item and image,
 * and index and total counters as read-only values, and inherits INotifyPropertyChanged so views
 * can bind to them, with Complete signalling the end. SubLoaders lets one loader hold child
 * loaders, forming a tree, while FiletableState, its handler delegate and ProductType describe
 * file table state and scanned products.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolneNia.Data.FileDb
{
    public enum FiletableState
    {
        Ready = 0,
        Loading = 1,
        Finished = 2,
    }

    public delegate void FiletableStatusChangedHandler(Sims4FileTable sender, FiletableStateEventArgs e);

    public interface ILoader : INotifyPropertyChanged
    {
        string Header { get; }
        string Status { get; }
        string CurrentImage { get; }
        string CurrentItem { get; }
        int CurrentIndex { get; }
        int TotalItems { get; }
        IList<ILoader> SubLoaders { get; }
        event EventHandler Complete;
    }

    public enum ProductType
    {
        BG = 0,
        EP = 1,
        SP = 2,
        DLC = 3,
        SDX = 4,
        /// <summary>
        /// Not a product that the file table scans.
        /// </summary>
        Undefined = -1,
    }
}
