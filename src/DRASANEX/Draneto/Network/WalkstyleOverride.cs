/*
 * Maps one walkstyle number to another as a protocol buffer message with change notification. Both
 * numbers are nullable fields that read as 0 when unset, matching their DefaultValue of 0, and are
 * written only once set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class WalkstyleOverride : ViewModelBase, global::ProtoBuf.IExtensible
	{
		[ProtoMember(1)]
		[DefaultValue(default(uint))]
		public uint from_walkstyle
		{
			get { return __pbn__from_walkstyle.GetValueOrDefault(); }
			set
			{
				// Assigning 0 while unset returns early and leaves the field absent. Assigning 0
				// over a stored 5 stores 0, which is then written.
				if (this.from_walkstyle == value) return;
				__pbn__from_walkstyle = value;
				IsChanged = true;
				OnPropertyChanged("from_walkstyle");
			}
		}
		public bool ShouldSerializefrom_walkstyle() => __pbn__from_walkstyle != null;
		public void Resetfrom_walkstyle() => __pbn__from_walkstyle = null;

		[ProtoMember(2)]
		[DefaultValue(default(uint))]
		public uint to_walkstyle
		{
			get { return __pbn__to_walkstyle.GetValueOrDefault(); }
			set
			{
				if (this.to_walkstyle == value) return;
				__pbn__to_walkstyle = value;
				IsChanged = true;
				OnPropertyChanged("to_walkstyle");
			}
		}
		public bool ShouldSerializeto_walkstyle() => __pbn__to_walkstyle != null;
		public void Resetto_walkstyle() => __pbn__to_walkstyle = null;
		private global::ProtoBuf.IExtension __pbn__extensionData;
		/// <summary>
		/// Unknown fields read from the wire are kept here and written back on serialization.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private uint? __pbn__from_walkstyle;
		private uint? __pbn__to_walkstyle;
	}
}
