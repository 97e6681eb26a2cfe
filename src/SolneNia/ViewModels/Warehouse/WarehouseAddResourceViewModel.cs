/*
 * Backs the dialog for adding a resource to a package. It holds the type, group and instance, the
 * public types sorted by localized name, and whether the type choice is locked. Each setter does
 * nothing when the value is unchanged; otherwise it marks IsChanged and raises a change
 * notification. Validate rejects a key that the package already holds.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.ViewModels.Warehouse;

public class WarehouseAddResourceViewModel : ViewModelBase
{
    private WarehouseTypeViewModel _selectedType;
    private uint _type;
    private uint _group;
    private ulong _instance;
    private WarehousePackageViewModel package;
    private IEnumerable<WarehouseTypeViewModel> _types;
    private bool _readOnlyType;

    public WarehouseAddResourceViewModel(WarehousePackageViewModel package, uint type = 0, uint group = 0, ulong instance = 0)
    {
        this.package = package;

        Type = type;
        Group = group;
        Instance = instance;
        // A nonzero type passed in locks the type choice.
        ReadOnlyType = type != 0;
        Types = WarehouseResourceClassMap.Instance.PublicTypes.OrderBy(x => x.LocalizedName);
        // The first type in name order is the default. When a type is given, it is replaced by the
        // matching entry, or by null if no public type has that id.
        SelectedType = Types.FirstOrDefault();

        if (type > 0)
        {
            SelectedType = Types.FirstOrDefault(x => x.TypeId == type);
        }
    }

    public WarehouseTypeViewModel SelectedType
    {
        get
        {
            return _selectedType;
        }
        set
        {
            if (Equals(_selectedType, value)) return;
            _selectedType = value;
            IsChanged = true;
            OnPropertyChanged("SelectedType");
        }
    }

    public IEnumerable<WarehouseTypeViewModel> Types
    {
        get
        {
            return _types;
        }
        set
        {
            if (Equals(_types, value)) return;
            _types = value;
            IsChanged = true;
            OnPropertyChanged("Types");
        }
    }

    public uint Type
    {
        get
        {
            return _type;
        }

        set
        {
            if (_type == value) return;
            _type = value;
            IsChanged = true;
            OnPropertyChanged("Type");
        }
    }

    public uint Group
    {
        get
        {
            return _group;
        }

        set
        {
            if (_group == value) return;
            _group = value;
            IsChanged = true;
            OnPropertyChanged("Group");
        }
    }

    public ulong Instance
    {
        get
        {
            return _instance;
        }

        set
        {
            if (_instance == value) return;
            _instance = value;
            IsChanged = true;
            OnPropertyChanged("Instance");
        }
    }

    public bool ReadOnlyType
    {
        get
        {
            return _readOnlyType;
        }
        set
        {
            if (_readOnlyType == value) return;
            _readOnlyType = value;
            IsChanged = true;
            OnPropertyChanged("ReadOnlyType");
        }
    }

    /// <summary>
    /// The check uses SelectedType.TypeId rather than the Type property. It returns false at the
    /// first resource in the package whose type, group and instance all match, and true if there is
    /// none.
    /// </summary>
    public bool Validate()
    {
        foreach (var key in package.Resources.Select(x => x.Key))
        {
            if (key.Type == SelectedType.TypeId && key.Group == Group && key.Instance == Instance)
            {
                return false;
            }
        }
        
        return true;
    }
}
