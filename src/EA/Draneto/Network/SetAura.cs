/*
 * Aura message with a required color and opacity, both written on every serialization, exposed as
 * change-notifying view-model properties.
 */
using System.Runtime.CompilerServices;
using System;
using ProtoBuf;
using System.Windows;
using ProtoBuf.Meta;
using System.IO.Compression;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class SetAura : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public Vector3 color
		{
			get => _color;
			set
			{
				// Null to null is no change; otherwise Vector3's own Equals decides.
				if (object.Equals(_color, value))
					return;
				_color = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}
		private Vector3 _color;

		[global::ProtoBuf.ProtoMember(2, IsRequired = true)]
		public float opacity
		{
			get => _opacity;
			set
			{
				// Float equality: NaN always counts as a change, while 0 and -0 are treated as
				// equal.
				if (_opacity == value)
					return;
				_opacity = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}
		private float _opacity;
	}
}
