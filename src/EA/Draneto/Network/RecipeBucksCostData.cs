/*
 * Holds a cost as a required bucks_type plus an optional amount, in a protobuf-net message that is
 * also a change-tracking view model. Its setters skip equal values; otherwise they set IsChanged
 * and raise OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute(Name = @"RecipeBucksCostData")]
	public class RecipeBucksCostData : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		private uint bucks_type_;
		/// <summary>
		/// Required, so it is written even when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"bucks_type")]
		public uint bucks_type
		{
			get => bucks_type_;
			set
			{
				if (bucks_type_ == value)
				{
					return;
				}
				bucks_type_ = value;
				IsChanged = true;
				OnPropertyChanged(nameof(bucks_type));
			}
		}

		private uint? __pbn__amount;
		[global::ProtoBuf.ProtoMemberAttribute(2, Name = @"amount")]
		public uint amount
		{
			get => __pbn__amount ?? default;
			set
			{
				// Compares against the effective value. Setting 0 on a fresh object leaves amount
				// unset and unwritten, while any other value is stored and serialized.
				if (amount == value)
				{
					return;
				}
				__pbn__amount = value;
				IsChanged = true;
				OnPropertyChanged(nameof(amount));
			}
		}
		public bool ShouldSerializeamount()
		{
			return __pbn__amount != null;
		}
		public void Resetamount()
		{
			__pbn__amount = null;
		}
	}
}
