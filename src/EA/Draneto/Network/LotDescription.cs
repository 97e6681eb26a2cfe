/*
 * Describes a lot as a protobuf-net message that is also a bindable view model. Tags 1 to 9 are
 * required and use plain fields, while tags 10 to 13 are optional and use nullable fields so that
 * unset can be told apart from zero. Each setter returns early on an equal value. Otherwise it
 * stores the value, sets the inherited IsChanged flag and raises OnPropertyChanged with the
 * member's name.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class LotDescription : ViewModelBase, ProtoBuf.IExtensible
    {
        /// <summary>
        /// IsRequired makes protobuf-net write this tag even when it holds its default value, and
        /// the same holds for tags 2 to 9.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint id {
            get { return _id; }
            set { if (_id == value) return; _id = value; IsChanged = true; OnPropertyChanged("id"); }
        }
        [ProtoMember(2, IsRequired = true)]
        public Vector3 position
        {
            get { return _position; }
            set {
                // The comparison goes through object.Equals, so whether an assignment counts as a
                // change depends on how Vector3 implements Equals.
                if (object.Equals(_position, value)) return;
                _position = value; IsChanged = true; OnPropertyChanged("position"); }
        }
        [ProtoMember(3, IsRequired = true)]
        public float rotation {
            get { return _rotation; }
            // The comparison uses ==, so assigning NaN never matches the stored value and takes
            // the notify path every time.
            set { if (_rotation == value) return; _rotation = value; IsChanged = true; OnPropertyChanged("rotation"); }
        }
        [ProtoMember(4, IsRequired = true)]
        public int tilesize_x {
            get { return _tilesize_x; }
            set { if (_tilesize_x == value) return; _tilesize_x = value; IsChanged = true; OnPropertyChanged("tilesize_x"); }
        }
        [ProtoMember(5, IsRequired = true)]
        public int tilesize_z {
            get { return _tilesize_z; }
            set { if (_tilesize_z == value) return; _tilesize_z = value; IsChanged = true; OnPropertyChanged("tilesize_z"); }
        }

        [ProtoMember(6, IsRequired = true)]
        public ulong owner_family_id {
            get { return _owner_family_id; }
            set { if (_owner_family_id == value) return; _owner_family_id = value; IsChanged = true; OnPropertyChanged("owner_family_id"); }
        }

        [ProtoMember(7, IsRequired = true)]
        public int min_level {
            get { return _min_level; }
            set { if (_min_level == value) return; _min_level = value; IsChanged = true; OnPropertyChanged("min_level"); }
        }

        [ProtoMember(8, IsRequired = true)]
        public int max_level {
            get { return _max_level; }
            set { if (_max_level == value) return; _max_level = value; IsChanged = true; OnPropertyChanged("max_level"); }
        }

        [ProtoMember(9, IsRequired = true)]
        public bool playableLot {
            get { return _playableLot; }
            set { if (_playableLot == value) return; _playableLot = value; IsChanged = true; OnPropertyChanged("playableLot"); }
        }

        /// <summary>
        /// This is an optional tag: the getter reports 0 while the nullable backing field is unset.
        /// </summary>
        [ProtoMember(10)]
        public int lot_price
        {
            get { return __pbn__lot_price.GetValueOrDefault(); }
            set {
                // The check goes through the getter, so assigning 0 to an unset field returns
                // early and leaves it null with ShouldSerializelot_price false, while assigning 5
                // stores it and makes tag 10 serialize.
                if (lot_price == value) return; __pbn__lot_price = value; IsChanged = true; OnPropertyChanged("lot_price");
            }
        }

        /// <summary>
        /// protobuf-net calls this to decide whether to write tag 10, and it writes the tag only
        /// when the backing field is non-null.
        /// </summary>
        public bool ShouldSerializelot_price() => __pbn__lot_price != null;
        /// <summary>
        /// Returns the member to unset without setting IsChanged or raising OnPropertyChanged.
        /// </summary>
        public void Resetlot_price() => __pbn__lot_price = null;

        #region Lot Type
        /// <summary>
        /// Tags 11 to 13 follow the same optional pattern as lot_price, including the early return
        /// when 0 is assigned to an unset field.
        /// </summary>
        [ProtoMember(11)]
        public ulong blueprint_id
        {
            get { return __pbn__blueprint_id.GetValueOrDefault(); }
            set {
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
        /// Holds wire fields that match no tag here so they survive a round trip, and
        /// Extensible.GetExtensionObject creates it lazily when createIfMissing is true.
        /// </summary>
        private ProtoBuf.IExtension __pbn__extensionData;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        private uint _id;
        private Vector3 _position;
        private float _rotation;
        private int _tilesize_x;
        private int _tilesize_z;
        private ulong _owner_family_id;
        private int _min_level;
        private int _max_level;
        private bool _playableLot;
        private int? __pbn__lot_price;
        private ulong? __pbn__blueprint_id;
        private uint? __pbn__active_plex;
        private uint? __pbn__building_type;
    }
}
