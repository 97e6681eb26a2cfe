/*
 * Lists game resources for a warehouse browser, drawn from the game file table and from loaded
 * worlds. The user chooses a pack, a set of resource types, and optionally a group, an instance or
 * search terms. Resources turns these choices into a SQL query. Filtered narrows that list by
 * search text, and ThumbnailResources keeps only image previews. Setters for the query inputs
 * announce the derived lists so that bound views re-read them, and each read of Resources releases
 * the previous items before building new ones. Commands add the selected resources to the current
 * project, export them, and select all or none of the types. Instance and InstanceName are kept in
 * step through a 64-bit FNV hash.
 */
using System.Windows.Input;
using SolneNia.Converters;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.World.Architecture;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia.ViewModels.Warehouse;

public class CruiserViewModel : ViewModelBase, IWarehouseResourceList, IDisposable, IHasWindow
{
    GamePackChoiceViewModel[] gamePacks;
    public GamePackChoiceViewModel[] GamePacks
    {
        get
        {
            return gamePacks;
        }
    }

    /// <summary>
    /// The pack choice decides which game rows the query in Resources keeps and which world
    /// packages its resources may come from.
    /// </summary>
    private GamePackChoiceViewModel selectedGamePack;
    public GamePackChoiceViewModel SelectedGamePack
    {
        get { return selectedGamePack; }
        set
        {
            if (Equals(selectedGamePack, value)) return;
            selectedGamePack = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Resources));
            OnPropertyChanged(nameof(Filtered));
            OnPropertyChanged(nameof(ThumbnailResources));
            OnPropertyChanged(nameof(SelectedGamePack));
            // Update announces Filtered and ThumbnailResources a second time; a bound list that
            // reacts re-reads Resources and so runs the query again.
            Update();
        }
    }


    private IResourcePorter resourcePorter;
    public IResourcePorter ResourcePorter
    {
        get
        {
            return resourcePorter;
        }
        set
        {
            if (Equals(resourcePorter, value))
            {
                return;
            }
            resourcePorter = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ResourcePorter));
        }
    }

    /// <summary>
    /// Resources combines this with the instance through FNV.Hash64 to get a second instance id,
    /// which the query also accepts.
    /// </summary>
    private string instance_suffix;
    private WarehouseResourceViewModelBase selected_resource;
    private IEnumerable<WarehouseResourceViewModelBase> selected_resources;
    /// <summary>
    /// Update raises change notices only. Views that read Filtered or ThumbnailResources go through
    /// Resources, which releases the old items and queries again.
    /// </summary>
    public void Update() { OnPropertyChanged(nameof(Filtered)); OnPropertyChanged(nameof(ThumbnailResources)); }
    public string InstanceSuffix
    {
        get
        {
            return instance_suffix;
        }
        set
        {
            if (string.Equals(instance_suffix, value, StringComparison.Ordinal))
            {
                return;
            }
            instance_suffix = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Resources));
            OnPropertyChanged(nameof(Filtered));
            OnPropertyChanged(nameof(ThumbnailResources));
            OnPropertyChanged(nameof(InstanceSuffix));
            OnPropertyChanged(nameof(Instance));
            Update();
        }
    }
    private ulong? instance;
    public ulong? Instance
    {
        get
        {
            return instance;
        }
        set
        {
            if (Nullable.Equals(instance, value))
            {
                return;
            }
            instance = value;
            IsChanged = true;
            // Only Filtered and ThumbnailResources are announced here. Both read Resources, so a
            // new instance still reaches the query.
            OnPropertyChanged(nameof(Instance));
            Update();

            // A name whose hash no longer equals the typed instance is cleared. Clearing it does
            // not loop back, because the InstanceName setter skips the hash step for a blank
            // value.
            if (value != null && !string.IsNullOrWhiteSpace(InstanceName) && FNV.Hash64(InstanceName) != value.Value) InstanceName = string.Empty;
        }
    }
    /// <summary>
    /// When set, the group is passed as a query parameter and to the world search, so only
    /// resources in that group are listed.
    /// </summary>
    private uint? group;
    public uint? Group
    {
        get
        {
            return group;
        }
        set
        {
            if (Nullable.Equals(group, value))
            {
                return;
            }
            group = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Resources));
            OnPropertyChanged(nameof(Filtered));
            OnPropertyChanged(nameof(ThumbnailResources));
            OnPropertyChanged(nameof(Group));
            Update();
        }
    }
    IResourceProvider game;
    /// <summary>
    /// The window is passed to the export calls, and it loads a project when the add command runs
    /// with none open.
    /// </summary>
    IWindow window;
    public WarehouseResourceViewModelBase SelectedResource
    {
        get
        {
            return selected_resource;
        }
        set
        {
            if (Equals(selected_resource, value))
            {
                return;
            }
            selected_resource = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedResource));
        }
    }
    public IEnumerable<WarehouseResourceViewModelBase> SelectedResources
    {
        get
        {
            return selected_resources;
        }
        set
        {
            if (Equals(SelectedResources, value))
            {
                return;
            }
            selected_resources = value;
            OnPropertyChanged(nameof(SelectedResources));
            IsChanged = true;
        }
    }
    /// <summary>
    /// The last option has a null Type and is added in the constructor. When that option is
    /// selected, Resources excludes the unselected types instead of including the selected ones.
    /// </summary>
    private List<CruiserTypeOption> types;
    public List<CruiserTypeOption> Types
    {
        get
        {
            return types;
        }
        set
        {
            if (Equals(types, value))
            {
                return;
            }
            types = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredTypes));
            OnPropertyChanged(nameof(Resources));
            OnPropertyChanged(nameof(Filtered));
            OnPropertyChanged(nameof(ThumbnailResources));
            OnPropertyChanged(nameof(Types));
        }
    }
    private string filterText;
    public string FilterText
    {
        get
        {
            return filterText;
        }
        set
        {
            if (string.Equals(filterText, value, StringComparison.Ordinal))
            {
                return;
            }
            // The filter text narrows only the type options shown through FilteredTypes; it does
            // not change which resources are queried.
            filterText = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredTypes));
            OnPropertyChanged(nameof(FilterText));
        }
    }
    public IEnumerable<CruiserTypeOption> FilteredTypes
    {
        get
        {
            // A blank filter lists every option. Otherwise an option is listed when its Name
            // contains the text, ignoring case.
            return Types.Where(x => string.IsNullOrWhiteSpace(FilterText) || x.Name.Contains(FilterText, StringComparison.OrdinalIgnoreCase));
        }
    }
    /// <summary>
    /// One shared empty sequence is returned whenever no type option is selected.
    /// </summary>
    static IEnumerable<WarehouseResourceViewModelBase> Empty = Enumerable.Empty<WarehouseResourceViewModelBase>();
    /// <summary>
    /// These are the items from the last Resources read. They are kept so that ReleaseResources can
    /// release them before the next query and on Dispose.
    /// </summary>
    IEnumerable<WarehouseFiletableResourceViewModel> resources;
    /// <summary>
    /// Calls Release on every item from the last query. Nothing happens before the first query.
    /// </summary>
    private void ReleaseResources()
    {
        if (resources != null)
        {
            foreach (var res in resources)
            {
                res.Release();
            }
        }
    }

    string _filter;
    public string Filter
    {
        get { return _filter; }
        set
        {
            // There is no equality check and no Update call. The lists are re-read only when
            // FilterCommand or ClearFilterCommand calls Update.
            _filter = value;
            OnPropertyChanged(nameof(Filter));
        }
    }
    /// <summary>
    /// Only image previews are listed, smallest file first. Each read re-reads Filtered and
    /// so runs the query again.
    /// </summary>
    public IEnumerable<WarehouseResourceViewModelBase> ThumbnailResources => Filtered.Where(x => x.IsImagePreview).OrderBy(x => x.Filesize);

    /// <summary>
    /// Example: the filter "0x12345678 chair" keeps a resource whose type or group is 0x12345678,
    /// or whose FilterString contains "chair". Two spaces in a row give an empty term, and an empty
    /// term that reaches the text match is contained in every FilterString.
    /// </summary>
    public IEnumerable<WarehouseResourceViewModelBase> Filtered
    {
        get
        {
            // Search terms are split on single spaces, and a resource matches when any term
            // matches. A term of 16 hex digits, after a leading "0x", is
            // compared with the instance. A term with 8 such digits is compared with the type or
            // the group. Any other term is a case-insensitive substring of FilterString. A number
            // that converts to zero falls back to the text match.
            if (!string.IsNullOrEmpty(Filter))
                return Resources.Where(x => Filter.Split(' ').Select(term => new
                {
                    term,
                    long1 = StudioNumberConverter.DigitCount(term) == 16 ? (ulong)StudioNumberConverter.ConvertBack(term, typeof(ulong)) : 0ul
                })
                        .Select(a => new { a, long2 = StudioNumberConverter.DigitCount(a.term) == 8 ? (uint)StudioNumberConverter.ConvertBack(a.term, typeof(uint)) : 0u })
                        .Where(a => (a.a.long1 != 0 && x.Key.Instance == a.a.long1) ||
                                    (a.a.long1 == 0 && a.long2 != 0 && (x.Key.Type == a.long2 || x.Key.Group == a.long2)) ||
                                    (a.a.long1 == 0 && a.long2 == 0 && x.FilterString.ToLower().Contains(a.a.term.ToLower()))).Select(a => a.a.term)
                        .Any()
                );

            return Resources;
        }
    }
    public IEnumerable<WarehouseResourceViewModelBase> Resources
    {
        get
        {
            // Every read of this property, including reads through Filtered and
            // ThumbnailResources, releases the previous items and runs the query anew.
            ReleaseResources();
            // When no option is selected, not even the null-type one, nothing is queried.
            if (!Types.Any(x => x.Selected))
            {
                return Empty;
            }
            // The connection is disposed when the getter returns. For that reason the results are
            // read into a list before then.
            using var conn = AppModel.Instance.GameFileTable.CreateConnection();
            var sql = """
                    SELECT 
                    r.Id AS ResourceId,
                    p.Id AS PackageId,
                    g.Id AS GameId,
                    r.TypeId,
                    r.GroupId,
                    r.InstanceId 

                    FROM Resource AS r
                    INNER JOIN Package AS p ON p.Id = r.PackageId
                    INNER JOIN Game AS g ON g.Id = p.GameId 
                    """;
            // The where list holds conditions that are joined with "and". The values list holds an
            // argument for each "?" placeholder, in the order the placeholders are added.
            var where = new List<string>();
            var values = new List<object>();
            // This is the Game row for the chosen pack, used to limit world resources by path. It
            // stays null for the all-packs choice, so worlds are then not limited.
            Game g = null;
            if (SelectedGamePack.Value != PackID.ALL)
            {
                // When the pack value's name contains an underscore, its game is found by the text
                // before the first underscore in the path; for example, X_Y gives the code X.
                var packSplit = SelectedGamePack.Value.ToString().Split('_');
                if (packSplit.Length > 1)
                {
                    where.Add($"instr(g.Path,?)");
                    var packCode = packSplit[0];
                    values.Add(packCode);
                    g = conn.Find<Game>(x => x.Path.Contains(packCode));

                }
                else
                {
                    where.Add("g.ProductType = 0");
                    // A value without an underscore is treated as the base game: product type 0 in
                    // the SQL, and ProductType.BG for the Game row.
                    g = conn.Find<Game>(x => x.ProductType == ProductType.BG);
                }
            }

            var selectedTypes = Types.Where(x => x.Type != null);
            // Invert mode is on when the null-type option is selected.
            var invert = Types.FirstOrDefault(x => x.Type == null && x.Selected) != null;
            // World resources are filtered by this list further down, whether or not invert mode
            // is on.
            var selected_types = selectedTypes
                .Where(x => x.Selected)
                .Select(x => x.Type.TypeId)
                .ToList();
            // With every option selected, invert mode excludes an empty list, so the query keeps
            // every type, including types that have no option. Without invert, only the ids of the
            // selected options are listed.
            if (invert)
            {
                var invertTypes = selectedTypes.Where(x => !x.Selected)
                .Select(x => x.Type.TypeId)
                .ToList();
                where.Add($" r.TypeId not in ({string.Join(",", invertTypes)}) ");
            }
            else
                where.Add($" r.TypeId in ({string.Join(",", selected_types)}) ");
            if (group.HasValue)
            {
                where.Add($" r.GroupId = ? ");
                values.Add(group);
            }
            // A row matches either the plain instance or its hash with the suffix.
            if (instance.HasValue)
            {
                where.Add($" (r.InstanceId = ? or r.InstanceId = ?) ");
                var suffixed_instance = FNV.Hash64(instance ?? 0ul, instance_suffix);
                // The values are cast to long because SQLite integers are signed 64-bit. For
                // example, an instance at or above 2^63 is bound as a negative number.
                values.Add((long)instance.Value);
                values.Add((long)suffixed_instance);
            }

            if (where.Any())
            {
                sql += $" where {string.Join(" and ", where)}";
            }
            // The index rows are combined with matching resources from loaded worlds, limited to
            // the chosen pack's path or delta path when one was found. Union removes duplicates by
            // the view model's equality. The result is read into a list here, so later
            // enumerations reuse the same items.
            resources = conn.Query<FiletableResourceProvider.ResourceQueryResult>(sql, values.ToArray())
                .Select(x => new FiletableResourceProvider.FiletableResourceHandle((FiletableResourceProvider)AppModel.Instance.GameFiles, x))
                .Select(x => new WarehouseFiletableResourceViewModel(this, x))
                .Union(BRADATO.WorldQuery.Worlds.Where(x => g == null || x.Package.Filename.Contains(g.Path) || x.Package.Filename.Contains(g.DeltaPath)).SelectMany(x => x.FindAll(instance: instance, group: group).Where(c => selected_types.Contains(c.Type))).Select(x => new WarehouseFiletableResourceViewModel(this, x)))
                .ToList();


            return resources;
        }
    }

    private ICommand clearFilterCommand;
    public ICommand ClearFilterCommand
    {
        get
        {
            return clearFilterCommand;
        }
        set
        {
            if (Equals(clearFilterCommand, value))
            {
                return;
            }
            clearFilterCommand = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ClearFilterCommand));
        }
    }
    private ICommand exportResourceCommand;
    public ICommand ExportResourceCommand
    {
        get
        {
            return exportResourceCommand;
        }
        private set
        {
            if (Equals(exportResourceCommand, value))
            {
                return;
            }
            exportResourceCommand = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ExportResourceCommand));
        }
    }
    private ICommand exportResourceBatchCommand;
    public ICommand ExportResourceBatchCommand
    {
        get
        {
            return exportResourceBatchCommand;
        }
        private set
        {
            if (Equals(exportResourceBatchCommand, value))
            {
                return;
            }
            exportResourceBatchCommand = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ExportResourceBatchCommand));
        }
    }


    private ICommand filterCommand;
    public ICommand FilterCommand
    {
        get
        {
            return filterCommand;
        }
        set
        {
            if (Equals(filterCommand, value))
            {
                return;
            }
            filterCommand = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilterCommand));
        }
    }

    private ICommand addToPackageCommand;
    public ICommand AddToPackageCommand
    {
        get
        {
            return addToPackageCommand;
        }
        private set
        {
            if (Equals(addToPackageCommand, value))
            {
                return;
            }
            addToPackageCommand = value;
            IsChanged = true;
            OnPropertyChanged(nameof(AddToPackageCommand));
        }
    }

    private ICommand allTypesCommand;
    public ICommand AllTypesCommand
    {
        get
        {
            return allTypesCommand;
        }
        private set
        {
            if (Equals(allTypesCommand, value))
            {
                return;
            }
            allTypesCommand = value;
            IsChanged = true;
            OnPropertyChanged(nameof(AllTypesCommand));
        }
    }
    private ICommand noneTypesCommand;
    public ICommand NoneTypesCommand
    {
        get
        {
            return noneTypesCommand;
        }
        private set
        {
            if (Equals(noneTypesCommand, value))
            {
                return;
            }
            noneTypesCommand = value;
            IsChanged = true;
            OnPropertyChanged(nameof(NoneTypesCommand));
        }
    }


    /// <summary>
    /// Type options assignable to any type here, or to TuningResourceBase, are left out of Types.
    /// The array also gets every public nested type of ArchitectureResourceFactory, and as a field
    /// initializer it is ready before the constructor body runs.
    /// </summary>
    public Type[] ExcludedTypes = new Type[]
    {
        typeof(BatchFixHistoryResource),
        typeof(SolneNia.Data.IO.BuyBuild.Geometry.IndexBuffer),
        typeof(SolneNia.Data.IO.BuyBuild.Geometry.ModelVertexFormat),
        typeof(SolneNia.Data.IO.BuyBuild.Geometry.IndexBufferShadow),
        typeof(SolneNia.Data.IO.BuyBuild.Geometry.VertexBuffer),
        typeof(SolneNia.Data.IO.BuyBuild.Geometry.VertexBufferShadow),
        typeof(SolneNia.Data.IO.BuyBuild.Geometry.VertexSwizzleInfo),
        typeof(SolneNia.Data.IO.Images.SaveThumbnail1),
        typeof(SolneNia.Data.IO.Images.SaveThumbnail1),
        typeof(SolneNia.Data.IO.Images.SaveThumbnail2),
        typeof(SolneNia.Data.IO.Images.SaveThumbnail3),
        typeof(SolneNia.Data.IO.BuyBuild.Geometry.SkinController),
        typeof(SolneNia.Data.IO.Images.SimBustThumbnailResource),
        typeof(SolneNia.Data.IO.Images.RoomThumbnail),
        typeof(SolneNia.Data.IO.Images.SimTravelThumbnailResource),
        typeof(SolneNia.Data.IO.Images.SimThumbnailResource),
        typeof(SolneNia.Data.IO.Images.SaveThumbnail4),
        typeof(SolneNia.Data.IO.Images.SaveThumbnail5),
        typeof(SolneNia.Data.IO.CAS.SaveGameDataResource),
        typeof(SolneNia.Data.IO.CAS.ZoneObjectDataResource)
    }.Union(typeof(ArchitectureResourceFactory).GetNestedTypes()).ToArray();
    /// <summary>
    /// Fills the pack choices and selects the first one. Then it builds the type options sorted by
    /// type name, appends the null-type option and creates the commands.
    /// </summary>
    public CruiserViewModel(IWindow window, IResourceProvider game)
    {
        this.window = window;
        this.game = game;
        gamePacks = GamePackChoiceViewModel.GetPacks().ToArray();
        SelectedGamePack = gamePacks.FirstOrDefault();
        this.ResourcePorter = new ResourcePorter();
        Types = new List<CruiserTypeOption>(WarehouseResourceClassMap.Instance.PublicTypes
            .Select(x => new CruiserTypeOption(this, x))
            .Where(x => !typeof(TuningResourceBase).IsAssignableFrom(x.Type.Type))
            .Where(x => !ExcludedTypes.Any(y => y.IsAssignableFrom(x.Type.Type)))
            .OrderBy(x => x.Type.Type.Name));

        // This null-type option is the invert switch that Resources reads.
        Types.Add(new CruiserTypeOption(this, null));

        AddToPackageCommand = new GenericUserCommand(
            (o) =>
            {
                // The command is disabled when a selection exists but is empty. With no open
                // project it stays enabled, because running it offers to load one. Otherwise it is
                // enabled only while that project's window is not busy.
                if (SelectedResources != null && !SelectedResources.Any()) return false;
                var doc = AppModel.Instance.CurrentDocument;
                if (doc == null || doc.Warehouse == null) return true;
                return !doc.Window.ViewModel.IsBusy;
            },
            async (o) =>
            {
                if (SelectedResources == null) return;

                // When no project with a warehouse is open, LoadProject is called with an empty
                // path. If it returns false the import is dropped; otherwise the new current
                // document is used.
                var w = AppModel.Instance.CurrentDocument;
                if (w == null || w.Warehouse == null)
                {
                    if (!Window.LoadProject("")) return;
                    w = AppModel.Instance.CurrentDocument;
                }
                await Window.BeginLoading(SolneNia.Resources.Strings.generic_loading, () =>
                {
                    // Only file-table items are imported. Each becomes a batch import entry built
                    // from its package entry and its package.
                    w.Warehouse.BatchImport(SelectedResources.OfType<WarehouseFiletableResourceViewModel>().Select(r => new SolneNia.Shared.IO.Package.Batch.BatchImportPackageResource(r.PackageEntry, r.Package)));
                });
            });


        // The null-type option is selected too, so invert mode comes on with nothing excluded, and
        // every type is queried.
        AllTypesCommand = new GenericUserCommand(
            () =>
            {
                foreach (var type in Types)
                {
                    type.SetSelected(true);
                }
                Update();
            });
        // With no option selected, Resources returns the empty sequence without querying.
        NoneTypesCommand = new GenericUserCommand(
           () =>
           {
               foreach (var type in Types)
               {
                   type.SetSelected(false);
               }
               Update();
           });

        // Both export commands need a single selected resource and pass the whole selection as
        // well; they differ only in the true/false flag.
        ExportResourceCommand = new GenericUserCommand(
            () => SelectedResource != null,
            async () => await ResourcePorter.ExportResources(window, Settings.Default.ShowFileInExplorer, false, SelectedResource, SelectedResources));

        ExportResourceBatchCommand = new GenericUserCommand(
            () => SelectedResource != null,
            async () => await ResourcePorter.ExportResources(window, Settings.Default.ShowFileInExplorer, true, SelectedResource, SelectedResources));

        // Runs Update, so the lists are re-read with the current Filter.
        FilterCommand = new GenericUserCommand(() => true, Update);

        // Enabled only while a filter is set. Running it empties the filter and refreshes the
        // lists.
        ClearFilterCommand = new GenericUserCommand(() => !string.IsNullOrEmpty(Filter), () => { Filter = string.Empty; Update(); });
    }
    public IWindow Window => window;

    string instanceName;
    public string InstanceName
    {
        get
        {
            return instanceName;
        }
        set
        {
            if (string.Equals(instanceName, value, StringComparison.Ordinal))
            {
                return;
            }
            instanceName = value;
            IsChanged = true;
            OnPropertyChanged(nameof(InstanceName));

            // A non-blank name sets Instance to its hash. The Instance setter then sees a matching
            // name and keeps it, while a blank name leaves Instance unchanged.
            var x = FNV.Hash64(value);
            if (!string.IsNullOrWhiteSpace(value) && Instance != x) Instance = x;
        }
    }
    /// <summary>
    /// Releases the items from the last query.
    /// </summary>
    public void Dispose()
    {
        ReleaseResources();
    }
}
