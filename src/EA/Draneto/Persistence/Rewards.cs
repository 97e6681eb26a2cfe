/*
 * Wraps a repeated list of Reward entries, each carrying a required instance number, as
 * protobuf-net messages.
 */
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Persistence;

/// <summary>
/// An EA save-data protobuf message.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class Rewards : ViewModelBase, global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// The list is get-only and created up front, so protobuf-net fills this same instance while
    /// reading and it is never null; adding or removing entries passes through no setter, so
    /// IsChanged is not set here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public List<Reward> rewards { get; } = new();

    [global::ProtoBuf.ProtoContract()]
    public class Reward : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong __pbn__instance;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong instance
        {
            get => __pbn__instance;
            set
            {
                // Only a differing value marks this entry changed, and nothing here notifies the
                // enclosing Rewards object.
                if (__pbn__instance != value)
                {
                    __pbn__instance = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(instance));
                }
            }
        }
    }
}
