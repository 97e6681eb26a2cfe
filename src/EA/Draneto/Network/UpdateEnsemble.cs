/*
 * Message describing a change to an ensemble's membership: an update kind, the ensemble id and a
 * sim id, all optional and backed by nullable fields so protobuf-net writes each only after a
 * setter has stored it. Setters ignore unchanged values and otherwise mark the object changed and
 * notify.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ProtoBuf;
using System.Windows;
using ProtoBuf.Meta;
using System.IO.Compression;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class UpdateEnsemble : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// ADD_MEMBER is 0 and REMOVE_MEMBER is 1, so an unset update_type reads as ADD_MEMBER.
        /// </summary>
        [global::ProtoBuf.ProtoContract()]
        public enum UpdateType
        {
            ADD_MEMBER,
            REMOVE_MEMBER,
        }

        [global::ProtoBuf.ProtoMember(1)]
        [global::System.ComponentModel.DefaultValue(UpdateType.ADD_MEMBER)]
        public UpdateType update_type
        {
            get => __pbn__update_type.GetValueOrDefault();
            set
            {
                // Example: on a fresh message, assigning ADD_MEMBER equals the getter's default
                // and returns, so nothing is written; REMOVE_MEMBER is stored and serialized, and
                // a later ADD_MEMBER is then stored too.
                if (update_type == value)
                    return;
                __pbn__update_type = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeupdate_type() => __pbn__update_type != null;
        public void Resetupdate_type() => __pbn__update_type = null;
        private UpdateType? __pbn__update_type;

        [global::ProtoBuf.ProtoMember(2)]
        public ulong ensemble_id
        {
            get => __pbn__ensemble_id.GetValueOrDefault();
            set
            {
                if (ensemble_id == value)
                    return;
                __pbn__ensemble_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializeensemble_id() => __pbn__ensemble_id != null;
        public void Resetensemble_id() => __pbn__ensemble_id = null;
        private ulong? __pbn__ensemble_id;

        [global::ProtoBuf.ProtoMember(3)]
        public ulong sim_id
        {
            get => __pbn__sim_id.GetValueOrDefault();
            set
            {
                if (sim_id == value)
                    return;
                __pbn__sim_id = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;
        private ulong? __pbn__sim_id;
    }
}
