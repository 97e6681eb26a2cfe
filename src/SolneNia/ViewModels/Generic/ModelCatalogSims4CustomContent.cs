/*
 * Holds a list of Sims4Lod items for a catalog entry; the list starts empty, and replacing it with
 * a different collection marks the entry changed and raises a property-changed notification.
 */
using System.Collections.ObjectModel;
using SolneNia.Data;
using SolneNia.Data.IO.Package;

namespace SolneNia.ViewModels.Generic;

public abstract class ModelCatalogSims4CustomContent : CatalogSims4CustomContent
{
    private ObservableCollection<Sims4Lod> lods;

    protected ModelCatalogSims4CustomContent(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage,
        ulong prototype_id, System.Type type) : base(window, remoteSource, localPackage, prototype_id, type)
    {
        this.Lods = new ObservableCollection<Sims4Lod>();
    }

    public ObservableCollection<Sims4Lod> Lods
    {
        get => this.lods;
        set
        {
            // Only swapping in another collection object counts as a change; adding or removing
            // items inside the current list does not pass through this setter.
            if (Equals(this.lods, value))
                return;

            this.lods = value;
            this.IsChanged = true;
            this.OnPropertyChanged();
        }
    }
}
