/*
 * Edits one catalog item whose swatches are resources in a local package. Swatches load lazily by
 * resource type, filtered by prototype id and ordered by sort field, then by instance. After any
 * later change to the collection, SortField is renumbered in list order from the lowest value.
 * Adding and removing go through overridable data hooks, delete the swatch's resources from the
 * package and notify registered addons. Name and description are read from the local string table
 * or, failing that, the global one, and are written under a key that every swatch shares.
 * PauseEvents suppresses notifications and selection refreshes during bulk edits.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using SolneNia.Annotations;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.Shared;
using SolneNia.ViewModels.Thumbnails;
using SolneNia.Core;

namespace SolneNia.ViewModels.Generic;

public abstract partial class CatalogSims4CustomContent : Sims4CustomContent, ICatalogSims4CustomContent, ISwatchCollection, ICreatorNameProvider
{
    /// <summary>
    /// A value of 0 makes InitSwatches keep every swatch of the resource type instead of filtering
    /// by prototype.
    /// </summary>
    private ulong prototype_id;
    /// <summary>
    /// Filled on the first read of SelectedSwatch with the first swatch.
    /// </summary>
    private Sims4SwatchContent selected_swatch;
    private StringTableManager localization;
    private bool pauseEvents;
    private PackIconManager packIconManager;
    /// <summary>
    /// Stays null until Swatches is first read.
    /// </summary>
    private ObservableCollection<Sims4SwatchContent> swatches;
    private CatalogThumbnailManager catalog_thumbnail_manager;

    private bool show_swatch_numbers;

    /// <summary>
    /// The resource class: its static "Type" field gives the type id to search for, and it is the
    /// target type when loading each resource.
    /// </summary>
    private readonly System.Type type;

    private ObservableCollection<ICatalogCustomContentAddon> addons;

    private ICommand toggle_swatch_numbers;
    private ICommand toggle_swatch_reordering;

    protected CatalogSims4CustomContent(IWindow window, [NotNull] IResourceProvider remoteSource,
        [NotNull] IDBPFPackage localPackage, ulong prototype_id, System.Type type) : base(window, remoteSource, localPackage)
    {
        this.type = type;

        this.prototype_id = prototype_id;

        // The remove command is enabled only while CanRemoveSwatch holds, that is, while there is
        // more than one swatch.
        this.RemoveSwatchCommand = new GenericUserCommand(() => this.CanRemoveSwatch, () => this.RemoveSwatch());
        this.AddSwatchCommand = new GenericUserCommand(() => this.AddSwatch());

        // The string table must exist before anything reads Name or Description, because both look
        // keys up in it first.
        this.Localization = new StringTableManager(localPackage);

        this.Batch = new BatchEditingViewModel(this);

        this.ShowSwatchNumbers = AppModel.Instance.Settings.ShowSwatchNumbers;

        this.SwatchReordering = AppModel.Instance.Settings.EnableDragAndDropSwatchReordering;

        this.PackIconManager = new PackIconManager(this);

        // Any property change on the pack icon manager refreshes the catalog thumbnail, if that
        // manager has already been created.
        this.PackIconManager.PropertyChanged += this.PackIconManager_PropertyChanged;

        this.Addons = new ObservableCollection<ICatalogCustomContentAddon>();

        this.Addons.CollectionChanged += this.Addons_CollectionChanged;
    }

    public ObservableCollection<ICatalogCustomContentAddon> Addons
    {
        get => this.addons;
        set
        {
            if (Equals(this.addons, value)) return;

            this.addons = value;
            this.IsChanged = true;
            this.OnPropertyChanged();
        }
    }

    /// <summary>
    /// Each addon added to the collection gets Init(this) before it can receive swatch callbacks.
    /// Removing an addon makes no call.
    /// </summary>
    private void Addons_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.NewItems != null)
        {
            foreach (var addon in e.NewItems.OfType<ICatalogCustomContentAddon>())
            {
                addon.Init(this);
            }
        }
    }

    public bool PauseEvents
    {
        get => this.pauseEvents;
        set
        {
            if (this.pauseEvents == value) return;

            this.pauseEvents = value;
            this.IsChanged = true;
            this.OnPropertyChanged();
        }
    }

    /// <summary>
    /// While paused, every notification from this object is dropped rather than queued. Setting
    /// PauseEvents to true therefore raises nothing, and setting it back to false raises its own
    /// notification.
    /// </summary>
    public override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        if (this.PauseEvents) return;

        base.OnPropertyChanged(propertyName);
    }

    private void PackIconManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        this.CatalogThumbnailManager?.Refresh();
    }

    public PackIconManager PackIconManager
    {
        get => this.packIconManager;
        set
        {
            if (Equals(this.packIconManager, value)) return;

            this.packIconManager = value;
            this.IsChanged = true;
            this.OnPropertyChanged();
        }
    }

    public virtual bool SupportsSwatching => true;

    public virtual bool IsStandalone
    {
        // All() over an empty sequence is true, so an item without an EA prototype and with no
        // swatches counts as standalone.
        get => !this.UsesEAPrototype && this.Swatches.Select(x => x.SwatchResource).All(x => (x.Key.Group & CloneEngine.GroupHighBit) != 0);
    }

    /// <summary>
    /// With an EA prototype, this property and IsOverride are complements: all swatches with the
    /// group high bit make an extra swatch pack, and one swatch without it makes an override. With
    /// no swatches, this property is true and IsOverride is false.
    /// </summary>
    public virtual bool IsExtraSwatchPack
    {
        get => this.UsesEAPrototype && this.Swatches.Select(x => x.SwatchResource).All(x => (x.Key.Group & CloneEngine.GroupHighBit) != 0);
    }

    public virtual bool IsOverride
    {
        get => this.UsesEAPrototype && this.Swatches.Select(x => x.SwatchResource).Any(x => (x.Key.Group & CloneEngine.GroupHighBit) == 0);
    }

    public BatchEditingViewModel Batch { get; }

    /// <summary>
    /// The step between consecutive SortField values that SortSwatches assigns. For example, with a
    /// step of 1, a lowest value of 3 and three swatches, the values become 3, 4 and 5.
    /// </summary>
    protected virtual int SwatchIndexDistance => 1;

    /// <summary>
    /// The Any() guard is needed because SortSwatches takes Min over the swatches, and Min throws
    /// on an empty sequence. Only additions change the selection here, to the first new item.
    /// Removals and resets leave it alone.
    /// </summary>
    protected virtual void OnSwatchesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (this.Swatches.Any())
        {
            this.SortSwatches();
        }

        if (e.NewItems?.Count > 0)
        {
            this.SelectedSwatch = (Sims4SwatchContent)e.NewItems[0];
        }
    }

    /// <summary>
    /// In the code shown, this ordering is used only for the initial load. SortSwatches reads the
    /// resource's SortField directly.
    /// </summary>
    public virtual int SortField(ISwatchResource swatch)
    {
        return swatch.SortField;
    }

    public ICommand AddSwatchCommand { get; }

    public ICommand RemoveSwatchCommand { get; }

    public ulong PrototypeId => this.prototype_id;

    protected virtual IEnumerable<Sims4SwatchContent> InitSwatches()
    {
        // The field is read by reflection. A class without a static "Type" field, or with a null
        // value, throws NullReferenceException here. A value that is not a uint throws
        // InvalidCastException.
        var type = (uint)this.type.GetField("Type")!.GetValue(null)!;

        // The query is deferred and runs when the Swatches getter fills its collection. For
        // example, sort fields 2, 1, 1 with instances 9, 5, 7 load in the order (1,5), (1,7),
        // (2,9).
        return this.LocalSource.FindAllByType(type)
            .Select(x => x.Data(this.type)).Cast<ISwatchResource>()
            .Where(x => this.prototype_id == 0 || x?.PrototypeId == this.prototype_id)
            .OrderBy(this.SortField)
            .ThenBy(x => x.Key.Instance)
            .Select(this.CreateSwatch);
    }

    public ObservableCollection<Sims4SwatchContent> Swatches
    {
        get
        {
            // The handler is attached only after the initial fill, so loading neither renumbers
            // nor changes the selection.
            if (this.swatches == null)
            {
                this.swatches = new ObservableCollection<Sims4SwatchContent>(this.InitSwatches());
                this.swatches.CollectionChanged += this.OnSwatchesCollectionChanged;
            }

            return this.swatches;
        }
        // Replacing the collection re-raises every property derived from it. The dotted string
        // names match the explicit ISwatchCollection members, so bindings made through the
        // interface also refresh.
        set
        {
            if (Equals(this.swatches, value)) return;

            this.swatches = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.IsStandalone));
            this.OnPropertyChanged(nameof(this.IsExtraSwatchPack));
            this.OnPropertyChanged(nameof(this.IsOverride));
            this.OnSelectedSwatchChanged();
            this.OnPropertyChanged(nameof(this.SelectedSwatch));
            this.OnPropertyChanged(nameof(this.CatalogThumbnailManager));
            this.OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SelectedSwatch");
            this.OnPropertyChanged(nameof(this.CanRemoveSwatch));
            this.OnPropertyChanged(nameof(this.ToggleSwatchNumbers));
            this.OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SwatchesChanged");
            this.OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.Swatches");
            this.OnPropertyChanged(nameof(this.Swatches));
        }
    }

    /// <summary>
    /// This works on the backing field, so Swatches must have been read before the call. It must be
    /// paired with EndBatchSwatching, which restores events and the handler.
    /// </summary>
    public virtual void BeginBatchSwatching()
    {
        this.PauseEvents = true;
        this.swatches.CollectionChanged -= this.OnSwatchesCollectionChanged;
    }

    public virtual void EndBatchSwatching()
    {
        this.PauseEvents = false;
        this.swatches.CollectionChanged += this.OnSwatchesCollectionChanged;

        // A Reset carries no NewItems, so this call only renumbers the swatches and keeps the
        // current selection.
        this.OnSwatchesCollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    /// <summary>
    /// Replaces the contents without per-item handling, then renumbers once. Like
    /// BeginBatchSwatching, it needs Swatches to have been read first. The finally block reattaches
    /// the handler even if enumerating s or sorting throws. An empty s makes Min in SortSwatches
    /// throw.
    /// </summary>
    public void SetSwatches(IEnumerable<Sims4SwatchContent> s)
    {
        this.swatches.CollectionChanged -= this.OnSwatchesCollectionChanged;

        try
        {
            this.swatches.Clear();
            foreach (var item in s)
            {
                this.swatches.Add(item);
            }

            this.SortSwatches();
        }
        finally
        {
            this.swatches.CollectionChanged += this.OnSwatchesCollectionChanged;
        }
    }

    public void RemoveSwatches(IEnumerable<Sims4SwatchContent> s)
    {
        foreach (var item in s)
        {
            // Each item is selected first because RemoveSwatchData works on SelectedSwatch, not on
            // a parameter.
            this.SelectedSwatch = item;

            this.RemoveSwatchData();
            this.swatches.Remove(item);
        }
    }

    public virtual Sims4SwatchContent SelectedSwatch
    {
        // When there are no swatches this returns null, and the next read tries again.
        get => this.selected_swatch ??= this.Swatches.FirstOrDefault();
        set
        {
            if (Equals(value, this.selected_swatch))
                return;

            // Overrides get the old and the new swatch before the field changes.
            this.OnSelectedSwatchChanging(this.selected_swatch, value);
            this.selected_swatch = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.CatalogThumbnailManager));
            this.OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SelectedSwatch");
            this.OnPropertyChanged();
            this.OnSelectedSwatchChanged();
        }
    }

    public virtual void OnSelectedSwatchChanging(Sims4SwatchContent selected_swatch, Sims4SwatchContent value)
    {
    }

    /// <summary>
    /// Does nothing while paused or when no swatch is selected. Reading CatalogThumbnailManager
    /// here creates the manager if it does not exist yet.
    /// </summary>
    public virtual void OnSelectedSwatchChanged()
    {
        if (this.PauseEvents) return;

        if (this.selected_swatch != null)
        {
            this.UpdatePreview();

            this.SelectedSwatch?.OnRefocus();

            this.CatalogThumbnailManager.SwatchResource = this.selected_swatch.SwatchResource;
        }
    }

    public virtual void UpdatePreview()
    {
    }

    public virtual Sims4SwatchContent CreateSwatch(ISwatchResource resource)
    {
        return new Sims4SwatchContent(this.RemoteSource, this.LocalPackage, this, resource);
    }

    public CatalogThumbnailManager CatalogThumbnailManager
    {
        get
        {
            if (this.catalog_thumbnail_manager == null)
            {
                // The manager picks up the current selection through the field, so creating it
                // does not trigger the lazy first-swatch selection.
                this.catalog_thumbnail_manager = this.CreateThumbnailManager();

                if (this.selected_swatch != null)
                {
                    this.catalog_thumbnail_manager.SwatchResource = this.selected_swatch.SwatchResource;
                }
            }

            return this.catalog_thumbnail_manager;
        }
    }

    public abstract bool UsesEAPrototype { get; }

    public abstract CatalogThumbnailManager CreateThumbnailManager();

    public virtual void AddSwatch()
    {
        var resource = this.CreateSwatchData();

        var content = this.CreateSwatch(resource);
        // When not paused, adding already selects the new swatch through the collection handler,
        // which makes the next line a no-op. When paused, the next line makes the selection.
        this.Swatches.Add(content);
        this.SelectedSwatch = content;

        this.OnSwatchAdded(content);

        this.OnPropertyChanged(nameof(this.CanRemoveSwatch));
    }

    public virtual void OnSwatchAdded(Sims4SwatchContent content)
    {
        foreach (var addon in this.Addons)
        {
            if (addon.ShouldHandle(content))
            {
                addon.OnSwatchAdded(content);
            }
        }
    }

    public virtual void OnSwatchRemoved(Sims4SwatchContent content)
    {
        foreach (var addon in this.Addons)
        {
            if (addon.ShouldHandle(content))
            {
                addon.OnSwatchRemoved(content);
            }
        }
    }

    protected abstract ISwatchResource CreateSwatchData();

    /// <summary>
    /// Reselection example: with A, B and C, removing B (index 1) selects C. Removing C (index 2)
    /// selects B, the last one. Removing A (index 0) also falls to the last swatch, C, because the
    /// index &gt; 0 test fails.
    /// </summary>
    public virtual void RemoveSwatch()
    {
        var content = this.SelectedSwatch;
        var index = this.Swatches.IndexOf(content);

        // Data goes first because RemoveSwatchData reads SelectedSwatch, which must still be the
        // swatch being removed.
        this.RemoveSwatchData();
        this.Swatches.Remove(content);

        this.OnSwatchRemoved(content);

        if (index > 0 && index < this.Swatches.Count)
        {
            this.SelectedSwatch = this.Swatches.ElementAtOrDefault(index);
        }
        else
        {
            this.SelectedSwatch = this.Swatches.LastOrDefault();
        }

        this.OnPropertyChanged(nameof(this.CanRemoveSwatch));
    }

    protected virtual void RemoveSwatchData()
    {
        // Removes three sets of resources: the variant thumbnail images in group 0, every package
        // resource sharing the swatch's instance and, for material-list swatches, the chosen
        // textures and each material definition. Each lookup is copied with ToArray before removal
        // so the package is not changed while it is being enumerated.
        var resource = this.SelectedSwatch.SwatchResource;

        if (resource.VariantThumbnailInstance > 0)
        {
            var related = this.LocalSource
                .FindAll(DSTImageResource.Type, 0x0, resource.VariantThumbnailInstance)
                .ToArray();

            foreach (var item in related)
            {
                this.LocalPackage.Remove(item);
            }
        }

        {
            var related = this.LocalPackage.FindAllByInstance(resource.Key.Instance)
                                           .ToArray();

            foreach (var item in related)
            {
                this.LocalPackage.Remove(item);
            }
        }

        if (resource is IMaterialListResource c)
        {
            // Copied once so that the generator is not re-run for each shader item.
            var flds = this.SwatchTextureFields.ToArray();

            foreach (var item in c.Materials)
            {
                var key = item.Key;

                var mat = this.LocalSource.Find(key).Data<MaterialDefinition>();

                // Only textures in fields named by SwatchTextureFields are deleted. Other textures
                // the material references stay in the package.
                foreach (var shader_data in mat.Material.Items.Where(x => flds.Contains(x.Field)))
                {
                    this.LocalPackage.Remove(shader_data.Texture);
                }

                this.LocalPackage.Remove(mat);
            }
        }
    }

    protected virtual IEnumerable<ShaderField> SwatchTextureFields
    {
        // By default only the diffuse map counts as a swatch texture. Subclasses can yield more
        // fields.
        get { yield return ShaderField.DiffuseMap; }
    }


    /// <summary>
    /// Keeps at least one swatch, because removing always leaves something to select.
    /// </summary>
    public bool CanRemoveSwatch => this.Swatches.Count > 1;


    public virtual bool HasPrice => false;

    /// <summary>
    /// Content without a price (HasPrice false) reads 0 and ignores a price set on it.
    /// </summary>
    public virtual int Price { get => 0; set { } }

    /// <summary>
    /// Reads through CatalogDescKey, so a key found in the local table wins over the global table.
    /// </summary>
    public string Description
    {
        get => this.LocalizeExternalString(this.CatalogDescKey);
        set
        {
            if (string.Equals(this.Description, value, StringComparison.Ordinal))
                return;

            // If the selected resource has no name and description, nothing is written, but
            // IsChanged is still set.
            if (this.SelectedSwatch.SwatchResource is ICatalogNameDescription instance)
            {
                // A new key is made when the key is 0, or when the item has its own prototype and
                // the key is missing locally. With an EA prototype, a nonzero key is kept and the
                // text is added locally under it. The loop casts every swatch, so each one must
                // implement ICatalogNameDescription.
                if (instance.DescKey == 0 || (!this.UsesEAPrototype && !this.Localization.ContainsString(instance.DescKey)))
                {
                    var generatedKey = this.Localization.CreateKey();
                    foreach (var s in this.Swatches)
                    {
                        instance = (ICatalogNameDescription)s.SwatchResource;
                        instance.DescKey = generatedKey;
                    }
                }

                var table = this.Localization;
                var key = this.CatalogDescKey;

                table.SetString(key, value);

                this.OnPropertyChanged();
            }

            this.IsChanged = true;
        }
    }

    public abstract uint CatalogNameKey { get; }

    public abstract uint CatalogDescKey { get; }

    /// <summary>
    /// Falls back to the global string table when the local table lacks the key.
    /// </summary>
    protected virtual string LocalizeExternalString(uint key)
    {
        if (this.Localization.ContainsString(key))
        {
            return this.Localization.LocalizeString(key);
        }

        return AppModel.Instance.GlobalStringTable.GetValue(key);
    }

    public StringTableManager Localization
    {
        get => this.localization;
        private set
        {
            if (Equals(this.localization, value))
                return;

            this.localization = value;
            this.IsChanged = true;
            // Description and Name both read through this table, so they are re-raised with it.
            this.OnPropertyChanged(nameof(this.Description));
            this.OnPropertyChanged(nameof(this.Name));
            this.OnPropertyChanged(nameof(this.Localization));
        }
    }

    public virtual string Name
    {
        get => this.LocalizeExternalString(this.CatalogNameKey);
        set
        {
            // Unlike Description, a resource without name and description returns here without
            // setting IsChanged.
            if (string.Equals(this.Name, value, StringComparison.Ordinal) || !(this.SelectedSwatch.SwatchResource is ICatalogNameDescription instance))
                return;

            // As for the description: without a usable local key, all swatches share one new key.
            if (instance.NameKey == 0 || (!this.UsesEAPrototype && !this.Localization.ContainsString(instance.NameKey)))
            {
                var generatedKey = this.Localization.CreateKey();
                foreach (var s in this.Swatches)
                    ((ICatalogNameDescription)s.SwatchResource).NameKey = generatedKey;
            }

            this.Localization.SetString(this.CatalogNameKey, value);
            this.IsChanged = true;
            this.OnPropertyChanged();
        }
    }

    public override string ToString()
    {
        // After disposal, Name would read through released state, so the type name is returned
        // instead.
        if (this.disposed)
            return GetType().Name;

        return this.Name;
    }

    public override void Dispose()
    {
        base.Dispose();

        if (this.swatches != null)
        {
            // The handler is detached before Clear so that clearing does not renumber or reselect
            // disposed swatches. ToArray takes a snapshot before each item is disposed.
            this.swatches.CollectionChanged -= this.OnSwatchesCollectionChanged;

            foreach (var item in this.swatches.ToArray())
            {
                item.Dispose();
            }

            this.swatches.Clear();
        }

        this.selected_swatch = null;

        if (this.catalog_thumbnail_manager != null)
        {
            this.catalog_thumbnail_manager.Dispose();
            this.catalog_thumbnail_manager = null;
        }

        if (this.PackIconManager != null)
        {
            this.PackIconManager.PropertyChanged -= this.PackIconManager_PropertyChanged;
            this.PackIconManager.Dispose();
            // Assigning null goes through the setter, so a PackIconManager notification is still
            // raised after disposal.
            this.PackIconManager = null;
        }
    }

    public bool ShowSwatchNumbers
    {
        get => this.show_swatch_numbers;
        set
        {
            if (this.show_swatch_numbers == value)
                return;

            this.show_swatch_numbers = value;
            this.IsChanged = true;
            this.OnPropertyChanged(nameof(this.ToggleSwatchNumbers));
            this.OnPropertyChanged(nameof(this.ShowSwatchNumbers));
        }
    }

    public ICommand ToggleSwatchNumbers
    {
        get
        {
            if (this.toggle_swatch_numbers == null)
            {
                this.toggle_swatch_numbers = new GenericUserCommand(() =>
                {
                    // After the flag flips, every swatch refreshes its index so its label shows or
                    // hides the number. The setting is saved afterwards, and a failed save is only
                    // logged, so the new on-screen state stays.
                    this.ShowSwatchNumbers = !this.ShowSwatchNumbers;

                    foreach (var item in this.Swatches)
                    {
                        item.RefreshIndex();
                    }

                    try
                    {
                        AppModel.Instance.Settings.ShowSwatchNumbers = this.ShowSwatchNumbers;
                        AppModel.Instance.Settings.Save();
                    }
                    catch (Exception e)
                    {
                        BRADATOLog.Instance.Log(e);
                    }
                });
            }

            return this.toggle_swatch_numbers;
        }
    }

    public string ToggleSwatchReorderingText =>
        $"{(this.SwatchReordering ? "Disable" : "Enable")} Drag and Drop Swatch Reordering";

    public ICommand ToggleSwatchReordering
    {
        get
        {
            if (this.toggle_swatch_reordering == null)
            {
                this.toggle_swatch_reordering = new GenericUserCommand(() =>
                {
                    // As with swatch numbers, a failed save is logged and the toggle still takes
                    // effect. The menu text is re-raised last so it matches the new state.
                    this.SwatchReordering = !this.SwatchReordering;

                    try
                    {
                        AppModel.Instance.Settings.EnableDragAndDropSwatchReordering = this.SwatchReordering;
                        AppModel.Instance.Settings.Save();
                    }
                    catch (Exception e)
                    {
                        BRADATOLog.Instance.Log(e);
                    }

                    this.OnPropertyChanged(nameof(this.ToggleSwatchReorderingText));
                });
            }

            return this.toggle_swatch_reordering;
        }
    }

    /// <summary>
    /// Read from settings on every access, so a name entered later is picked up without a refresh.
    /// </summary>
    public string CreatorName => AppModel.Instance.Settings.CreatorName;

    /// <summary>
    /// Alerts the user, as the main window does, when no creator name is stored.
    /// </summary>
    public bool CheckCreatorName()
    {
        if (!string.IsNullOrEmpty(this.CreatorName))
            return true;
        this.Window.Alert(SolneNia.Resources.Strings.main_prompt_creator_name);
        return false;
    }

    ISwatchEditor ISwatchCollection.SelectedSwatch
    {
        get => this.SelectedSwatch;
        set
        {
            if (Equals(this.SelectedSwatch, value))
                return;

            // The cast means a swatch editor that is not a Sims4SwatchContent throws
            // InvalidCastException.
            this.SelectedSwatch = (Sims4SwatchContent)value;
            this.IsChanged = true;
            this.OnPropertyChanged("SolneNia.ViewModels.Generic.ISwatchCollection.SelectedSwatch");
        }
    }

    INotifyCollectionChanged ISwatchCollection.SwatchesChanged => this.Swatches;

    IList ISwatchCollection.Swatches => this.Swatches;

    /// <summary>
    /// Keeps the current list order and only rewrites SortField from the lowest existing value,
    /// stepping by SwatchIndexDistance. For example, fields 5, 2, 7 in list order become 2, 3, 4. A
    /// minimum of 0xFFFF restarts numbering at 0. Because of the ushort cast, values past 65535
    /// wrap: a minimum of 65534 with three swatches gives 65534, 65535, 0.
    /// </summary>
    private void SortSwatches()
    {
        var minIndex = this.Swatches.Min(x => x.SwatchResource.SortField);

        if (minIndex == 0x0000FFFF)
        {
            minIndex = 0;
        }

        foreach (var item in this.Swatches)
        {
            item.RefreshIndex();
            item.SwatchResource.SortField = (ushort)minIndex;
            minIndex += this.SwatchIndexDistance;
        }
    }
}
