/*
 * Edits a list of objects in a dialog. The list is first wrapped into observable item view models,
 * and the add, copy, remove and clear commands work only on those items. Save writes the items
 * back into the list through reflection, turning value wrappers back into plain values, and then
 * closes the window; cancel only closes it. Arrays are rebuilt as a new instance, so callers read
 * the result from Final. Window must be set before save or cancel run, and Dispose detaches every
 * item's change handler.
 */
using SolneNia.Core;
using SolneNia.Data.IO.Core;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Input;

namespace SolneNia.ViewModels.Warehouse;


public class WarehouseResourceListEditorViewModel : ViewModelBase, IDisposable
{
    /// <summary>
    /// Holds the caller's list. On save it is replaced by a new array for array types; otherwise it
    /// is cleared and refilled in place, or created if it was null.
    /// </summary>
    protected System.Collections.IList original_list;
    protected ObservableCollection<WarehouseResourceListItemViewModel> items;
    protected WarehouseResourceListItemViewModel selected_item;
    protected IEnumerable<Type> new_item_types;
    protected Type selected_new_item_type;
    protected ICommand add_command;
    protected ICommand copy_command;
    protected ICommand remove_command;
    protected ICommand clear_command;
    protected ICommand save_command;
    protected ICommand cancel_command;
    private IWindow window;
    protected object parent_object;
    /// <summary>
    /// Chooses the save path: an array type gets a new array of its element type, and any other
    /// type is created through its parameterless constructor when the list was null.
    /// </summary>
    private readonly Type originalListType;

    public System.Collections.IList Final 
        => original_list;

