using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.IO.Package;
using SolneNia.TuningEditor.Models;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared
{
    /// <summary>
    /// The open project: one package and the editor tabs that show it. Setting Package closes the
    /// tabs of the previous one and opens the Warehouse, the tuning editor and, when the package
    /// holds content that a studio view opens, that view, ordered by their SortOrder.
    /// </summary>
    public class StudioDocumentModel : ViewModelBase, IDisposable
    {
        private IWindow window;
        private IDBPFPackage package;
        private IStudioView selected_editor;

        public StudioDocumentModel(IWindow window)
        {
            Window = window;
            DocumentEditors = new ObservableCollection<IStudioView>();
        }

        public AppModel App => AppModel.Instance;

        public IWindow Window
        {
            get => window;
            set => ChangeValue(ref window, value);
        }

        public ObservableCollection<IStudioView> DocumentEditors { get; }

        public IStudioView SelectedEditor
        {
            get => selected_editor;
            set => ChangeValue(ref selected_editor, value);
        }

        public WarehousePackageViewModel Warehouse { get; private set; }

        public IStudioView StudioViewModel { get; private set; }

        public IResourceProvider PackageSource { get; private set; }

        public IDBPFPackage Package
        {
            get => package;
            set
            {
                if (Equals(package, value))
                    return;
                CloseEditors();
                package = value;
                if (package != null)
                    OpenEditors();
                IsChanged = true;
                OnPropertyChanged(nameof(PackageSource));
                OnPropertyChanged(nameof(Warehouse));
                OnPropertyChanged(nameof(StudioViewModel));
                OnPropertyChanged();
            }
        }

        private void OpenEditors()
        {
            PackageSource = new PackageResourceProvider(package);
            Warehouse = new WarehousePackageViewModel(Window, package);
            StudioViewModel = StudioContentViewModelFactory.Instance.CreateStudioView(Window, App.GlobalFiles, package);

            var editors = new List<IStudioView> { Warehouse, new TuningEditorModel(this) };
            if (StudioViewModel != null)
                editors.Add(StudioViewModel);
            foreach (var editor in editors.OrderBy(x => x.SortOrder))
                DocumentEditors.Add(editor);
            SelectedEditor = DocumentEditors.FirstOrDefault();
        }

        private void CloseEditors()
        {
            SelectedEditor = null;
            foreach (var editor in DocumentEditors.OfType<IDisposable>())
                editor.Dispose();
            DocumentEditors.Clear();
            Warehouse = null;
            StudioViewModel = null;
            PackageSource = null;
        }

        /// <summary>
        /// Runs the before-save triggers, then writes the package to its file, or to filename when
        /// one is given (which becomes the package's file).
        /// </summary>
        public void Save(string filename = null)
        {
            PackageTriggerRegistry.Execute(PackageTriggerCondition.BeforeSave, Package);
            Package.Save(filename);
        }

        public void Dispose()
        {
            Package = null;
        }
    }
}
