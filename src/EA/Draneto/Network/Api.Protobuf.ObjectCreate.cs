/*
 * Holds one protobuf-net message: a uint array of components (field 1), a required nested
 * OperationList (field 2), a required def_id (field 3) and two optional flags (fields 4 and 5).
 * Every setter returns early on an equal value; otherwise it stores the value, sets IsChanged and
 * calls OnPropertyChanged with a hand-written name string. The two flags keep nullable backing
 * fields, so an unset flag reads as its default but is left off the wire. Their ShouldSerialize
 * and Reset methods report and clear that unset state.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace EA.Draneto.Network {
  [global::ProtoBuf.ProtoContract()]
  public class ObjectCreate : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  
    private uint[] _components;
    [global::ProtoBuf.ProtoMember(1)]
    public uint[] components {
      get => _components;
      set
      {
        // Arrays compare by reference here, so a new array with equal contents still counts as a
        // change, and editing elements in place runs no setter at all.
        if (object.Equals(_components, value)) return;
        _components = value;
        IsChanged = true;
        OnPropertyChanged("components");
      }
    }

    private Network.OperationList _operation_list;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Network.OperationList operation_list {
      get => _operation_list;
      set
      {
        if (object.Equals(_operation_list, value)) return;
        _operation_list = value;
        IsChanged = true;
        OnPropertyChanged("operation_list");
      }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
    public ulong def_id {
      get => _def_id;
      set
      {
        if (_def_id == value) return;
        _def_id = value;
        IsChanged = true;
        OnPropertyChanged("def_id");
      }
    }
    private ulong _def_id = default;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool visible_to_automation {
      get => __pbn__visible_to_automation ?? true;
      set
      {
        // The check goes through the getter. On a fresh object this reads true, so assigning true
        // returns early and leaves the field null and unwritten. Assigning false stores it and
        // makes ShouldSerializevisible_to_automation return true.
        if (visible_to_automation == value) return;
        __pbn__visible_to_automation = value;
        IsChanged = true;
        OnPropertyChanged("visible_to_automation");
      }
    }
    public bool ShouldSerializevisible_to_automation() => __pbn__visible_to_automation != null;
    public void Resetvisible_to_automation() => __pbn__visible_to_automation = null;
    private bool? __pbn__visible_to_automation;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool notify_on_load {
      get => __pbn__notify_on_load ?? false;
      set
      {
        if (notify_on_load == value) return;
        __pbn__notify_on_load = value;
        IsChanged = true;
        OnPropertyChanged("notify_on_load");
      }
    }
    public bool ShouldSerializenotify_on_load() => __pbn__notify_on_load != null;
    public void Resetnotify_on_load() => __pbn__notify_on_load = null;
    private bool? __pbn__notify_on_load;
  
  }
}