    /// <summary>
    /// Each item exposes this same list as its own Actions, so a change here applies to all rows.
    /// </summary>
    public List<WarehouseResourceListItemCommand> Actions 
        { 
        get => _actions;
        set
        {
            if (Equals(_actions, value))
                return;

            _actions = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Actions));
        }
    }

    private List<WarehouseResourceListItemCommand> _actions;

    public string FilterText
    { 
        get => _filter_text;
        set 
        {
            if (string.Equals(_filter_text, value, StringComparison.Ordinal))
                return;

            _filter_text = value;
            IsChanged = true;
            // FilteredItems is computed from FilterText, so bindings to it must be told to
            // refresh.
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(FilterText));
        } 
    }

    private string _filter_text;

    public WarehouseResourceListEditorViewModel(System.Collections.IList list, IEnumerable<Type> newItemTypes, object parent_object, Type originalListType)
    {
        this.parent_object = parent_object;
        this.originalListType = originalListType;
        original_list = list;
        new_item_types = newItemTypes;
        // A null list gives no items. OfType drops null elements, so they never reach CreateItem
        // and are absent after a save.
        items = new ObservableCollection<WarehouseResourceListItemViewModel>(list?.OfType<object>().Select(x => new WarehouseResourceListItemViewModel(CreateItem(x), this)) ?? Enumerable.Empty<WarehouseResourceListItemViewModel>());
        // Any add or remove raises a change for FilteredItems, which is how the filtered view
        // follows the edits.
        items.CollectionChanged += OnCollectionChanged;
        add_command = new GenericUserCommand(AddCommandExecute);
        remove_command = new GenericUserCommand(RemoveCommandExecute);
        copy_command = new GenericUserCommand(CopyCommandExecute);
        clear_command = new GenericUserCommand(ClearCommandExecute);
        save_command = new GenericUserCommand(SaveCommandExecute);
        cancel_command = new GenericUserCommand(CancelCommandExecute);
        SelectedItem = items.FirstOrDefault();
        selected_new_item_type = new_item_types.FirstOrDefault();
        this.Actions = new List<WarehouseResourceListItemCommand>();
    }

    private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        this.OnPropertyChanged(nameof(FilteredItems));
    }

    /// <summary>
    /// Wraps an element whose exact runtime type is not among the new item types into the first of
    /// those types, through a constructor that takes the element as its only argument. For example,
    /// if that first type is ValueItem&lt;int&gt;, the int 5 becomes such an item that holds 5.
    /// Elements whose type is listed are kept as they are.
    /// </summary>
    private object CreateItem(object x)
    {
        if (!new_item_types.Contains(x.GetType()))
            return Activator.CreateInstance(new_item_types.First(), new object[] { x });
        else
            return x;
    }

    /// <summary>
    /// Uses the selected type's parameterless constructor. If there is none, it uses a constructor
    /// that takes the parent object's exact type and passes the parent object in. The new item is
    /// then selected.
    /// </summary>
    protected virtual void AddCommandExecute()
    {
        List<object> parameters = new List<object>();
        var constructor = selected_new_item_type.GetConstructor(Array.Empty<Type>());
        if (constructor is null)
        {
            constructor = selected_new_item_type.GetConstructor(new Type[] { parent_object.GetType() });
            if (constructor is not null)
            {
                parameters.Add(parent_object);
            }
        }
        items.Add(new WarehouseResourceListItemViewModel(constructor.Invoke(parameters.ToArray()), this));
        SelectedItem = Items.LastOrDefault();
    }

    /// <summary>
    /// Snapshots the selection first, because SelectedItems is a lazy query over items and removing
    /// entries while it is being enumerated would throw. Each removed item is disposed to detach
    /// its change handler.
    /// </summary>
    protected virtual void RemoveCommandExecute()
    {
        foreach (var item in SelectedItems.ToArray())
        {
            item.Dispose();
            items.Remove(item);
        }
        SelectedItem = Items.FirstOrDefault();
    }

    protected virtual void CancelCommandExecute()
    {
        Window.Close();
    }

    protected virtual void SaveCommandExecute()
    {
        if (this.originalListType.IsArray)
        {
            // If there was no array and there are no items, the result stays null rather than an
            // empty array.
            if (original_list is not null || items.Count != 0)
            {
                var elementType = this.originalListType.GetElementType();
                var valueItemType = typeof(ValueItem<>).MakeGenericType(elementType);
                var valueItemProp = valueItemType.GetProperty("Value");
                // A new array is created, so Final then returns a different instance from the one
                // passed in.
                this.original_list = Array.CreateInstance(elementType, items.Count);
                for (int i = 0; i < items.Count; i++)
                {
                    var value = items[i].Data;
                    // Only data whose exact type is ValueItem of the element type is unwrapped.
                    // For example, such a ValueItem<int> holding 3 is stored as 3 in the int
                    // array.
                    if (value is not null && value.GetType() == valueItemType)
                    {
                        value = valueItemProp.GetValue(value);
                    }

                    this.original_list[i] = value;
                }
            }
        }
        else
        {
            // A null list with no items stays null.
            if (items.Count > 0 || original_list != null)
            {
                if (original_list is null)
                {
                    original_list = (System.Collections.IList)Activator.CreateInstance(this.originalListType);
                }
                else
                {
                    // The existing instance is cleared and refilled, so holders of that reference
                    // see the edits.
                    original_list.Clear();
                }

                var listGenericArgs = this.originalListType.GetGenericArguments();
                // A wrapper type is worked out only for a list with a single type argument that is
                // a value type or string. Otherwise it is null, no data matches it, and every item
                // is added unchanged.
                var valueItemType = listGenericArgs.Length == 1 && (listGenericArgs[0].IsValueType || listGenericArgs[0] == typeof(string))
                    ? typeof(ValueItem<>).MakeGenericType(listGenericArgs) 
                    : null;
                var valueItemProp = valueItemType?.GetProperty("Value");

                foreach (var item in items)
                {
                    var value = item.Data;
                    if (value is not null && value.GetType() == valueItemType)
                    {
                        value = valueItemProp.GetValue(value);
                    }
                    original_list.Add(value);
                }
            }

        }
        Window.Close();
    }

    /// <summary>
    /// Removes only the items that match the current filter, or all of them when the filter is
    /// blank. The filter is then reset so the remaining items show again.
    /// </summary>
    protected virtual void ClearCommandExecute()
    {
        foreach (var item in FilteredItems.ToArray())
        {
            item.Dispose();
            items.Remove(item);
        }
        FilterText = string.Empty;
    }

    /// <summary>
    /// Copies are appended after all existing items, and the last one becomes selected.
    /// </summary>
    protected virtual void CopyCommandExecute()
    {
        foreach (var original in SelectedItems.ToArray())
        {
            var copy = original.Data.Copy();
            items.Add(new WarehouseResourceListItemViewModel(copy, this));
        }
        SelectedItem = Items.LastOrDefault();
    }

    /// <summary>
    /// Only detaches the handlers; the items stay in the collection.
    /// </summary>
    public void Dispose()
    {
        if (items is not null)
        {
            foreach (var i in items.ToArray())
            {
                i.Dispose();
            }
        }
    }

    /// <summary>
    /// Counts NewItemTypes by enumerating the sequence again on each read.
    /// </summary>
    public bool HasMultipleTypes 
        => NewItemTypes.Count() > 1;

    public WarehouseResourceListItemViewModel SelectedItem
    {
        get => selected_item;
        set
        {
            if (Equals(value, selected_item))
                return;

            selected_item = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedItem));
        }
    }

    public ICommand ClearCommand 
        => clear_command;

    public Type SelectedNewItemType
    {
        get => selected_new_item_type;
        set
        {
            if (Equals(value, selected_new_item_type))
                return;

            selected_new_item_type = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedNewItemType));
        }
    }

    public ICommand SaveCommand 
        => save_command;

    public ICommand CancelCommand 
        => cancel_command;

    public IEnumerable<WarehouseResourceListItemViewModel> SelectedItems 
        => items.Where(x => x.IsSelected);

    public ICommand AddCommand 
        => add_command;

    public ICommand CopyCommand 
        => copy_command;

    public ICommand RemoveCommand 
        => remove_command;

    public IEnumerable<Type> NewItemTypes
    {
        get => new_item_types;
        set
        {
            if (!Equals(value, new_item_types))
            {
                new_item_types = value;
                OnPropertyChanged(nameof(NewItemTypes));
            }

            // Raises these notifications even when the value is unchanged.
            IsChanged = true;
            OnPropertyChanged(nameof(HasMultipleTypes));
        }
    }

    public ObservableCollection<WarehouseResourceListItemViewModel> Items
    {
        get => items;
        set
        {
            if (Equals(value, items))
                return;

            items = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedItems));
            OnPropertyChanged(nameof(FilteredItems));
            OnPropertyChanged(nameof(Items));
        }
    }

    /// <summary>
    /// Matches items on their ToString text as a case-insensitive substring, so the filter "ab"
    /// keeps "xABy". A whitespace-only filter keeps every item.
    /// </summary>
    public IEnumerable<WarehouseResourceListItemViewModel> FilteredItems 
        => Items.Where(x => string.IsNullOrWhiteSpace(FilterText) || x.ToString().Contains(FilterText, StringComparison.InvariantCultureIgnoreCase));

    public virtual bool CanCopy => true;

    public virtual bool CanDelete => true;

    public virtual bool CanAdd => true;

    public virtual bool CanClear => true;

    public IWindow Window
    {
        get => window;
        set
        {
            if (Equals(window, value))
                return;

            window = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Window));
        }
    }
}

