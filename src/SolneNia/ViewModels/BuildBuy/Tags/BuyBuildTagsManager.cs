/*
 * Holds the build/buy tag categories for one catalog type and package, and tracks the selected
 * swatch. Each category's TagChanged event is relayed through one manager-level event.
 * Subscriptions follow the collection: added categories get the relay handler and removed ones
 * lose it. Changing the swatch resets each category's expansion and tells the view to re-read
 * AvailableCategories. Dispose disposes and removes every category, then detaches and drops the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SolneNia.ViewModels.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Core;
using SolneNia.Resources;
#nullable enable
namespace SolneNia.ViewModels.BuildBuy.Tags;

public class BuyBuildTagsManager : ViewModelBase, IDisposable
{
	public BuyBuildTagsManager(IWindow window, uint typeId, IDBPFPackage? localPackage, Type type)
    {
        this.window = window;
        TypeId = typeId;
        this.type = type;
        LocalPackage = localPackage;
        categories = new ObservableCollection<BuildBuyCategory>();
        // The handler is attached while the collection is still empty, so every category added
        // later is wired to the relay.
        categories.CollectionChanged += CategoriesOnCollectionChanged;
    }

    private void CategoriesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
    {
        // Either list can be null depending on the kind of change, hence both checks. A replace
        // fills both lists.
        if (notifyCollectionChangedEventArgs.NewItems != null)
        {
            foreach (var newObj in notifyCollectionChangedEventArgs.NewItems.OfType<BuildBuyCategory>())
                newObj.TagChanged += OnTagChanged;
        }

        if (notifyCollectionChangedEventArgs.OldItems != null)
        {
            foreach (var oldObj in notifyCollectionChangedEventArgs.OldItems.OfType<BuildBuyCategory>())
                oldObj.TagChanged -= OnTagChanged;
        }
    }

    public event EventHandler<UpdateCatalogEventArgs>? TagChanged;
    /// <summary>
    /// The original sender, the category, is passed through, not the manager.
    /// </summary>
    protected virtual void OnTagChanged(object? sender, UpdateCatalogEventArgs e){
        TagChanged?.Invoke(sender, e);
    }

    public IList<BuildBuyCategory>? Categories
    {
        get { return categories; }
    }

    public Type Type
    {
        get { return type; }
    }

    public IEnumerable<BuildBuyCategory> AvailableCategories
    {
        // Math.Min(1, count) collapses each category's checked-tag count to 0 or 1, so categories
        // with any checked tag come first. OrderByDescending is stable, so each group keeps its
        // original order. Example: counts A=0, B=3, C=1 give keys 0, 1, 1 and the order B, C, A.
        get { return categories!.OrderByDescending(y => Math.Min(1, y.Tags.Count(x => x.IsChecked))); }
    }

    public uint TypeId { get; }

    public IDBPFPackage? LocalPackage
    {
        get { return localPackage; }
        set
        {
            if (Equals(localPackage, value)) return;
            localPackage = value;
            IsChanged = true;
            OnPropertyChanged(nameof(LocalPackage));
        }
    }

    public IBuyBuildCatalogResource? SelectedSwatch
    {
        get { return selectedSwatch; }
        set
        {
            if (Equals(selectedSwatch, value)) return;
            selectedSwatch = value;
            IsChanged = true;
            // Each category returns to its default expansion whenever another swatch is selected.
            foreach (var c in categories!)
            {
                c.DefaultExpanded();
            }
            OnPropertyChanged(nameof(SelectedSwatch));
            OnPropertyChanged("AvailableCategories");
        }
    }

    public IWindow? Window
    {
        get { return window; }
        set
        {
            if (Equals(window, value)) return;
            window = value!;
            IsChanged = true;
            OnPropertyChanged(nameof(Window));
        }
    }

    public virtual void Dispose()
    {
        if (window != null) window = null!;
        // This goes through the setter, so it raises PropertyChanged and sets IsChanged.
        LocalPackage = null;
        selectedSwatch = null;

        if (categories != null)
        {
            // The loop iterates a snapshot because categories are removed inside it. Each removal
            // fires CollectionChanged, which unhooks that category's relay handler.
            foreach (var c in categories.ToArray())
            {
                c.Dispose();
                categories.Remove(c);
            }

            categories.CollectionChanged -= CategoriesOnCollectionChanged;
            categories = null!;
        }
    }

    private ObservableCollection<BuildBuyCategory>? categories;
    private IBuyBuildCatalogResource? selectedSwatch;
    private Type type;
    private IWindow window;
    private IDBPFPackage? localPackage;
}

/// <summary>
/// Carries the swatch affected by a tag change. It may be null.
/// </summary>
public class UpdateCatalogEventArgs : EventArgs
{
	public UpdateCatalogEventArgs(IBuyBuildCatalogResource? swatchResource)
	{
		SwatchResource = swatchResource;
	}

	public IBuyBuildCatalogResource? SwatchResource { get; set; }
}
