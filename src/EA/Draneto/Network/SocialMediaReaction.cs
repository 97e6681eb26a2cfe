/*
 * A protobuf-net message for one reaction entry, exposed as a view model. Three optional uint
 * fields use nullable backing storage and are serialized only when set. A fixed64 array lists sim
 * ids. Setters skip unchanged values, then set IsChanged and call OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class SocialMediaReaction : ViewModelBase, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Keeps unrecognized wire fields so they survive re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private uint? __pbn__narrative_type;
		private uint? __pbn__polarity_type;
		private uint? __pbn__count;
		private ulong[] _reacted_sims;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		[global::ProtoBuf.ProtoMember(1)]
		public uint narrative_type
		{
			get { return __pbn__narrative_type ?? 0U; }
			set { if (narrative_type == value) return; __pbn__narrative_type = value; IsChanged = true; OnPropertyChanged(nameof(narrative_type)); }
		}
		public bool ShouldSerializenarrative_type() => __pbn__narrative_type != null;
		public void Resetnarrative_type() => __pbn__narrative_type = null;

		[global::ProtoBuf.ProtoMember(2)]
		public uint polarity_type
		{
			get { return __pbn__polarity_type ?? 0U; }
			set { if (polarity_type == value) return; __pbn__polarity_type = value; IsChanged = true; OnPropertyChanged(nameof(polarity_type)); }
		}
		public bool ShouldSerializepolarity_type() => __pbn__polarity_type != null;
		public void Resetpolarity_type() => __pbn__polarity_type = null;

		/// <summary>
		/// count is stored independently of reacted_sims. Nothing here keeps it equal to the
		/// array's length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public uint count
		{
			get { return __pbn__count ?? 0U; }
			set { if (count == value) return; __pbn__count = value; IsChanged = true; OnPropertyChanged(nameof(count)); }
		}
		public bool ShouldSerializecount() => __pbn__count != null;
		public void Resetcount() => __pbn__count = null;

		/// <summary>
		/// Each element is written as a fixed 8-byte value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] reacted_sims
		{
			get { return _reacted_sims; }
			// Array equality is by reference. Replacing the array with an equal copy still
			// notifies, while changing elements in place does not.
			set { if (Equals(_reacted_sims, value)) return; _reacted_sims = value; IsChanged = true; OnPropertyChanged(nameof(reacted_sims)); }
		}

	}
}
