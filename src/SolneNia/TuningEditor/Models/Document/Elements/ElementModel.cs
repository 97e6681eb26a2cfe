/*
 * An abstract base for the nodes of an editable tree, built from XML description elements. The
 * static Create factory picks a concrete subclass from each element's tag and its class and type
 * attributes, and the constructor reads the attributes every node shares. LoadElement then fills
 * the tree from saved XML: list items are made from a template, tuple members are matched among
 * current and potential children, and other children are matched by name. SaveElement and
 * ExportElement walk the tree back out, and ExportElement collects schemas into a list shared
 * across the recursion. Selection is stored once, on the root, and the InFilter and WeakInFilter
 * flags decide what FilteredChildren shows.
 */
using System.ComponentModel;
using System.Xml.Linq;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;
using SolneNia.ViewModels;
using System.Windows.Input;
using System;
using System.Collections.Specialized;
using System.Collections;
using SolneNia.Data.IO.Images;
using SolneNia.Shared.IO.Audio;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public abstract class ElementModel : ViewModelBase, IElementModel, IDisposable
{
    /// <summary>
    /// Held weakly so a child does not keep its parent alive. The Parent setter only changes
    /// Target, so this reference object stays the same for the node's life.
    /// </summary>
    protected readonly WeakReference parent;
    /// <summary>
    /// The raw description attribute, which may be null; Description then falls back to the
    /// ancestors.
    /// </summary>
    private readonly string _description;

    #region DisplayName
    private string displayname;

    /// <summary>
    /// Also raises Display, because Display returns DisplayName for any element that is not a list
    /// item.
    /// </summary>
    public string DisplayName
    {
        get => displayname;
        set
        {
            if (string.Equals(displayname, value))
                return;
            displayname = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Display));
            OnPropertyChanged();
        }
    }
    #endregion

    #region IsExpanded
    private bool _isExpanded;

    public bool IsExpanded
    {
        get => _isExpanded;
        set
        {
            if (_isExpanded == value)
                return;
            _isExpanded = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    #endregion

    public abstract void LoadData(XElement e);

    protected ElementModel(XElement xe, IElementModel parent)
    {
        Class = xe.Attribute("class")?.Value;
        Children = new ObservableCollection<ElementModel>();
        SortedChildren = new ObservableCollection<ElementModel>();
        this.parent = new WeakReference(parent);
        Name = xe.Attribute("name")?.Value ?? string.Empty;
        _description = xe.Attribute("description")?.Value;
        DisplayName = xe.Attribute("display")?.Value;
        ExportModes = xe.Attribute("export_modes")?.Value?.Split(',') ?? new string[] { };
        IsListElement = Parent is TunableListElementModel;
        IsTupleElement = Parent is TunableTupleElementModel;
        // Dispose removes this handler, but only from the collection held at that time.
        Children.CollectionChanged += OnChildrenChanged;
        Depth = (parent?.Depth ?? -1) + 1;
    }

    #region IsSelected
    /// <summary>
    /// The selection lives only in Root.SelectedElement, so at most one element per tree reads as
    /// selected. Selecting this node first deselects the previous holder, whose setter clears the
    /// root's slot before this node is stored.
    /// </summary>
    public bool IsSelected
    {
        get => Root.SelectedElement == this;
        set
        {
            if (IsSelected == value)
            {
                return;
            }
            else if (value == true)
            {
                if (Root.SelectedElement != null)
                {
                    Root.SelectedElement.IsSelected = false;
                }
                Root.SelectedElement = this;
            }
            else
            {
                Root.SelectedElement = null;
            }
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    #endregion

    public virtual string Display => IsListElement ? ListElementName : DisplayName;

    /// <summary>
    /// Cascades notifications. Changes to the inputs of Display re-raise Display. A change to
    /// IsExpanded spreads to the children through their own setters, so each level repeats this
    /// logic.
    /// </summary>
    public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);
        if (propertyName is nameof(IsListElement) or nameof(DisplayName) or nameof(ListElementName))
            OnPropertyChanged(nameof(Display));
        if (propertyName is nameof(IsExpanded))
        {
            if (IsExpanded)
            {
                const int max = 10;
                // Select's index overload passes (element, index), so e here is the index. Take
                // four descendants that need tuning: their indexes run 0..3, the last is 3, and 3
                // < 10, so children expand. With eleven or more, TakeWhile stops at index 10,
                // which is not below 10, so nothing auto-expands. With none, LastOrDefault gives
                // 0, but then no child needs tuning either.
                if (this.Descendants().Where(x => x.NeedsTuning).Select((i, e) => e).TakeWhile(e => e <= max).LastOrDefault() < max)
                {
                    foreach (var c in Children)
                        if (c.NeedsTuning)
                            c.IsExpanded = IsExpanded;
                }
            }
            else
            {
                // Collapsing has no limit: each child's setter collapses its own children, down
                // the whole subtree.
                foreach (var child in Children)
                    child.IsExpanded = false;
            }
        }
    }

    /// <summary>
    /// These commands come from the owning document. Document is null when the root is not a
    /// TuningDocumentModel.
    /// </summary>
    public ICommand DuplicateCommand => Document.DuplicateCommand;
    public ICommand DeleteCommand => Document.DeleteCommand;
    public ICommand ClearCommand => Document.ClearCommand;
    public ICommand CopyCommand => Document.CopyCommand;
    public ICommand PasteCommand => Document.PasteCommand;

    /// <summary>
    /// Only list items and tuple members can be removed, and only list items can be duplicated.
    /// </summary>
    public bool CanDelete => IsTupleElement || IsListElement;
    public bool CanDuplicate => IsListElement;

    /// <summary>
    /// Runs on every change to Children. When children are hidden, the sorted view becomes empty
    /// and the document is not told of a content change. Add and Remove are reported as such.
    /// Replace, Move and Reset are reported as Default.
    /// </summary>
    public virtual void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs x)
    {
        if (HideChildElements)
            SortedChildren = Enumerable.Empty<ElementModel>();
        else
        {
            SortChildren();
            Document?.NotifyDocumentChanged();
        }

        ElementModelChangeType action = ElementModelChangeType.Default;
        switch (x.Action)
        {
            case NotifyCollectionChangedAction.Add:
                action = ElementModelChangeType.Added;
                break;
            case NotifyCollectionChangedAction.Remove:
                action = ElementModelChangeType.Removed;
                break;
        }
        Document.OnElementChildrenChanged(this, action);

        OnPropertyChanged(nameof(FilteredChildren));
    }

    /// <summary>
    /// Elements that need tuning come first, because true sorts after false and the order is
    /// descending. Ties sort by Display. ToArray takes a snapshot, and since the setter compares by
    /// reference, each new array raises notifications even when the order is unchanged.
    /// </summary>
    private void SortChildren()
    {
        SortedChildren = Children.OrderByDescending(x => x.NeedsTuning).ThenBy(y => y.Display).ToArray();
    }

    /// <summary>
    /// Recursive, with each parent processed before its children, so ParentElement.InFilter is
    /// already current when a child reads it. With a blank keyword, every node becomes weakly
    /// visible. Otherwise a node matches if its parent matched, so the whole subtree of a match
    /// stays visible, or if its Display contains the keyword case-insensitively. With keyword
    /// "buff", a node shown as "Buff List" matches, all of its descendants inherit the match, and
    /// its ancestors become weakly visible.
    /// </summary>
    internal void Filter(string keyword)
    {
        // Both flags are reset first so results from an earlier keyword do not linger. Ancestors
        // were already reset when they were processed, before this node.
        WeakInFilter = false;
        InFilter = false;
        if (string.IsNullOrWhiteSpace(keyword))
        {
            WeakInFilter = true;
        }
        else
        {
            if (ParentElement?.InFilter ?? false)
                InFilter = true;
            if (!InFilter)
                InFilter = Display?.ToLower()?.Contains(keyword.ToLower()) == true;
            if (InFilter)
                for (var p = ParentElement; p != null && p.InFilter == false && p.WeakInFilter == false; p = p.ParentElement)
                    p.WeakInFilter = true;
        }
        foreach (var child in Children)
            child.Filter(keyword);
        OnPropertyChanged(nameof(FilteredChildren));
    }

    public virtual bool HideChildElements => false;

    #region SortedChildren

    /// <summary>
    /// Despite its name, this field holds the sorted children. The filtering happens in
    /// FilteredChildren.
    /// </summary>
    private IEnumerable<ElementModel> _filteredChildren;
    public IEnumerable<ElementModel> SortedChildren
    {
        get => _filteredChildren;
        protected set
        {
            if (Equals(_filteredChildren, value))
                return;
            _filteredChildren = value;
            IsChanged = true;
            OnPropertyChanged(nameof(FilteredChildren));
            OnPropertyChanged();
        }
    }
    #endregion

    /// <summary>
    /// Evaluated lazily on every read, so it reflects the current flags without being stored.
    /// </summary>
    public IEnumerable<ElementModel> FilteredChildren => SortedChildren.Where(x => x.InFilter || x.WeakInFilter);

    /// <summary>
    /// Checks this node's Display and the Display of every descendant. If none matches, it repeats
    /// the test on ParentElement, whose descendants include this node's siblings, so the search
    /// widens at each step up until ParentElement is null.
    /// </summary>
    public virtual bool HasKeyword(string keyword)
    {
        if ((Display?.ToLower()?.Contains(keyword.ToLower()) != true) &&
                !this.Descendants().OfType<ElementModel>().Any(x => x.Display?.ToLower()?.Contains(keyword.ToLower()) == true))
            return ParentElement?.HasKeyword(keyword) ?? false;
        return true;
    }
        
    #region IsListElement
    private bool _isListElement;

    public bool IsListElement
    {
        get => _isListElement;
        set
        {
            if (_isListElement == value)
                return;
            _isListElement = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Display));
            OnPropertyChanged(nameof(CanDelete));
            OnPropertyChanged(nameof(CanDuplicate));
            OnPropertyChanged();
        }
    }
    #endregion

    #region IsTupleElement
    private bool _isTupleElement;

    public bool IsTupleElement
    {
        get => _isTupleElement;
        set
        {
            if (_isTupleElement == value)
                return;
            _isTupleElement = value;
            IsChanged = true;
            OnPropertyChanged(nameof(CanDelete));
            OnPropertyChanged();
        }
    }
    #endregion

    #region SelectedElement
    /// <summary>
    /// Used on the root element: IsSelected reads and writes the root's value, not this one.
    /// </summary>
    private ElementModel _selectedElement;

    public ElementModel SelectedElement
    {
        get => _selectedElement;
        set
        {
            if (Equals(_selectedElement, value))
                return;
            _selectedElement = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    #endregion

    /// <summary>
    /// Null when the top of the parent chain is not a TuningDocumentModel.
    /// </summary>
    public TuningDocumentModel Document => Root as TuningDocumentModel;

    #region ListElementName
    private string _listElementName;

    public string ListElementName
    {
        get => _listElementName;
        set
        {
            if (string.Equals(_listElementName, value))
                return;
            _listElementName = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Display));
            OnPropertyChanged();
        }
    }
    #endregion

    #region Children
    /// <summary>
    /// Replacing the collection does not move the CollectionChanged handler attached in the
    /// constructor.
    /// </summary>
    private ObservableCollection<ElementModel> _children;
    public ObservableCollection<ElementModel> Children
    {
        get => _children;
        set
        {
            if (Equals(_children, value))
                return;
            _children = value;
            IsChanged = true;
            OnPropertyChanged(nameof(NeedsTuning));
            OnPropertyChanged(nameof(ExportClientBinary));
            // This name matches the explicit IElementModel.Children implementation, so bindings
            // made through the interface also update.
            OnPropertyChanged("SolneNia.TuningEditor.Models.Document.Elements.IElementModel.Children");
            OnPropertyChanged(nameof(AllElements));
            OnPropertyChanged();
        }
    }

        
    /// <summary>
    /// Both casts throw InvalidCastException for an IElementModel that is not an ElementModel. Each
    /// change then goes through OnChildrenChanged.
    /// </summary>
    public void Remove(IElementModel e)
    {
        Children.Remove((ElementModel)e);
    }
    public void Add(IElementModel e)
    {
        Children.Add((ElementModel)e);
    }
    #endregion

    #region Class
    private string _class;

    public string Class
    {
        get => _class;
        set
        {
            if (string.Equals(_class, value))
                return;
            _class = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Class));
        }
    }
    #endregion

    public virtual string Name { get; }

    public ElementModel ViewModel => this;

    #region Description
    /// <summary>
    /// Inherits the nearest ancestor's description when this element has none of its own.
    /// </summary>
    public string Description => _description ?? ParentElement?.Description;
    #endregion

    /// <summary>
    /// Dispatches first on the element's tag. Tunable then branches on its class attribute, and
    /// TunableReference and the remaining Tunable classes branch on the type attribute. Unknown
    /// tags, and Check, fall back to DefaultElementModel.
    /// </summary>
    public static ElementModel Create(XElement e, IElementModel parent)
    {
        ElementModel model = null;
        var sw = DateTime.Now;
        switch (e.Name.LocalName)
        {
            case "Instance":
                model = new InstanceElementModel(e, parent);
                break;
            case "Tunable":
                switch (e.Attribute("class")?.Value)
                {
                    case "TunableLocalizedString":
                        model = new TunableLocalizedStringModel(e, parent);
                        break;
                    case "TunableReference":
                        var type = e.Attribute("type")?.Value;
                        switch (type)
                        {
                            case "slot_type":
                                model = new TunableSlotTypeModel(e, parent);
                                break;
                            case "caspart":
                                model = new CASPartReferenceModel(e, parent);
                                break;
                            case "object":
                                model = new DefinitionReferenceModel(e, parent);
                                break;
                            default:
                                model = new TunableReferenceModel(e, parent);
                                break;
                        }
                        break;
                    default:
                        var classType = e.Attribute("type")?.Value;
                        switch (classType)
                        {
                            case "bool":
                                model = new TunableBooleanModel(e, parent);
                                break;
                            case "ResourceKey":
                                // The resource_types attribute must be present here, since .Value
                                // is read without a null check. Each comparison builds "0x" plus
                                // eight lowercase, zero-padded hex digits, so an attribute written
                                // in uppercase or unpadded matches none of them and becomes a
                                // plain ResourceKeyReferenceModel.
                                var resourceType = e.Attribute("resource_types").Value;
                                if (resourceType == "0x" + DSTImageResource.TuningType.ToString("x8"))
                                    model = new ImageReferenceModel(e, parent);
                                else if (resourceType == "0x" + DSTImageResource.TuningType2.ToString("x8"))
                                    model = new LargeImageReferenceModel(e, parent);
                                else if (resourceType == "0x" + AudioConfigurationResource.TuningType.ToString("x8"))
                                    model = new Shared.ViewModels.Tuning.Document.Elements.AudioReferenceModel(e, parent);
                                else
                                    model = new ResourceKeyReferenceModel(e, parent);
                                break;
                            default:
                                model = new TunableElementModel(e, parent);
                                break;
                        }
                        break;
                }
                break;
            case "TunableEnum":
                model = new TunableEnumElementModel(e, parent);
                break;
            case "TunableVariant":
                model = new TunableVariantElementModel(e, parent);
                break;
            case "TunableList":
                model = new TunableListElementModel(e, parent);
                break;
            case "TunableTuple":
                switch (e.Attribute("class")?.Value)
                {
                    case "TunableColorRGBA":
                        model = new TunableColorRGBAElementModel(e, parent);
                        break;
                    default:
                        model = new TunableTupleElementModel(e, parent);
                        break;
                }
                break;
            case "TdescFragTag":
                // A fragment tag names a reusable description by its class. The first element of
                // that description is copied, so the shared description is left unchanged. The
                // tag's name, description and display are set on the copy; in LINQ to XML, setting
                // a null value removes the attribute. The copy then goes back through Create.
                var root = new TuningRootDescriptionModel(
                    e.Attribute("class")?.Value, null);
                var frag = new XElement(root.TuningDescription.Elements().First());
                frag.SetAttributeValue("name", e.Attribute("name")?.Value);
                frag.SetAttributeValue("description", e.Attribute("description")?.Value);
                frag.SetAttributeValue("display", e.Attribute("display")?.Value);
                model = Create(frag, parent);
                break;
            case "Check":
                model = new DefaultElementModel(e, parent);
                break;
            case "Module":
                model = new ModuleElementModel(e, parent);
                break;
            case "Class":
                model = new ClassElementModel(e, parent);
                break;
            case "EnumItem":
                model = new EnumItemElementModel(e, parent);
                break;
            default:
                model = new DefaultElementModel(e, parent);
                break;
        }
        var duration = DateTime.Now - sw;
        return model;
    }

    public abstract XElement SaveData();

    public abstract XElement EmitClientBinaryData();

    /// <summary>
    /// Pasting is a full load of the XML into this existing node.
    /// </summary>
    public virtual void Paste(XElement xml)
    {
        LoadElement(xml);
    }

    /// <summary>
    /// Saved XML carries the element name in the "n" attribute. A paste is allowed only when that
    /// name equals Name and the tag equals the one SaveData currently produces. A missing "n"
    /// becomes an empty string, which matches only an element with an empty Name.
    /// </summary>
    public virtual bool CanPaste(XElement xml)
    {
        var name = Name;
        var sourceName = xml.Attribute("n")?.Value ?? string.Empty;
        return name == sourceName && SaveData().Name.LocalName == xml.Name.LocalName;
    }

    #region Root
    /// <summary>
    /// Walks Parent links until one is null, so an element with no parent is its own root. A parent
    /// whose weak target has been collected also ends the walk at that point.
    /// </summary>
    public IElementModel Root
    {
        get
        {
            var rootModel = (IElementModel)this;
            while (rootModel.Parent != null)
                rootModel = rootModel.Parent;
            return rootModel;
        }
    }
    #endregion

    #region Parent
    /// <summary>
    /// Reads null when the weak target is gone or is not an IElementModel.
    /// </summary>
    public IElementModel Parent
    {
        get => parent?.Target as IElementModel;
        set
        {
            if (Equals(Parent, value))
                return;
            parent.Target = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ParentElement));
            OnPropertyChanged(nameof(Description));
            OnPropertyChanged(nameof(ExportClientBinary));
            OnPropertyChanged();
        }
    }
    public ElementModel ParentElement => Parent as ElementModel;
    #endregion

    /// <summary>
    /// Recursive. An element with no children reports false, because Any on an empty collection is
    /// false; subclasses override this.
    /// </summary>
    public virtual bool NeedsTuning => Children.Any(x => x.NeedsTuning);

    #region ExportModes
    private string[] _exportModes;

    public string[] ExportModes
    {
        get => _exportModes;
        set
        {
            if (Equals(_exportModes, value))
                return;
            _exportModes = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ExportClientBinary));
            OnPropertyChanged();
        }
    }
    #endregion

    /// <summary>
    /// True if this element, its parent or its grandparent lists client_binary, or if any child's
    /// own test is true. A great-grandchild of a marked node is therefore exported only when its
    /// own subtree qualifies.
    /// </summary>
    public virtual bool ExportClientBinary =>
        ExportModes.Contains("client_binary") ||
            (ParentElement?.ExportModes.Contains("client_binary") ?? false) ||
            (ParentElement?.ParentElement?.ExportModes.Contains("client_binary") ?? null) == true ||
            Children.Any(x => x.ExportClientBinary);

    IEnumerable<IElementModel> IElementModel.Children => Children;

    /// <summary>
    /// When true, ExportElement appends no children and no schema is emitted for this element.
    /// </summary>
    public virtual bool MergeExportElement => false;

    /// <summary>
    /// The schema is emitted before the data and goes into the shared list. Children come from
    /// AllElements, filtered by ExportClientBinary and ordered by Name. That is the same set and
    /// order as the schema's columns, so the data lines up with the schema. Each child recurses
    /// with the same list.
    /// </summary>
    public XElement ExportElement(List<XElement> schemas)
    {
        var item = this;
        item.EmitClientBinarySchema(schemas);

        var xe = item.EmitClientBinaryData();

        if (!MergeExportElement)
        {
            foreach (var child in item.AllElements.Where(x => x.ExportClientBinary).OrderBy(x => x.Name))
            {
                var childElement = child.ExportElement(schemas);

                xe.Add(childElement);
            }
        }
        return xe;
    }        

    /// <summary>
    /// Walks Children, not AllElements, and writes a child only when ShouldSaveChildElement allows
    /// it, so untouched branches are left out of the saved XML.
    /// </summary>
    public virtual XElement SaveElement()
    {
        var element = this;
        var xe = element.SaveData();
        foreach (var child in element.Children.Where(ShouldSaveChildElement))
        {
            var childElement = child.SaveElement();
            xe.Add(childElement);
        }
        return xe;
    }

    /// <summary>
    /// By default, only children that need tuning are saved. Subclasses can widen this.
    /// </summary>
    public virtual bool ShouldSaveChildElement(ElementModel child)
    {
        return child.NeedsTuning;
    }

    #region Loading
    private bool _loading;

    public bool Loading
    {
        get => _loading;
        set
        {
            if (_loading == value)
                return;
            _loading = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    #endregion

    /// <summary>
    /// LoadData runs before the children so the node's own values are set first. List items are
    /// rebuilt, one for each saved child. Tuple members are matched by "n", and a match found among
    /// the potential elements is moved into Children. For any other node, only existing children
    /// with a matching name are loaded. Saved elements that match nothing are ignored.
    /// </summary>
    public void LoadElement(XElement xe)
    {
        Loading = true;
        var item = this;
        item.LoadData(xe);
        var list = item as TunableListElementModel;
        var tuple = item as TunableTupleElementModel;
        foreach (var ixe in xe.Elements())
        {
            if (list != null)
            {
                // Each item starts from a copy of TemplateItem, so the template itself is not
                // changed. The item is loaded before it is added, so its data is in place when
                // OnChildrenChanged fires.
                var child = Create(new XElement(list.TemplateItem), list);
                child.LoadElement(ixe);
                list.Children.Add(child);
            }
            else if (tuple != null)
            {
                // Union puts current Children first, so among duplicate names an existing child
                // wins over a potential one.
                var child = tuple.Children.Union(tuple.PotentialElements).FirstOrDefault(x => x.Name == ixe.Attribute("n")?.Value);
                if (child != null)
                {
                    child.LoadElement(ixe);
                    if (!tuple.Children.Contains(child))
                    {
                        tuple.PotentialElements.Remove(child);
                        tuple.Children.Add(child);
                    }

                }
            }
            else
            {
                var name = ixe.Attribute("n")?.Value;
                var child = item.Children.FirstOrDefault(x => x.Name == name);
                child?.LoadElement(ixe);
            }

        }
        // Lists are numbered after every item is added. Sorting happens once, at the end, through
        // OnChildrenLoaded.
        list?.NumberElements();
        OnChildrenLoaded();
        Loading = false;
    }

    public virtual void OnChildrenLoaded()
    {
        SortChildren();
    }

    /// <summary>
    /// The set used by export and schema generation. Subclasses can return more than Children.
    /// </summary>
    public virtual IEnumerable<ElementModel> AllElements => Children;

    #region InFilter
    /// <summary>
    /// Both filter flags start true, so everything shows before any filter runs.
    /// </summary>
    private bool _inFilter = true;

    public bool InFilter
    {
        get => _inFilter;
        set
        {
            if (_inFilter == value)
                return;
            _inFilter = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    #endregion

    #region WeakInFilter
    private bool _weakInFilter = true;

    public bool WeakInFilter
    {
        get => _weakInFilter;
        set
        {
            if (_weakInFilter == value)
                return;
            _weakInFilter = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    #endregion

    #region Depth
    private int _depth;

    public int Depth
    {
        get => _depth;
        set
        {
            if (_depth == value)
                return;
            _depth = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    #endregion

    /// <summary>
    /// Returns without a schema in these cases: merged elements, lists, elements with no class, a
    /// class already in the list, or no elements. A list's items still emit their own schemas
    /// through ExportElement. A schema is kept only when SchemaHashMap has a hash for the class.
    /// Otherwise it is dropped, so each later element of that class builds it again.
    /// </summary>
    public virtual void EmitClientBinarySchema(List<XElement> schemas)
    {
        if (MergeExportElement ||
            this is TunableListElementModel ||
            string.IsNullOrEmpty(Class) ||
            schemas.Any(x => x.Attribute("name")?.Value == Class) ||
            !AllElements.Any())
        {
            return;
        }

        var schema = new XElement(XName.Get("Schema"),
            new XAttribute(XName.Get("name"), Class),
            new XElement("Columns",
                AllElements.OrderBy(x => x.Name).Where(x => x.ExportClientBinary).Select(x =>
                new XElement(XName.Get("Column"),
                    new XAttribute(XName.Get("name"), x.Name),
                    new XAttribute(XName.Get("type"), x.GetSchemaColumnType()),
                    new XAttribute(XName.Get("flags"), @"0x00000000")))));

        if (SchemaHashMap.Map.ContainsKey(Class))
        {
            schema.Add(new XAttribute("schema_hash", SchemaHashMap.Map[Class]));
            schemas.Add(schema);
        }
    }

    /// <summary>
    /// The column type this element reports when it appears as a column in its parent's schema.
    /// </summary>
    public virtual string GetSchemaColumnType()
    {
        return @"Object";
    }

    public override string ToString()
    {
        return Display;
    }

    /// <summary>
    /// Detaches only from the current Children collection. It does not dispose the children.
    /// </summary>
    public void Dispose()
    {
        if (Children != null)
            Children.CollectionChanged -= OnChildrenChanged;
    }
}
