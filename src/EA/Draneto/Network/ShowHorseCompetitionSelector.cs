/*
 * A protobuf-net message that doubles as a bindable view model. Every property setter returns
 * early when the new value equals the current one; otherwise it stores the value, sets IsChanged
 * and calls OnPropertyChanged with the property's name. Field 1 tracks whether it was ever set
 * through a nullable backing field. Fields 2 and 3 hold nested HorseCompetitionAssigneeData
 * objects, and field 4 is a list that is filled in place.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.ComponentModel;
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class ShowHorseCompetitionSelector : ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Keeps fields read from the wire that match no declared member, so GetExtensionObject can
		/// return them and they are written again on re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private bool? __pbn__is_update;
		private HorseCompetitionAssigneeData _selected_sim;
		private HorseCompetitionAssigneeData _selected_horse;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		[global::ProtoBuf.ProtoMember(1)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool is_update
		{
			get { return __pbn__is_update ?? default(bool); }
			// The check goes through the getter, so assigning false to a fresh instance returns
			// early. The backing field stays null, ShouldSerializeis_update stays false and field
			// 1 is not written.
			set { if (is_update == value) return; __pbn__is_update = value; IsChanged = true; OnPropertyChanged(nameof(is_update)); }
		}
		public bool ShouldSerializeis_update() => __pbn__is_update != null;
		public void Resetis_update() => __pbn__is_update = null;

		[global::ProtoBuf.ProtoMember(2)]
		public HorseCompetitionAssigneeData selected_sim
		{
			get { return _selected_sim; }
			// Static object.Equals treats two nulls as equal and otherwise defers to the type's
			// own Equals, so an equal but distinct object raises no notification.
			set { if (Equals(_selected_sim, value)) return; _selected_sim = value; IsChanged = true; OnPropertyChanged(nameof(selected_sim)); }
		}

		[global::ProtoBuf.ProtoMember(3)]
		public HorseCompetitionAssigneeData selected_horse
		{
			get { return _selected_horse; }
			set { if (Equals(_selected_horse, value)) return; _selected_horse = value; IsChanged = true; OnPropertyChanged(nameof(selected_horse)); }
		}

		/// <summary>
		/// The list is readonly and never null. Deserialization adds to it, and adding or removing
		/// items bypasses any setter, so IsChanged and OnPropertyChanged are not triggered.
		/// </summary>
		private readonly global::System.Collections.Generic.List<HorseCompetitionMetadata> _competition_metadatas = new global::System.Collections.Generic.List<HorseCompetitionMetadata>();
		[global::ProtoBuf.ProtoMember(4)]
		public global::System.Collections.Generic.List<HorseCompetitionMetadata> competition_metadatas => _competition_metadatas;

	}
}
