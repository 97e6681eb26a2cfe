using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    /// <summary>
    /// Fields 1 to 9 are always written. Fields 10 to 13 are optional: each keeps a nullable
    /// backing value, and protobuf-net writes it only when that value is set.
    /// </summary>
    [ProtoContract()]
    public class LotDescription : ViewModelBase, ProtoBuf.IExtensible
    {
        [ProtoMember(1, IsRequired = true)]
        public uint id {
            get { return ckj; }
            // Each setter returns early on an equal value, so IsChanged and the change notice fire
            // only on a real edit.
            set { if (ckj == value) return; ckj = value; IsChanged = true; OnPropertyChanged("id"); }
        }
        [ProtoMember(2, IsRequired = true)]
        public Vector3 position
        {
            get { return ckk; }
            set {
                if (object.Equals(ckk, value)) return;
                ckk = value; IsChanged = true; OnPropertyChanged("position"); }
        }
        [ProtoMember(3, IsRequired = true)]
        public float rotation {
            get { return ckl; }
            set { if (ckl == value) return; ckl = value; IsChanged = true; OnPropertyChanged("rotation"); }
        }
        [ProtoMember(4, IsRequired = true)]
        public int tilesize_x {
            get { return ckm; }
            set { if (ckm == value) return; ckm = value; IsChanged = true; OnPropertyChanged("tilesize_x"); }
        }
        [ProtoMember(5, IsRequired = true)]
        public int tilesize_z {
            get { return ckn; }
            set { if (ckn == value) return; ckn = value; IsChanged = true; OnPropertyChanged("tilesize_z"); }
        }

        [ProtoMember(6, IsRequired = true)]
        public ulong owner_family_id {
            get { return cko; }
            set { if (cko == value) return; cko = value; IsChanged = true; OnPropertyChanged("owner_family_id"); }
        }

        [ProtoMember(7, IsRequired = true)]
        public int min_level {
            get { return ckp; }
            set { if (ckp == value) return; ckp = value; IsChanged = true; OnPropertyChanged("min_level"); }
        }

        [ProtoMember(8, IsRequired = true)]
        public int max_level {
            get { return ckq; }
            set { if (ckq == value) return; ckq = value; IsChanged = true; OnPropertyChanged("max_level"); }
        }

        [ProtoMember(9, IsRequired = true)]
        public bool playableLot {
            get { return ckr; }
            set { if (ckr == value) return; ckr = value; IsChanged = true; OnPropertyChanged("playableLot"); }
        }

        [ProtoMember(10)]
        public int lot_price
        {
            // An unset price reads as 0.
            get { return __pbn__lot_price.GetValueOrDefault(); }
            set {
                // The check reads through the getter, so setting 0 on an unset price returns early
                // and leaves it unset. It is then still left out of the output.
                if (lot_price == value) return; __pbn__lot_price = value; IsChanged = true; OnPropertyChanged("lot_price");
            }
        }

        /// <summary>
        /// protobuf-net calls this by name to decide whether to write field 10. Renaming the
        /// property or this method breaks that link.
        /// </summary>
        public bool ShouldSerializelot_price() => __pbn__lot_price != null;
        /// <summary>
        /// Clears the value without setting IsChanged or raising a change notice.
        /// </summary>
        public void Resetlot_price() => __pbn__lot_price = null;

        #region Lot Type
        [ProtoMember(11)]
        public ulong blueprint_id
        {
            get { return __pbn__blueprint_id.GetValueOrDefault(); }
            set {
                // As with lot_price, setting 0 while the field is unset keeps it unset.
                if (blueprint_id == value) return; __pbn__blueprint_id = value; IsChanged = true; OnPropertyChanged("blueprint_id");
            }
        }
        public bool ShouldSerializeblueprint_id() => __pbn__blueprint_id != null;
        public void Resetblueprint_id() => __pbn__blueprint_id = null;

        [ProtoMember(12)]
        public uint active_plex
        {
            get { return __pbn__active_plex.GetValueOrDefault(); }
            set {
                if (active_plex == value) return; __pbn__active_plex = value; IsChanged = true; OnPropertyChanged("active_plex");
            }
        }
        public bool ShouldSerializeactive_plex() => __pbn__active_plex != null;
        public void Resetactive_plex() => __pbn__active_plex = null;

        [ProtoMember(13)]
        public uint building_type
        {
            get { return __pbn__building_type.GetValueOrDefault(); }
            set {
                if (building_type == value) return; __pbn__building_type = value; IsChanged = true; OnPropertyChanged("building_type");
            }
        }
        public bool ShouldSerializebuilding_type() => __pbn__building_type != null;
        public void Resetbuilding_type() => __pbn__building_type = null;
        #endregion Lot Type

        /// <summary>
        /// Holds fields this class does not declare, so they survive a read and write.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private uint ckj;
        private Vector3 ckk;
        private float ckl;
        private int ckm;
        private int ckn;
        private ulong cko;
        private int ckp;
        private int ckq;
        private bool ckr;
        private int? __pbn__lot_price;
        private ulong? __pbn__blueprint_id;
        private uint? __pbn__active_plex;
        private uint? __pbn__building_type;
    }
}
