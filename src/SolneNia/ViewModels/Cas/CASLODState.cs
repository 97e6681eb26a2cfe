/*
 * Change-notifying LOD display states, each a name, a set of body regions and an optional layer,
 * with a static table of preset states. A small key struct groups a prototype id, LOD level and
 * age/gender flags.
 */
using System;
using System.Collections.Generic;
using SolneNia.Data.IO.CAS.Geometry;

namespace SolneNia.ViewModels.CAS
{
    public class CASLodState : ViewModelBase
    {
        public CASLodState()
        {
            // The presets use collection initializers, which add to this list; without it they
            // would throw NullReferenceException.
            Regions = new List<CASPartRegion>();
        }

        List<CASPartRegion> _Regions;
        /// <summary>
        /// List equality is by reference, so adding to the list in place raises no notification.
        /// </summary>
        public List<CASPartRegion> Regions { get => _Regions; set { if (Equals(_Regions, value)) return; _Regions = value; IsChanged = true; OnPropertyChanged(nameof(Regions)); } }

        string _Name;
        public string Name { get => _Name; set { if (string.Equals(_Name, value, StringComparison.Ordinal)) return; _Name = value; IsChanged = true; OnPropertyChanged(nameof(Name)); } }

        float? _Layer;
        /// <summary>
        /// Nullable.Equals treats two nulls as equal, so clearing an empty layer does not notify.
        /// </summary>
        public float? Layer { get => _Layer; set { if (Nullable.Equals(_Layer, value)) return; _Layer = value; IsChanged = true; OnPropertyChanged(nameof(Layer)); } }

        /// <summary>
        /// Default covers body regions with no layer. The two hat states each add one hair region
        /// and a layer of 10001.
        /// </summary>
        public static CASLodState[] States = new[] {
            new CASLodState { Name="Default", Regions={CASPartRegion.Ankle,CASPartRegion.Base,CASPartRegion.BeltHigh,CASPartRegion.BeltLow,CASPartRegion.Calf,CASPartRegion.Chest,CASPartRegion.Knee,CASPartRegion.LeftBicep,CASPartRegion.LeftHand,CASPartRegion.LeftWrist,CASPartRegion.Neck,CASPartRegion.Necklace,CASPartRegion.NecklaceShadow,CASPartRegion.RightBicep,CASPartRegion.RightHand,CASPartRegion.RightWrist,CASPartRegion.Stomach}},
            new CASLodState { Name="No Hat", Regions={CASPartRegion.HairHatA}},
            new CASLodState { Name="Hat 1", Regions={CASPartRegion.HairHatB}, Layer=10001},
            new CASLodState { Name="Hat 2", Regions={CASPartRegion.HairHatC}, Layer=10001},
        };
    }

    public struct CASMeshKey
    {
        public ulong PrototypeId { get; set; }
        public int LodLevel { get; set; }
        public uint AgeGenderFlags { get; set; }
    }
}
