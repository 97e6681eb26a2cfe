/*
 * Defines two protobuf-net message contracts that double as view models: each setter returns early
 * on an equal value, and otherwise stores it, sets IsChanged and calls OnPropertyChanged. A
 * VetClinicConfiguration holds a list of CareerOutfit entries, each an index plus optional
 * mannequin data. Both classes keep unknown wire fields in an extension object.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

#pragma warning disable CS1591

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global
// ReSharper disable ConvertConstructorToMemberInitializers
namespace EA.Draneto.Network
{
    [ProtoContract]
    public class CareerOutfit : ViewModelBase, IExtensible
    {
        private uint __pbn__outfit_index;
        /// <summary>
        /// Required, with a plain uint backing field and no ShouldSerialize method, so protobuf-net
        /// writes it on every serialization, 0 included.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint outfit_index
        {
            get => __pbn__outfit_index;
            set
            {
                if (__pbn__outfit_index == value) return;
                __pbn__outfit_index = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private Persistence.MannequinSimData __pbn__mannequin;
        [ProtoMember(2)]
        public Persistence.MannequinSimData mannequin
        {
            get => __pbn__mannequin;
            set
            {
                if (Equals(__pbn__mannequin, value)) return;
                __pbn__mannequin = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoContract]
    public class VetClinicConfiguration : ViewModelBase, IExtensible
    {
        [ProtoContract]
        public enum VetClinicOutfitType
        {
            MALE_EMPLOYEE = 0,
            FEMALE_EMPLOYEE = 1
        }

        /// <summary>
        /// Get-only and created with the object, so deserialization adds to this existing list.
        /// Adding or removing outfits does not set IsChanged.
        /// </summary>
        [ProtoMember(1)]
        public List<CareerOutfit> outfits { get; } = new List<CareerOutfit>();

        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
