/*
 * Narrows object picker items by three filters that must all pass: buy category, a tag within that
 * category, and mesh group count. The constructor fills a tags manager with the fixed set of buy
 * categories. Each category gets an "all" entry first, followed by its entries sorted by localized
 * name, and each category holds its tags, also sorted and led by their own "all" entry. Mesh group
 * choices come from the distinct positive MeshGroups values of the items. Choosing a category runs
 * the OnPropertyChanged override, which swaps in that category's tags and selects the first one,
 * and each selection change raises FilteredItems so the list re-queries.
 */
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.BuildBuy.Tags;

namespace SolneNia.Shared.ViewModels.Core
{
    public class ObjectBuyBuildPickerViewModel : GenericBuyBuildPickerViewModel, IPickerMeshGroupCounts
    {
        private TagCategoryFilterViewModel selectedBuyCategory;

        public TagCategoryFilterViewModel SelectedBuyCategory
        {
            get => selectedBuyCategory;
            set
            {
                if (Equals(selectedBuyCategory, value))
                {
                    return;
                }

                selectedBuyCategory = value;
                IsChanged = true;
                // FilteredItems is raised first so the bound item list re-queries with the new
                // category.
                OnPropertyChanged(nameof(FilteredItems));
                OnPropertyChanged(nameof(SelectedBuyCategory));
            }
        }

        /// <summary>
        /// Set once in the constructor; not change-notified.
        /// </summary>
        public IEnumerable<ICloneListFilter> MeshGroupCounts { get; }

        private ICloneListFilter selectedMeshGroupCount;
        public ICloneListFilter SelectedMeshGroupCount
        {
            get => selectedMeshGroupCount;
            set
            {
                if (Equals(selectedMeshGroupCount, value))
                {
                    return;
                }

                selectedMeshGroupCount = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FilteredItems));
                OnPropertyChanged(nameof(SelectedMeshGroupCount));
            }
        }


        public IList<TagCategoryFilterViewModel> BuyCategories { get => buyCategories; set
            {
                if (Equals(buyCategories, value))
                {
                    return;
                }

                buyCategories = value;
                IsChanged = true;
                OnPropertyChanged(nameof(BuyCategories));
            }
        }

        /// <summary>
        /// Also raises HasSubBuyCategories, which is derived from this list.
        /// </summary>
        public IList<TagFilterViewModel> SubBuyCategories { get=> subBuyCategories; set
            {
                if (Equals(subBuyCategories, value))
                {
                    return;
                }

                subBuyCategories = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HasSubBuyCategories));
                OnPropertyChanged(nameof(SubBuyCategories));
            }
        }

        private TagFilterViewModel subSelectedBuyCategory;

        public TagFilterViewModel SubSelectedBuyCategory
        {
            get => subSelectedBuyCategory;
            set
            {
                if (Equals(subSelectedBuyCategory, value))
                {
                    return;
                }

                subSelectedBuyCategory = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FilteredItems));
                OnPropertyChanged(nameof(SubSelectedBuyCategory));
            }
        }

        public bool HasSubBuyCategories => SubBuyCategories.Any();

        /// <summary>
        /// Start as empty lists so HasSubBuyCategories has something to query before any category
        /// is chosen.
        /// </summary>
        private IList<TagCategoryFilterViewModel> buyCategories = new List<TagCategoryFilterViewModel> { };
        private IList<TagFilterViewModel> subBuyCategories = new List<TagFilterViewModel> { };

        public ObjectBuyBuildPickerViewModel(IWindow window, ICatalogItem[] items)
            : base(window, items)
        {
            // The manager is built for object catalog resources and collects the categories added
            // below.
            var bbcat = new BuyBuildTagsManager(null, ObjectCatalogResource.Type, null, typeof(ObjectCatalogResource));

            // Call order does not set display order, because the categories are sorted by
            // localized name below.
            bbcat.AddBuyCatComfort();
            bbcat.AddBuyCatSurfaces();
            bbcat.AddBuyCatStorage();
            bbcat.AddBuyCatEntertainment();
            bbcat.AddBuyCatElectronics();
            bbcat.AddBuyCatPlumbing();
            bbcat.AddBuyCatAppliances();
            bbcat.AddBuyCatLights();
            bbcat.AddBuyCatDeco();
            bbcat.AddBuyCatBuild();

            // The "all" entry comes first, followed by the categories sorted by name. For names
            // Deco and Comfort, the list is all, Comfort, Deco. Each category's tag list is built
            // the same way, with its own "all" tag first.
            BuyCategories = new TagCategoryFilterViewModel[]
            {
                new TagCategoryFilterViewModel(TagCategory.None, "clone_filter_all"),
            }.Union(bbcat.Categories
                .OrderBy(x=>x.LocalizedName)
                .Select(y=>
                    new TagCategoryFilterViewModel(y.Category, y.LocalizedName)
                    {
                        Tags = new TagFilterViewModel[]
                        {
                            new TagFilterViewModel(TagValue.None, "clone_filter_all"),
                        }.Union(y.Tags.OrderBy(z=>z.LocalizedName).Select(z=>
                            new TagFilterViewModel(z.Value, z.LocalizedName)))
                        .ToList()
                    }))
                .ToList();
            
            // Selecting the first entry, the "all" category, goes through the OnPropertyChanged
            // override, which loads that category's tags and selects their first.
            SelectedBuyCategory = BuyCategories.First();

            // Example: items with MeshGroups 2, 1, 2 and 0 give distinct values 2, 1 and 0, then
            // positive values 2 and 1, then sorted 1 and 2. The choices are all (-1), 1 and 2.
            MeshGroupCounts = new ICloneListFilter[]
            {
                new MeshGroupFilterViewModel(-1, Strings.clone_filter_all),
            }.Union(items
                .Select(x => x.MeshGroups).Distinct()
                .Where(x => x > 0)
                .OrderBy(x => x)
                .Select(x => new MeshGroupFilterViewModel(x, null)))
                .ToList();

            // The "all" entry is selected first.
            SelectedMeshGroupCount = MeshGroupCounts.FirstOrDefault();
        }

        public override void OnPropertyChanged(string? propertyName)
        {
            base.OnPropertyChanged(propertyName);

            // Chaining here keeps the tag list and its selection in step with the chosen category,
            // whatever path set it.
            if (propertyName == nameof(SelectedBuyCategory) && SelectedBuyCategory != null)
            {
                SubBuyCategories = SelectedBuyCategory.Tags;
                SubSelectedBuyCategory = SubBuyCategories.FirstOrDefault();
            }
        }

        /// <summary>
        /// An item passes only if a category is selected and passes it, the tag selection is empty
        /// or passes it, and the mesh group filter passes it. SelectedMeshGroupCount is read
        /// directly, and the constructor sets it to the first entry.
        /// </summary>
        public override IEnumerable<ICatalogItem> FilteredItems =>
            base.FilteredItems.Where(x => (SelectedBuyCategory?.Filter(x) ?? false) && (SubSelectedBuyCategory == null || SubSelectedBuyCategory.Filter(x)) && SelectedMeshGroupCount.Filter(x));
    }
}
