/*
 * Holds one tuning XML tree as the top node of an element hierarchy: it has no parent, exposes
 * Root as its only child and rejects Add and Remove. LoadDocument reads the XDocument from a
 * weakly held DocumentSource into Root while LoadingData is true, which keeps
 * NotifyDocumentChanged from raising DocumentChanged during the load. Saving and SimData export
 * both start from Root. The editing commands act on the command argument or the selected element,
 * and copy and paste exchange XML text through the window's clipboard. Setting Filter pushes the
 * filter text down through Root.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Input;
using System.Xml.Linq;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels;
using ICommand = System.Windows.Input.ICommand;

namespace SolneNia.TuningEditor.Models.Document
{
    public class TuningDocumentModel : ViewModelBase, IElementModel
    {
        private IWindow window;
        private ElementModel root;
        private ObservableCollection<ElementModel> rootList;
        private ElementModel selectedElement;
        private bool loadingData;
        /// <summary>
        /// Held weakly so that this model does not keep the document source alive. Once the target
        /// is collected, DocumentSource returns null and LoadDocument does nothing.
        /// </summary>
        private WeakReference _documentSource;
        private string filter;
        private ICommand duplicateCommand;
        private ICommand deleteCommand;
        private ICommand copyCommand;
        private ICommand pasteCommand;
        private ICommand clearCommand;

        public ITDescSource TDescSource
        {
            get
            {
                return TuningEditorData.TDescSource;
            }
        }

        public IWindow Window
        {
            get
            {
                return this.window;
            }
            set
            {
                if (Equals(this.window, value)) return;
                this.window = value;
                this.IsChanged = true;
                this.OnPropertyChanged("Window");
            }
        }

        public TuningDocumentModel(IWindow window)
        {
            this.Window = window;
            // RootList exists before any Root is set. The XElement constructor adds its Root as
            // the list's single item, so the root is also available as a one-item collection.
            this.RootList = new ObservableCollection<ElementModel>();
            this.SetupCommands();
        }

        public ITuningDocumentSource DocumentSource
        {
            get
            {
                return this._documentSource?.Target as ITuningDocumentSource;
            }
            set
            {
                // Compares against the current target rather than the WeakReference itself. After
                // the first assignment, the same WeakReference is retargeted instead of replaced.
                if (Equals(this.DocumentSource, value)) return;
                if (this._documentSource == null)
                    this._documentSource = new WeakReference(value);
                else
                    this._documentSource.Target = value;
                this.IsChanged = true;
                this.OnPropertyChanged("DocumentSource");
            }
        }

        public TuningDocumentModel(IWindow window, XElement xd)
            : this(window)
        {
            // This document is passed as the parent, so the root element's Parent is this model,
            // and Parent here returns null to end the chain.
            this.Root = ElementModel.Create(xd, this);
            this.RootList.Add(this.Root);
        }

        public ElementModel Root
        {
            get
            {
                return this.root;
            }
            set
            {
                if (Equals(this.root, value)) return;
                this.root = value;
                this.IsChanged = true;
                // TuningRoot, Children and NeedsTuning are all computed from Root, so each is
                // raised here for bound views to re-read.
                this.OnPropertyChanged("TuningRoot");
                this.OnPropertyChanged("Children");
                this.OnPropertyChanged("NeedsTuning");
                this.OnPropertyChanged("Root");
            }
        }

        public ITuningRoot TuningRoot
        {
            get
            {
                return this.Root as ITuningRoot;
            }
        }

        public ObservableCollection<ElementModel> RootList
        {
            get
            {
                return this.rootList;
            }
            set
            {
                if (Equals(this.rootList, value)) return;
                this.rootList = value;
                this.IsChanged = true;
                this.OnPropertyChanged("RootList");
            }
        }

        public ElementModel SelectedElement
        {
            get
            {
                return this.selectedElement;
            }
            set
            {
                if (Equals(this.selectedElement, value)) return;
                this.selectedElement = value;
                this.IsChanged = true;
                this.OnPropertyChanged("SelectedElement");
            }
        }

        public XDocument SaveDocument()
        {
            var res = new XDocument();
            // Needs Root to be set. A model built with the window-only constructor has a null
            // Root, and this call then throws.
            var elem = this.Root.SaveElement();
            res.Add(elem);
            return res;
        }

        public void LoadDocument()
        {
            var xd = this.DocumentSource?.Document;
            if (xd == null) return;
            try
            {
                // The finally block restores LoadingData even if LoadElement throws. Without it,
                // NotifyDocumentChanged would stay silent for the rest of the session.
                LoadingData = true;
                this.Root.LoadElement(xd.Root);
            }
            finally
            {
                LoadingData = false;
            }
        }

        public XDocument ExportClientBinary()
        {
            // Returns null when the root does not request client binary export, so callers must
            // check the result.
            if (!this.Root.ExportClientBinary) return null;
            var schemes = new List<XElement>();
            // ExportElement fills schemes as a side effect while it returns the instances, so both
            // are complete before the SimData element is built. The version and u attribute values
            // are fixed.
            var instances = this.Root.ExportElement(schemes);
            var res = new XDocument();
            res.Add(new XElement(XName.Get("SimData"),
                new XAttribute(XName.Get("version"), "0x00000101"),
                new XAttribute(XName.Get("u"), "0x00000000"),
                new XElement(XName.Get("Instances"), instances),
                new XElement(XName.Get("Schemas"), schemes)));
            return res;
        }

        public event EventHandler<ElementModelEventArgs> ElementChildrenChanged;

        public IElementModel Parent
        {
            get
            {
                return null;
            }
        }

        public IEnumerable<IElementModel> Children
        {
            get
            {
                // Always a one-item array. When Root is null, that single item is null.
                return new[] { this.Root };
            }
        }

        public void Remove(IElementModel e)
        {
            throw new NotSupportedException();
        }

        public void Add(IElementModel e)
        {
            throw new NotSupportedException();
        }

        public void OnElementChildrenChanged(ElementModel elementModel, ElementModelChangeType type)
        {
            if (this.ElementChildrenChanged != null) this.ElementChildrenChanged(this, new ElementModelEventArgs(elementModel, type));
        }

        public bool LoadingData
        {
            get
            {
                return this.loadingData;
            }
            set
            {
                // Repeated assignments of the same value raise no events and leave IsChanged
                // alone.
                if (this.loadingData == value) return;
                this.loadingData = value;
                this.IsChanged = true;
                this.OnPropertyChanged("LoadingData");
            }
        }

        public void NotifyDocumentChanged()
        {
            // Changes made while LoadDocument runs do not count as edits, so only changes made
            // after loading raise DocumentChanged.
            if (LoadingData) return;
            this.OnDocumentChanged();
        }

        public event EventHandler DocumentChanged;

        public void OnDocumentChanged()
        {
            if (this.DocumentChanged != null)
                this.DocumentChanged(this, EventArgs.Empty);
        }

        public string Filter
        {
            get
            {
                return this.filter;
            }
            set
            {
                if (String.Equals(this.filter, value, StringComparison.Ordinal)) return;
                this.filter = value;
                this.IsChanged = true;
                this.OnPropertyChanged("Filter");
            }
        }

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // Runs after the base has raised the event, for every Filter change including null. It
            // throws if Root has not been set.
            if (propertyName == nameof(this.Filter))
            {
                this.Root.Filter(Filter);
            }
        }
        /// <summary>
        /// Each command acts on its argument when that is an ElementModel, and otherwise on
        /// SelectedElement. Only Delete, Duplicate, Clear and Paste get a can-execute check here.
        /// </summary>
        public void SetupCommands()
        {
            this.DeleteCommand = new GenericUserCommand(this.CanExecuteDeleteCommand, this.ExecuteDeleteCommand);
            this.DuplicateCommand = new GenericUserCommand(this.CanExecuteDuplicateCommand, this.ExecuteDuplicateCommand);
            this.ClearCommand = new GenericUserCommand(this.CanExecuteClearCommand, this.ExecuteClearCommand);
            this.CopyCommand = new GenericUserCommand(this.ExecuteCopyCommand);
            this.PasteCommand = new GenericUserCommand(this.CanExecutePasteCommand, this.ExecutePasteCommand);
        }

        public ICommand DuplicateCommand
        {
            get
            {
                return this.duplicateCommand;
            }
            private set
            {
                if (Equals(this.duplicateCommand, value)) return;
                this.duplicateCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged("DuplicateCommand");
            }
        }

        private bool CanExecuteDuplicateCommand(object o)
        {
            // An argument that is not an ElementModel, including null, falls back to
            // SelectedElement. Duplicate is enabled only for list elements.
            var element = o as ElementModel ?? this.SelectedElement;
            if (element == null) return false;
            return element.IsListElement;
        }

        private void ExecuteDuplicateCommand(object o)
        {
            var element = o as ElementModel ?? this.SelectedElement;
            // Does nothing when the parent is not a TunableListElementModel, even if can-execute
            // allowed it through IsListElement.
            var list = element.ParentElement as TunableListElementModel;
            if (list != null)
            {
                // The copy is a fresh element built from the list's template and then filled from
                // the source element's saved XML, so it starts with the same values. It is then
                // added through the element's Parent.
                var newElement = ElementModel.Create(list.TemplateItem, element.Parent);
                var xd = element.SaveElement();
                newElement.LoadElement(xd);
                element.Parent.Add(newElement);
            }
        }

        public ICommand DeleteCommand
        {
            get
            {
                return this.deleteCommand;
            }
            private set
            {
                if (Equals(this.deleteCommand, value)) return;
                this.deleteCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged("DeleteCommand");
            }
        }

        private bool CanExecuteDeleteCommand(object o)
        {
            var element = o as ElementModel ?? this.SelectedElement;
            if (element == null) return false;
            return element.CanDelete;
        }

        private void ExecuteDeleteCommand(object o)
        {
            var element = o as ElementModel ?? this.SelectedElement;
            // Contains keeps Remove from being called for an element that is not currently among
            // its parent's children. Parent is read again after removal, so the code relies on it
            // still being set.
            if (element.Parent.Children.Contains(element))
                element.Parent.Remove(element);
            var downCastedParent = element.Parent as TunableTupleElementModel;
            // When the parent is a tuple, the removed element is placed in its PotentialElements
            // unless it is already there.
            if (downCastedParent?.PotentialElements.Contains(element) == false)
                downCastedParent.PotentialElements.Add(element);
            this.NotifyDocumentChanged();
        }

        public ICommand CopyCommand
        {
            get
            {
                return this.copyCommand;
            }
            private set
            {
                if (Equals(this.copyCommand, value)) return;
                this.copyCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged("CopyCommand");
            }
        }

        public void ExecuteCopyCommand(object o)
        {
            var element = o as ElementModel ?? this.SelectedElement;
            // Copy writes the element's saved XML as text, which is the form that paste parses
            // back.
            var export = element.SaveElement();
            this.Window.SetClipboard(export.ToString());
        }

        public ICommand PasteCommand
        {
            get
            {
                return this.pasteCommand;
            }
            private set
            {
                if (Equals(this.pasteCommand, value)) return;
                this.pasteCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged("PasteCommand");
            }
        }

        public bool CanExecutePasteCommand(object o)
        {
            var element = o as ElementModel ?? this.SelectedElement;
            if (element == null) return false;
            XElement e = null;
            try
            {
                // Any failure here, such as non-XML or missing clipboard text, is caught and
                // disables paste instead of throwing.
                e = XElement.Parse(this.Window.GetClipboard());
            }
            catch (Exception) { }
            if (e == null) return false;
            return element.CanPaste(e);
        }

        public void ExecutePasteCommand(object o)
        {
            var element = (o is ElementModel) ? (ElementModel)o : this.SelectedElement;
            // This parse is not guarded and relies on can-execute having succeeded. If the
            // clipboard changes in between, it throws.
            var input = XElement.Parse(this.Window.GetClipboard());
            element.Paste(input);
        }

        public ICommand ClearCommand
        {
            get
            {
                return this.clearCommand;
            }
            private set
            {
                if (Equals(this.clearCommand, value)) return;
                this.clearCommand = value;
                this.IsChanged = true;
                this.OnPropertyChanged("ClearCommand");
            }
        }

        public bool NeedsTuning => this.Root.NeedsTuning;

        public int Depth => 0;

        private bool CanExecuteClearCommand(object o)
        {
            var element = o as ElementModel ?? this.SelectedElement;
            // Clear is enabled only for a list or tuple element with at least one child. A null
            // element fails both type checks.
            return (element is TunableListElementModel || element is TunableTupleElementModel) && element.Children.Any();
        }

        private void ExecuteClearCommand(object o)
        {
            var element = o as ElementModel ?? this.SelectedElement;
            // ToArray takes a snapshot so that removing children does not disturb the enumeration
            // over the same collection.
            foreach (var e in element.Children.ToArray())
            {
                element.Children.Remove(e);
            }
            this.NotifyDocumentChanged();

        }
    }
}
