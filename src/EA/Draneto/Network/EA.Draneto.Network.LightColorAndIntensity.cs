/*
 * Carries an optional RGB colour, an intensity, a target id and a response id as a protobuf
 * message. Each field has a nullable backing field, a getter that yields zero when unset, a
 * ShouldSerialize method that protobuf-net consults so only assigned fields are written, and a
 * Reset method that returns the field to unset. Setters set IsChanged and call OnPropertyChanged
 * only when the value differs from what the getter currently returns.
 */
using ProtoBuf;
using SolneNia.ViewModels;


namespace EA.Draneto.Network
{
	[ProtoContract]
	public class LightColorAndIntensity : ViewModelBase, IExtensible
	{
		private uint? __pbn__red;

		private uint? __pbn__green;

		private uint? __pbn__blue;

		private float? __pbn__intensity;

		private ulong? __pbn__target_id;

		private uint? __pbn__response_id;

		[ProtoMember(1)]
		public uint red
		{
			get
			{
				return this.__pbn__red ?? 0u;
			}
			set
			{
				// Example: on a fresh instance red reads 0, so red = 0 leaves the field null and
				// ShouldSerializered false, while red = 5 stores 5 and makes it true.
				if (this.red != value)
				{
					this.__pbn__red = value;
    				IsChanged = true;
					OnPropertyChanged("red");
				}
			}
		}

		public bool ShouldSerializered()
		{
			return this.__pbn__red != null;
		}

		public void Resetred()
		{
			// Clears the field without touching IsChanged or calling OnPropertyChanged, even
			// though red then reads 0.
			this.__pbn__red = null;
		}

		[ProtoMember(2)]
		public uint green
		{
			get
			{
				return this.__pbn__green ?? 0u;
			}
			set
			{
				if (this.green != value)
				{
					this.__pbn__green = value;
    				IsChanged = true;
					OnPropertyChanged("green");
				}
			}
		}

		public bool ShouldSerializegreen()
		{
			return this.__pbn__green != null;
		}

		public void Resetgreen()
		{
			this.__pbn__green = null;
		}

		[ProtoMember(3)]
		public uint blue
		{
			get
			{
				return this.__pbn__blue ?? 0u;
			}
			set
			{
				if (this.blue != value)
				{
					this.__pbn__blue = value;
    				IsChanged = true;
					OnPropertyChanged("blue");
				}
			}
		}

		public bool ShouldSerializeblue()
		{
			return this.__pbn__blue != null;
		}

		public void Resetblue()
		{
			this.__pbn__blue = null;
		}

		[ProtoMember(4)]
		public float intensity
		{
			get
			{
				return this.__pbn__intensity ?? 0f;
			}
			set
			{
				// This is an exact float comparison, and NaN never equals itself, so assigning NaN
				// always counts as a change.
				if (this.intensity != value)
				{
					this.__pbn__intensity = value;
    				IsChanged = true;
					OnPropertyChanged("intensity");
				}
			}
		}

		public bool ShouldSerializeintensity()
		{
			return this.__pbn__intensity != null;
		}

		public void Resetintensity()
		{
			this.__pbn__intensity = null;
		}

		[ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong target_id
		{
			get
			{
				return this.__pbn__target_id ?? 0uL;
			}
			set
			{
				if (this.target_id != value)
				{
					this.__pbn__target_id = value;
    				IsChanged = true;
					OnPropertyChanged("target_id");
				}
			}
		}

		public bool ShouldSerializetarget_id()
		{
			return this.__pbn__target_id != null;
		}

		public void Resettarget_id()
		{
			this.__pbn__target_id = null;
		}

		/// <summary>
		/// Has no DataFormat override, so this uint uses protobuf-net's default varint encoding.
		/// </summary>
		[ProtoMember(6)]
		public uint response_id
		{
			get
			{
				return this.__pbn__response_id ?? 0u;
			}
			set
			{
				if (this.response_id != value)
				{
					this.__pbn__response_id = value;
    				IsChanged = true;
					OnPropertyChanged("response_id");
				}
			}
		}

		public bool ShouldSerializeresponse_id()
		{
			return this.__pbn__response_id != null;
		}

		public void Resetresponse_id()
		{
			this.__pbn__response_id = null;
		}
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
