/*
 * Asset picker for CAS items with five filters: species, gender, age, body type and mesh group
 * count, each offered as a list plus a selected entry. The constructor fills every list and
 * selects its first entry. Changing any selection raises a change notice for FilteredItems, so
 * bound views query it again. FilteredItems keeps only the base picker's items that pass every
 * selected filter, and InGroup also requires equal age and gender flags. SpeciesFilterViewModel
 * supplies the species entries, one for each enum value except NONE.
 */
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.ViewModels.Core
{
    public class CASPickerViewModel : AssetPickerViewModel, IPickerMeshGroupCounts
    {

        public CASPickerViewModel(IWindow window, ICatalogItem[] items) : base(window, items)
        {
            // FilteredItems calls Filter on every selection without a null check, and
            // FirstOrDefault yields null for an empty list, so every list built here must be
            // non-empty.
            Species = SpeciesFilterViewModel.All().ToArray();
            SelectedSpecies = Species.FirstOrDefault();

            Genders = AgeGenderFilterViewModel.GenderFilters();
            SelectedGender = Genders.FirstOrDefault();

            Ages = AgeGenderFilterViewModel.AgeFilters();
            SelectedAge = Ages.FirstOrDefault();

            BodyTypes = BodyTypeFilter.All().ToArray();
            SelectedBodyType = BodyTypes.FirstOrDefault();

            // Example: items with MeshGroups 2, 1, 2, 0 give the distinct values 2, 1, 0, then 2,
            // 1 after dropping values of zero or less, then 1, 2 after sorting. The list becomes
            // the -1 entry labelled with the all-filter string, then 1, then 2, and the -1 entry
            // is selected.
            MeshGroupCounts = new ICloneListFilter[] { new MeshGroupFilterViewModel(-1, Resources.Strings.clone_filter_all) }.Union(items.Select(x => x.MeshGroups).Distinct().Where(x => x > 0).OrderBy(x => x).Select(x => new MeshGroupFilterViewModel(x, null))).ToList();
            SelectedMeshGroupCount = MeshGroupCounts.FirstOrDefault();


        }

        private ICloneListFilter _selectedSpecies;
        public ICloneListFilter SelectedSpecies
        {
            get { return _selectedSpecies; }
            set
            {
                if (Equals(_selectedSpecies, value))
                {
                    return;
                }

                _selectedSpecies = value;
                IsChanged = true;
                // Selection setters raise FilteredItems; list setters do not, because only the
                // selections take part in filtering.
                OnPropertyChanged(nameof(FilteredItems));
                OnPropertyChanged();
            }
        }

        private IEnumerable<ICloneListFilter> _species;
        public IEnumerable<ICloneListFilter> Species
        {
            get { return _species; }
            set
            {
                // Replacing a list leaves its selection as it was, even if that entry is not in
                // the new list.
                if (Equals(_species, value))
                {
                    return;
                }

                _species = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private ICloneListFilter _selectedGender;
        public ICloneListFilter SelectedGender
        {
            get { return _selectedGender; }
            set
            {
                if (Equals(_selectedGender, value))
                {
                    return;
                }

                _selectedGender = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FilteredItems));
                OnPropertyChanged();
            }
        }

        private IEnumerable<ICloneListFilter> _genders;
        public IEnumerable<ICloneListFilter> Genders
        {
            get { return _genders; }
            set
            {
                if (Equals(_genders, value))
                {
                    return;
                }

                _genders = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private ICloneListFilter _selectedAge;
        public ICloneListFilter SelectedAge
        {
            get { return _selectedAge; }
            set
            {
                if (Equals(_selectedAge, value))
                {
                    return;
                }

                _selectedAge = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FilteredItems));
                OnPropertyChanged();
            }
        }

        private IEnumerable<ICloneListFilter> _ages;
        public IEnumerable<ICloneListFilter> Ages
        {
            get { return _ages; }
            set
            {
                if (Equals(_ages, value))
                {
                    return;
                }

                _ages = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private ICloneListFilter _selectedBodyType;
        public ICloneListFilter SelectedBodyType
        {
            get { return _selectedBodyType; }
            set
            {
                if (Equals(_selectedBodyType, value))
                {
                    return;
                }

                _selectedBodyType = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FilteredItems));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read-only, so it is built only once, in the constructor.
        /// </summary>
        public IEnumerable<ICloneListFilter> MeshGroupCounts { get; }

        private ICloneListFilter _selectedMeshGroupCount;
        public ICloneListFilter SelectedMeshGroupCount
        {
            get { return _selectedMeshGroupCount; }
            set
            {
                if (Equals(_selectedMeshGroupCount, value))
                {
                    return;
                }

                _selectedMeshGroupCount = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FilteredItems));
                OnPropertyChanged();
            }
        }

        private IEnumerable<ICloneListFilter> _bodyTypes;
        public IEnumerable<ICloneListFilter> BodyTypes
        {
            get { return _bodyTypes; }
            set
            {
                if (Equals(_bodyTypes, value))
                {
                    return;
                }

                _bodyTypes = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }


        public override bool InGroup(ICatalogItem a, ICatalogItem b)
        {
            // The direct casts throw if either item is not a CASPrototype, so this picker expects
            // only CAS prototypes.
            var aa = (CASPrototype)a;
            var bb = (CASPrototype)b;

            // The base check runs first, and the flags are compared only when it passes.
            return base.InGroup(a, b) && aa.AgeGenderFlags.Value == bb.AgeGenderFlags.Value;
        }

        /// <summary>
        /// The result is evaluated on each enumeration and reads the current selections at that
        /// moment.
        /// </summary>
        public override IEnumerable<ICatalogItem> FilteredItems => base.FilteredItems.Where(x =>
        {
            return SelectedSpecies.Filter(x) && SelectedGender.Filter(x) && SelectedAge.Filter(x) && SelectedBodyType.Filter(x) && SelectedMeshGroupCount.Filter(x);

        });
    }

    public class SpeciesFilterViewModel : CloneListFilter<Species>
    {
        public SpeciesFilterViewModel(Species value, string name_key = null) : base(value, name_key) { }

        public override bool Filter(ICatalogItem item)
        {
            // The 'as' cast gives null for an item that is not ISpecies, and reading Species from
            // it then throws.
            return (item as ISpecies).Species == Value;
        }

        public static IEnumerable<SpeciesFilterViewModel> All()
        {
            foreach(var species in Enum.GetValues(typeof(Species)).OfType<Species>())
            {
                // NONE is skipped, so it never shows up as a choice.
                if (species == Species.NONE)
                    continue;

                // For a value X, the resource name key is "Species_X".
                yield return new SpeciesFilterViewModel(species, $"{nameof(Species)}_{species}");
            }
        }
    }
}
