/*
 * Requests a sale for one sim: an optional sim id, an array of stacks, a list of item entries and
 * an optional currency type. The optional scalars use the nullable presence pattern. They are
 * written only after a nonzero assignment, or after 0 is assigned over an earlier nonzero value.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;
using System.Xml.Serialization;

#pragma warning disable CS1591
namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class InventorySellRequest : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		private ulong? __pbn__sim_id;
		[ProtoMember(1)]
		public ulong sim_id
		{
			get => __pbn__sim_id ?? default(ulong);
			set
			{
				if (sim_id != value)
				{
					__pbn__sim_id = value;
					IsChanged = true;
					OnPropertyChanged(nameof(sim_id));
				}
			}
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;

		/// <summary>
		/// The list is read-only and created up front, so deserialization appends to it and it is
		/// never null. Edits to the list bypass IsChanged.
		/// </summary>
		private readonly List<InventoryItemSellRequest> _items = new List<InventoryItemSellRequest>();
		[ProtoMember(3)]
		public List<InventoryItemSellRequest> items => _items;

		/// <summary>
		/// The tag number, not the declaration position, identifies this member on the wire as
		/// field 2.
		/// </summary>
		private ulong[] _stacks;
		[ProtoMember(2)]
		public ulong[] stacks
		{
			get => _stacks;
			set
			{
				// object.Equals compares array references here, so a new array with identical
				// contents still counts as a change, while editing elements in place raises
				// nothing.
				if (!object.Equals(_stacks, value))
				{
					_stacks = value;
					IsChanged = true;
					OnPropertyChanged(nameof(stacks));
				}
			}
		}

		private uint? __pbn__currency_type;
		[ProtoMember(4)]
		public uint currency_type
		{
			get => __pbn__currency_type ?? default(uint);
			set
			{
				if (currency_type != value)
				{
					__pbn__currency_type = value;
					IsChanged = true;
					OnPropertyChanged(nameof(currency_type));
				}
			}
		}
		public bool ShouldSerializecurrency_type() => __pbn__currency_type != null;
		public void Resetcurrency_type() => __pbn__currency_type = null;

	}
}
#pragma warning restore CS1591
