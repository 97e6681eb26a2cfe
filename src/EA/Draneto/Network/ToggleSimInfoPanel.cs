/*
 * Defines the protobuf-net message that picks a SimInfo panel and says whether it stays open. It
 * is also a view model whose setters skip equal values and otherwise set IsChanged and call
 * OnPropertyChanged. Both fields keep a nullable backing value where null means unassigned. While
 * a field is null, the getter returns the default named in its DefaultValue attribute, and the
 * ShouldSerialize methods let protobuf-net omit that field.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.ComponentModel;
using static EA.Draneto.Network.ToggleSimInfoPanel;

#pragma warning disable CS1591

// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global
// ReSharper disable ConvertConstructorToMemberInitializers

namespace EA.Draneto.Network
{
    /// <summary>
    /// Protocol messages for closing/opening SimInfo panels
    /// </summary>
    [ProtoContract]
    public class ToggleSimInfoPanel : ViewModelBase, IExtensible
    {
        private SimInfoPanelType? __pbn__panel_type;
        [ProtoMember(1)]
        [DefaultValue(SimInfoPanelType.SIM_INFO_MOTIVE_PANEL)]
        public SimInfoPanelType panel_type
        {
            get => __pbn__panel_type ?? SimInfoPanelType.SIM_INFO_MOTIVE_PANEL;
            set
            {
                if (panel_type == value) return;
                __pbn__panel_type = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializepanel_type() => __pbn__panel_type != default;

        /// <summary>
        /// Puts the field back to null only; IsChanged and OnPropertyChanged are left alone.
        /// </summary>
        public void Resetpanel_type()
        {
            __pbn__panel_type = default;
        }

        private bool? __pbn__stay_open;
        [ProtoMember(2)]
        [DefaultValue(true)]
        public bool stay_open
        {
            get => __pbn__stay_open ?? true;
            set
            {
                // The comparison goes through the getter. With the field null, stay_open = true
                // matches the fallback and returns here, so nothing is stored and
                // ShouldSerializestay_open stays false. Setting false stores it, and setting true
                // afterwards stores true, which is then written explicitly.
                if (stay_open == value) return;
                __pbn__stay_open = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShouldSerializestay_open() => __pbn__stay_open != default;

        public void Resetstay_open()
        {
            __pbn__stay_open = default;
        }

        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => 
            Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoContract]
        public enum SimInfoPanelType
        {
            SIM_INFO_MOTIVE_PANEL = 0,
            SIM_INFO_SKILL_PANEL = 1,
            SIM_INFO_RELATIONSHIP_PANEL = 2,
            SIM_INFO_CAREER_PANEL = 3,
            SIM_INFO_INVENTORY_PANEL = 4,
            SIM_INFO_ASPIRATION_PANEL = 5,
            SIM_INFO_SUMMARY_PANEL = 6,
            SIM_INFO_CLUB_PANEL = 7
        }
    }

}