/// <summary>
/// Pairs a caption with a command for a row's action list. The parent editor is kept for derived
/// types to use.
/// </summary>
public class WarehouseResourceListItemCommand : ViewModelBase
{
    private string _commandText;
    private ICommand _command;

    protected WarehouseResourceListEditorViewModel parent;

    public WarehouseResourceListItemCommand(WarehouseResourceListEditorViewModel parent)
    {
        this.parent = parent;
    }

    public string CommandText
    {
        get => _commandText;
        set
        {
            if (string.Equals(_commandText, value, StringComparison.Ordinal))
                return;

            _commandText = value;
            IsChanged = true;
            OnPropertyChanged(nameof(CommandText));
        }
    }

    public ICommand Command
    {
        get => _command;
        set
        {
            if (Equals(_command, value))
                return;

            _command = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Command));

        }
    }
}

/// <summary>
/// Wraps one list element for display and selection. If the element raises PropertyChanged, the
/// wrapper raises a DisplayText change so the row's label refreshes. Dispose removes that
/// subscription.
/// </summary>
public class WarehouseResourceListItemViewModel : ViewModelBase, ISelectableItem, IDisposable
{
    private bool is_selected;
    private object data;
    private WarehouseResourceListEditorViewModel parent;

    public List<WarehouseResourceListItemCommand> Actions
        => parent.Actions;

    public WarehouseResourceListItemViewModel(object data, WarehouseResourceListEditorViewModel parent)
    {
        this.data = data;
        this.parent = parent;
        // The handler is subscribed only to the data given here, and Dispose detaches it from the
        // data held at that time.
        if (this.data is INotifyPropertyChanged prop)
        {
            prop.PropertyChanged += OnItemPropertyChanged;
        }
    }

    private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        OnPropertyChanged(nameof(DisplayText));
    }

    public void Dispose()
    {
        if (this.data is INotifyPropertyChanged prop)
        {
            prop.PropertyChanged -= OnItemPropertyChanged;
        }
    }

    /// <summary>
    /// Both the display text and the filter use the data's own ToString.
    /// </summary>
    public override string ToString() => data.ToString();

    public string DisplayText
        => ToString();

    public object Data
    {
        get => data;
        set
        {
            if (Equals(value, data))
                return;

            data = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Data));
        }
    }

    public bool IsSelected
    {
        get => is_selected;
        set
        {
            if (is_selected == value)
                return;

            if (value.Equals(is_selected))
                return;

            is_selected = value;
            IsChanged = true;
            OnPropertyChanged(nameof(IsSelected));
        }
    }
}
