/*
 * Pairs an unsigned enum code with a signed 64-bit amount, each optional with its own nullable
 * presence flag; EventData_NamedData holds a list of these entries.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class EventData_EnumToAmount : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__enum;
		private long? __pbn__amount;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// The keyword-escaped name gives nameof the value "enum", which is why the presence
		/// methods are ShouldSerializeenum and Resetenum and match this member.
		/// </summary>
		[ProtoMember(1)]
		public uint @enum
		{
			get => __pbn__enum ?? default;
			set
			{
				if (@enum == value)
				{
					return;
				}
				__pbn__enum = value;
				IsChanged = true;
				OnPropertyChanged(nameof(@enum));
			}
		}
		public bool ShouldSerializeenum() => __pbn__enum != null;
		public void Resetenum() => __pbn__enum = null;

		[ProtoMember(2)]
		public long amount
		{
			get => __pbn__amount ?? default;
			set
			{
				if (amount == value)
				{
					return;
				}
				__pbn__amount = value;
				IsChanged = true;
				OnPropertyChanged(nameof(amount));
			}
		}
		public bool ShouldSerializeamount() => __pbn__amount != null;
		public void Resetamount() => __pbn__amount = null;
	}
}
