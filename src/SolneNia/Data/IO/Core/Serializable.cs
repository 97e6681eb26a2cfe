/*
 * Base for editable binary records: subclasses implement Read and Write over a stream and get
 * change notification from ViewModelBase. It converts 32-bit hashes to display text through an
 * overridable lookup and back again. It also serves as its own type descriptor, so property grids
 * show the instance's properties minus those dropped by FilterUnbrowsableProps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using SolneNia.Core;
using SolneNia.Logging;
using SolneNia.ViewModels;

namespace SolneNia.Data.IO.Core;

[ExpandableObject]
public abstract class Serializable : ViewModelBase, ISerializable, ICustomTypeDescriptor {
    public abstract void Read(Stream stream);
    public abstract void Write(Stream stream);

    public override string ToString() {
        return GetType().Name;
    }

    /// <summary>
    /// The default returns a new, empty dictionary on every call, so names stored by SetHashString
    /// persist only when an override returns a kept dictionary.
    /// </summary>
    protected virtual IDictionary<uint, string> HashLookup() {
        return new Dictionary<uint, string>();
    }

    protected string GetHashedString(uint hash) {
        var hashLookup = HashLookup();
        // Unknown hashes show as "0x" plus 8 uppercase hex digits: 0x1A becomes "0x0000001A".
        return !hashLookup.ContainsKey(hash) ? $"0x{hash:X8}" : hashLookup[hash];
    }

    protected void SetHashString(ref uint hash, string value) {
        var hashLookup = HashLookup();
        // "0x0000001A" parses to 26; a value that fails to parse is logged and the hash keeps its
        // old value.
        if (value.StartsWith("0x")) {
            try {
                hash = Convert.ToUInt32(value.Replace("0x", ""), 16);
            }
            catch (Exception exception) {
                BRADATOLog.Instance.Log(exception);
            }
        }

        // The text is stored under the current hash only when none is stored yet, so an existing
        // name is never overwritten; text without "0x" is stored under the unchanged hash.
        if (!hashLookup.ContainsKey(hash)) {
            hashLookup[hash] = value;
        }
    }

    #region [ CustomTypeDescriptor ]

    public AttributeCollection GetAttributes() {
        // Passing true makes TypeDescriptor skip custom type descriptors, which prevents it from
        // calling back into this class without end; each member below does the same.
        return TypeDescriptor.GetAttributes(this, true);
    }

    public string GetClassName() {
        return TypeDescriptor.GetClassName(this, true);
    }

    public string GetComponentName() {
        return TypeDescriptor.GetComponentName(this, true);
    }

    public TypeConverter GetConverter() {
        return TypeDescriptor.GetConverter(this, true);
    }

    public EventDescriptor GetDefaultEvent() {
        return TypeDescriptor.GetDefaultEvent(this, true);
    }

    public PropertyDescriptor GetDefaultProperty() {
        return TypeDescriptor.GetDefaultProperty(this, true);
    }

    public object GetEditor(Type editorBaseType) {
        return TypeDescriptor.GetEditor(this, editorBaseType, true);
    }

    public EventDescriptorCollection GetEvents(Attribute[] attributes) {
        return TypeDescriptor.GetEvents(this, attributes, true);
    }

    public EventDescriptorCollection GetEvents() {
        return TypeDescriptor.GetEvents(this, true);
    }

    public PropertyDescriptorCollection GetProperties(Attribute[] attributes) {
        var props = TypeDescriptor.GetProperties(this, attributes, true);
        return props.FilterUnbrowsableProps();
    }

    public PropertyDescriptorCollection GetProperties() {
        var props = TypeDescriptor.GetProperties(this, true);
        return props.FilterUnbrowsableProps();
    }

    public object GetPropertyOwner(PropertyDescriptor pd) {
        // Every property descriptor comes from this instance, so the instance owns all of them.
        return this;
    }

    #endregion
}
