/*
 * Creates a new package by cloning game catalog items chosen through a picker, then opens it as a
 * project. CreateCommand first checks the creator name. It then builds and caches the item list
 * once, prepares a reusable picker and hands the user's choice to CreateItem. CreateItem asks for
 * a save path, fills an empty DBPFPackage through the subclass's Clone under a loading indicator,
 * saves it and opens it. Subclasses supply the item list, the picker and the cloning step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SolneNia.Core;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.Data.IO.Package;
using System.ComponentModel.Design;
using SolneNia.Shared.ViewModels.Core;
using System.Windows;
using static IronSnappy.Snappy;

namespace SolneNia.Shared
{
    public abstract class FeatureViewModel : ViewModelBase, IDisposable
    {
        private IWindow window;
        public IWindow Window
        {
            get { return window; }
            // Each setter in this class returns early when the value is equal, so reassigning the
            // same instance neither marks IsChanged nor raises PropertyChanged.
            private set
            {
                if (Equals(window, value)) return;
                window = value;
                IsChanged = true;
                OnPropertyChanged("Window");
            }
        }

        private ICreatorNameProvider creator_name_provider;
        public ICreatorNameProvider CreatorNameProvider
        {
            get { return creator_name_provider; }
            private set
            {
                if (Equals(creator_name_provider, value)) return;
                creator_name_provider = value;
                IsChanged = true;
                OnPropertyChanged("CreatorNameProvider");
            }
        }

        /// <summary>
        /// Because the constructor assigns through the setters rather than the fields, a non-null
        /// argument already sets IsChanged during construction.
        /// </summary>
        protected FeatureViewModel(IWindow window, ICreatorNameProvider creator_name_provider)
        {
            this.Window = window;
            this.CreatorNameProvider = creator_name_provider;
        }

        /// <summary>
        /// Subclasses can override this; it is copied onto the picker each time the command runs,
        /// so a reused picker follows the current mode.
        /// </summary>
        public virtual AssetPickerSelectionMode SelectionMode => AssetPickerSelectionMode.Single;
        public AppModel App => AppModel.Instance;

        private ICatalogItem[] prototypes;
        public ICatalogItem[] Prototypes
        {
            get { return prototypes; }
            set
            {
                if (Equals(prototypes, value)) return;
                prototypes = value;
                IsChanged = true;
                OnPropertyChanged("Prototypes");
            }
        }

        /// <summary>
        /// When a subclass returns false, the command skips the picker entirely and calls
        /// CreateItem with an empty sequence.
        /// </summary>
        public virtual bool ShowList => true;

        private AssetPickerViewModel picker;
        public AssetPickerViewModel Picker
        {
            get { return picker; }
            set
            {
                if (Equals(picker, value)) return;
                picker = value;
                IsChanged = true;
                OnPropertyChanged("Picker");
            }
        }

        #region Commands
        private ICommand create_command;
        public ICommand CreateCommand
        {
            get
            {
                // The command is built on first access and cached, so every binding shares one
                // instance.
                return create_command ?? (create_command = new GenericUserCommand(async () =>
                {
                    // If the creator name check fails, nothing is loaded or shown.
                    if (!CreatorNameProvider.CheckCreatorName())
                        return;

                    if (ShowList)
                    {
                        // The list is built only on the first run and reused afterwards;
                        // WaitForInit runs first so BuildItemList sees a fully initialized
                        // AppModel.
                        if (Prototypes == null)
                            await Window.BeginLoading(Strings.generic_loading, () =>
                            {
                                AppModel.Instance.WaitForInit();
                                Prototypes = BuildItemList().ToArray();
                            });

                        // If loading left Prototypes null, no picker is shown.
                        if (Prototypes != null)
                        {
                            // The picker is created once and reused; its selection is cleared
                            // between runs except for CAS pickers, which keep the previous
                            // selection.
                            if (Picker == null)
                                Picker = GetPicker(this.Window);
                            else if (!(Picker is CASPickerViewModel))
                                Picker.SelectedItems.Clear();

                            if (Picker is AnimationPickerViewModel animPicker && this is AnimationFeatureViewModel animFeature)
                                animPicker.CASTraits = animFeature.CASTraitOverrideSelected;

                            Picker.SelectionMode = SelectionMode;
                            // CreateItem is passed as the callback for the prototypes chosen in
                            // the picker.
                            Window.ShowCatalogPicker(Picker, this.CreateItem);
                        }
                    }
                    else
                    {
                        await CreateItem(Enumerable.Empty<ICatalogItem>());
                    }
                }));
            }
        }
        /// <summary>
        /// Returns false when the save dialog is cancelled and true once the package has been
        /// written and a load has been queued.
        /// </summary>
        public virtual async Task<bool> CreateItem(IEnumerable<ICatalogItem> selected_prototypes)
        {
            var fd = Window.GetSaveFilepath(FilePickerOptions.Package());

            if (!fd.Result) return false;

            await Window.BeginLoading(Strings.generic_loading, () =>
            {
                var package = new DBPFPackage(null);
                
                // This timestamp is what Clone receives as its hash argument.
                var timestamp = CloneEngine.GetTimestamp(DateTime.Now);

                Clone(package, timestamp, selected_prototypes);

                package.Save(fd.FileName);
            });

            // This is queued only after the awaited save has finished, so the file exists when the
            // project loads.
            Window.BeginInvoke(() =>
            {
                Window.LoadProject(fd.FileName);
            });
            
            return true;
        }
        #endregion

        public abstract AssetPickerViewModel GetPicker(IWindow window);
        public abstract IEnumerable<ICatalogItem> BuildItemList();
        protected abstract void Clone(IDBPFPackage package, string hash, IEnumerable<ICatalogItem> selected_prototypes);

        /// <summary>
        /// Only the picker is disposed; the other fields are left as they are.
        /// </summary>
        public void Dispose()
        {
            Picker?.Dispose();
        }
    }
}
