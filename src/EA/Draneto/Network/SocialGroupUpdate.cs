/*
 * Protobuf message listing social group members, each a nested entry with a required sim id and an
 * optional context id, both encoded as fixed64. The outer list is get-only and filled in place;
 * each member tracks its own edits, while adding or removing members raises nothing.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class SocialGroupUpdate : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<SocialGroupUpdate.SocialGroupMember> members { get; } = new List<SocialGroupUpdate.SocialGroupMember>();

        [ProtoContract]
        public class SocialGroupMember : ViewModelBase, IExtensible
        {
            private IExtension __pbn__extensionData;
            private ulong simId;
            /// <summary>
            /// Nullable so the optional context id can be absent; the getter reports 0 in that
            /// case.
            /// </summary>
            private ulong? __pbn__social_context_bit_id;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
              => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            /// <summary>
            /// Required and fixed-size, so every encoded member carries an eight-byte sim id, even
            /// when it is 0.
            /// </summary>
            [ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
            public ulong sim_id
            {
                get => simId;
                set
                {
                    if ((long)simId == (long)value)
                        return;
                    simId = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(sim_id));
                }
            }

            [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
            public ulong social_context_bit_id
            {
                get => this.__pbn__social_context_bit_id ?? 0UL;
                set
                {
                    // On a fresh member, setting 0 returns here with the field still absent, while
                    // setting 7 stores it and marks it present.
                    if ((long)this.social_context_bit_id == (long)value)
                        return;
                    this.__pbn__social_context_bit_id = new ulong?(value);
                    IsChanged = true;
                    OnPropertyChanged(nameof(social_context_bit_id));
                }
            }
            /// <summary>
            /// protobuf-net calls this to decide whether to write the context id.
            /// </summary>
            public bool ShouldSerializesocial_context_bit_id() => this.__pbn__social_context_bit_id.HasValue;
            public void Resetsocial_context_bit_id() => this.__pbn__social_context_bit_id = new ulong?();
        }
    }
}
