/*
 * Carries a per-id update as a protocol buffer message: required active and plumbbob visibility
 * flags plus an optional plumbbob color. Required members use plain fields and are always written.
 * The color is nullable, so an unset value is omitted and read back as GREEN.
 */
using System.ComponentModel;
using SolneNia.ViewModels;
using ProtoBuf;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class UpdateClientSim : ViewModelBase, global::ProtoBuf.IExtensible
	{
		[ProtoMember(1, IsRequired = true)]
		public ulong id
		{
			get { return __pbn__id; }
			set
			{
				if (this.__pbn__id == value) return;
				__pbn__id = value;
				IsChanged = true;
				OnPropertyChanged("id");
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public bool active
		{
			// Booleans compare directly on the backing field. So setting false on a new object
			// changes nothing, yet false is still written because the field is required.
			get { return __pbn__active; }
			set
			{
				if (this.__pbn__active == value) return;
				__pbn__active = value;
				IsChanged = true;
				OnPropertyChanged("active");
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public bool plumbbob_visible
		{
			get { return __pbn__plumbbob_visible; }
			set
			{
				if (this.__pbn__plumbbob_visible == value) return;
				__pbn__plumbbob_visible = value;
				IsChanged = true;
				OnPropertyChanged("plumbbob_visible");
			}
		}

		[ProtoMember(4)]
		[DefaultValue(PB_Color.GREEN)]
		public PB_Color plumbbob_color
		{
			get { return __pbn__plumbbob_color ?? PB_Color.GREEN; }
			set
			{
				if (this.plumbbob_color == value) return;
				__pbn__plumbbob_color = value;
				IsChanged = true;
				OnPropertyChanged("plumbbob_color");
			}
		}
		public bool ShouldSerializeplumbbob_color() => __pbn__plumbbob_color != null;
		public void Resetplumbbob_color() => __pbn__plumbbob_color = null;

		[ProtoContract()]
		public enum PB_Color
		{
			GREEN = 1,
			BLUE = 2,
		}

		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private ulong __pbn__id;
		private bool __pbn__active;
		private bool __pbn__plumbbob_visible;
		private PB_Color? __pbn__plumbbob_color;
	}
}
