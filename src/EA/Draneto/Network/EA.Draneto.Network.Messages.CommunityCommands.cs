/*
 * Defines three ProtoBuf message contracts for a community board: a show message with sim,
 * influence points, titles, tooltips, schedule text and enacted and balloted CivicPolicy lists; a
 * response that sends back sim, points and balloted policies; and an add-policy message. Every
 * optional scalar sits in a nullable backing field, so the ShouldSerialize and Reset methods can
 * tell "never set" from "set to the default". Each setter marks IsChanged and raises
 * OnPropertyChanged only when the value differs. Collections are read-only properties over lists
 * created with the object.
 */
using System;
using System.Collections.Generic;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
	#region CommunityBoardShow
    /// <summary>
    /// Wire identity comes from the ProtoMember numbers, not the property names, so renaming a
    /// property keeps the format but renumbering breaks peers.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class CommunityBoardShow : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields whose numbers this class does not declare, so a received message can be
        /// written out again without losing them; GetExtensionObject creates it only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        /// <summary>
        /// The getter turns null into 0, and the setter compares against the getter, so setting 0
        /// on an unset field changes nothing: the backing stays null, IsChanged is not set and no
        /// notification is raised.
        /// </summary>
        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong sim_id { get => __pbn__sim_id ?? default(ulong); set { if (sim_id != value) { __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); } } }
        /// <summary>
        /// ProtoBuf calls this to decide whether to write field 1, so an unset sim_id is left off
        /// the wire rather than sent as 0.
        /// </summary>
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        /// <summary>
        /// Clears the field back to "not sent" without setting IsChanged or raising
        /// OnPropertyChanged, so bound views are not told.
        /// </summary>
        public void Resetsim_id() => __pbn__sim_id = null;
        private uint? __pbn__influence_points;
        [global::ProtoBuf.ProtoMember(2)]
        public uint influence_points { get => __pbn__influence_points ?? default(uint); set { if (influence_points != value) { __pbn__influence_points = value; IsChanged = true; OnPropertyChanged("influence_points"); } } }
        public bool ShouldSerializeinfluence_points() => __pbn__influence_points != null;
        public void Resetinfluence_points() => __pbn__influence_points = null;
        /// <summary>
        /// Reference-type fields have no presence flag; null means unset, and object.Equals uses
        /// LocalizedString's own equality, which is reference equality unless that type overrides
        /// it.
        /// </summary>
        private LocalizedString _title;
        [global::ProtoBuf.ProtoMember(3)]
        public LocalizedString title { get => _title; set { if (!object.Equals(_title, value)) { _title = value; IsChanged = true; OnPropertyChanged("title"); } } }
        /// <summary>
        /// There is no setter, so readers add into this list and it is never null; adding or
        /// removing items does not set IsChanged or raise a notification.
        /// </summary>
        private List<CivicPolicy> _enacted_policies = new List<CivicPolicy>();
        [global::ProtoBuf.ProtoMember(4)]
        public List<CivicPolicy> enacted_policies { get => _enacted_policies; }
        private List<CivicPolicy> _balloted_policies = new List<CivicPolicy>();
        [global::ProtoBuf.ProtoMember(5)]
        public List<CivicPolicy> balloted_policies { get => _balloted_policies; }
        private bool? __pbn__new_policy_allowed;
        [global::ProtoBuf.ProtoMember(6)]
        public bool new_policy_allowed { get => __pbn__new_policy_allowed ?? default(bool); set { if (new_policy_allowed != value) { __pbn__new_policy_allowed = value; IsChanged = true; OnPropertyChanged("new_policy_allowed"); } } }
        public bool ShouldSerializenew_policy_allowed() => __pbn__new_policy_allowed != null;
        public void Resetnew_policy_allowed() => __pbn__new_policy_allowed = null;
        private LocalizedString _disabled_tooltip;
        [global::ProtoBuf.ProtoMember(7)]
        public LocalizedString disabled_tooltip { get => _disabled_tooltip; set { if (!object.Equals(_disabled_tooltip, value)) { _disabled_tooltip = value; IsChanged = true; OnPropertyChanged("disabled_tooltip"); } } }
        private uint? __pbn__provider_type;
        [global::ProtoBuf.ProtoMember(8)]
        public uint provider_type { get => __pbn__provider_type ?? default(uint); set { if (provider_type != value) { __pbn__provider_type = value; IsChanged = true; OnPropertyChanged("provider_type"); } } }
        public bool ShouldSerializeprovider_type() => __pbn__provider_type != null;
        public void Resetprovider_type() => __pbn__provider_type = null;
        private LocalizedString _policy_disabled_tooltip;
        [global::ProtoBuf.ProtoMember(9)]
        public LocalizedString policy_disabled_tooltip { get => _policy_disabled_tooltip; set { if (!object.Equals(_policy_disabled_tooltip, value)) { _policy_disabled_tooltip = value; IsChanged = true; OnPropertyChanged("policy_disabled_tooltip"); } } }
        private LocalizedString _new_policy_disabled_tooltip;
        [global::ProtoBuf.ProtoMember(10)]
        public LocalizedString new_policy_disabled_tooltip { get => _new_policy_disabled_tooltip; set { if (!object.Equals(_new_policy_disabled_tooltip, value)) { _new_policy_disabled_tooltip = value; IsChanged = true; OnPropertyChanged("new_policy_disabled_tooltip"); } } }
        private ulong? __pbn__target_id;
        [global::ProtoBuf.ProtoMember(11)]
        public ulong target_id { get => __pbn__target_id ?? default(ulong); set { if (target_id != value) { __pbn__target_id = value; IsChanged = true; OnPropertyChanged("target_id"); } } }
        public bool ShouldSerializetarget_id() => __pbn__target_id != null;
        public void Resettarget_id() => __pbn__target_id = null;
        private LocalizedString _schedule_text;
        [global::ProtoBuf.ProtoMember(12)]
        public LocalizedString schedule_text { get => _schedule_text; set { if (!object.Equals(_schedule_text, value)) { _schedule_text = value; IsChanged = true; OnPropertyChanged("schedule_text"); } } }
    }
    #endregion
    #region CommunityBoardResponse
    /// <summary>
    /// Shares property names with CommunityBoardShow but uses other numbers, such as 3 for
    /// balloted_policies and 4 for provider_type, so the two messages cannot be read as each other.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public class CommunityBoardResponse : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong sim_id { get => __pbn__sim_id ?? default(ulong); set { if (sim_id != value) { __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); } } }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;
        private uint? __pbn__influence_points;
        [global::ProtoBuf.ProtoMember(2)]
        public uint influence_points { get => __pbn__influence_points ?? default(uint); set { if (influence_points != value) { __pbn__influence_points = value; IsChanged = true; OnPropertyChanged("influence_points"); } } }
        public bool ShouldSerializeinfluence_points() => __pbn__influence_points != null;
        public void Resetinfluence_points() => __pbn__influence_points = null;
        private List<CivicPolicy> _balloted_policies = new List<CivicPolicy>();
        [global::ProtoBuf.ProtoMember(3)]
        public List<CivicPolicy> balloted_policies { get => _balloted_policies; }
        private uint? __pbn__provider_type;
        [global::ProtoBuf.ProtoMember(4)]
        public uint provider_type { get => __pbn__provider_type ?? default(uint); set { if (provider_type != value) { __pbn__provider_type = value; IsChanged = true; OnPropertyChanged("provider_type"); } } }
        public bool ShouldSerializeprovider_type() => __pbn__provider_type != null;
        public void Resetprovider_type() => __pbn__provider_type = null;
        private ulong? __pbn__target_id;
        [global::ProtoBuf.ProtoMember(5)]
        public ulong target_id { get => __pbn__target_id ?? default(ulong); set { if (target_id != value) { __pbn__target_id = value; IsChanged = true; OnPropertyChanged("target_id"); } } }
        public bool ShouldSerializetarget_id() => __pbn__target_id != null;
        public void Resettarget_id() => __pbn__target_id = null;
    }
    #endregion
    #region CommunityBoardAddPolicy
    [global::ProtoBuf.ProtoContract()]
    public class CommunityBoardAddPolicy : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

        private ulong? __pbn__sim_id;
        [global::ProtoBuf.ProtoMember(1)]
        public ulong sim_id { get => __pbn__sim_id ?? default(ulong); set { if (sim_id != value) { __pbn__sim_id = value; IsChanged = true; OnPropertyChanged("sim_id"); } } }
        public bool ShouldSerializesim_id() => __pbn__sim_id != null;
        public void Resetsim_id() => __pbn__sim_id = null;
        /// <summary>
        /// object.Equals on arrays compares references: assigning a new array with equal contents
        /// counts as a change, while editing the current array in place raises nothing. The array
        /// stays null until assigned.
        /// </summary>
        private ulong[] _policy_ids;
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] policy_ids { get => _policy_ids; set { if (!object.Equals(_policy_ids, value)) { _policy_ids = value; IsChanged = true; OnPropertyChanged("policy_ids"); } } }
        private List<CivicPolicy> _policies = new List<CivicPolicy>();
        /// <summary>
        /// Declared before field 3, but ProtoBuf orders by number, not by declaration order, so
        /// this ordering has no effect on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4)]
        public List<CivicPolicy> policies { get => _policies; }
        private bool? __pbn__new_policy_allowed;
        [global::ProtoBuf.ProtoMember(3)]
        public bool new_policy_allowed { get => __pbn__new_policy_allowed ?? default(bool); set { if (new_policy_allowed != value) { __pbn__new_policy_allowed = value; IsChanged = true; OnPropertyChanged("new_policy_allowed"); } } }
        public bool ShouldSerializenew_policy_allowed() => __pbn__new_policy_allowed != null;
        public void Resetnew_policy_allowed() => __pbn__new_policy_allowed = null;
    }
    #endregion
}
