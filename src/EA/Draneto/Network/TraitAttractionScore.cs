/*
 * Pairs a trait id with a signed score. Both are required fields of a protobuf-net view-model
 * contract, so each is written even when zero, and each setter notifies only on a change.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Xml.Serialization;

#pragma warning disable CS1591
namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class TraitAttractionScore : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong _traitId;
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong trait_id
		{
			get => _traitId;
			set
			{
				if (_traitId != value)
				{
					_traitId = value;
					IsChanged = true;
					OnPropertyChanged(nameof(trait_id));
				}
			}
		}

		private int _score;
		/// <summary>
		/// Score is a signed int32 varint. The type allows negative scores, and each one costs ten
		/// bytes on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int score
		{
			get => _score;
			set
			{
				if (_score != value)
				{
					_score = value;
					IsChanged = true;
					OnPropertyChanged(nameof(score));
				}
			}
		}

	}
}
#pragma warning restore CS1591
