/*
 * Protobuf-net message holding a list of keyed parameters, each able to carry a string, an
 * unsigned integer or a boolean value. The optional values sit in nullable backing fields so that
 * the ShouldSerialize methods, which protobuf-net consults before writing, can tell an unset field
 * from one set to its default. Setters flag IsChanged and raise a notification only on a real
 * change, while the Reset methods clear a field silently, without either.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SetActorStateMachineParams : ViewModelBase, IExtensible
	{
		[ProtoContract()]
		public class ActorStateMachineParam : ViewModelBase, IExtensible
		{
			private string paramKey;

			private string __pbn__param_value_string;

			private ulong? __pbn__param_value_int;

			private bool? __pbn__param_value_bool;

			private IExtension __pbn__extensionData;

			[ProtoMember(1, IsRequired = true)]
			public string param_key
			{
				get
				{
					return paramKey;
				}
				set
				{
					// Ordinal comparison, so a difference only in letter case counts as a change.
					if (!string.Equals(paramKey, value, System.StringComparison.Ordinal))
					{
						paramKey = value;
						IsChanged = true;
						OnPropertyChanged("param_key");
					}
				}
			}

			[ProtoMember(2)]
			[global::System.ComponentModel.DefaultValue("")]
			public string param_value_string
			{
				get
				{
					return __pbn__param_value_string ?? "";
				}
				set
				{
					// Compares the backing field, not the getter, so setting "" on an unset value
					// stores "" and makes the field serializable, unlike the numeric and bool
					// setters.
					if (!string.Equals(__pbn__param_value_string, value, System.StringComparison.Ordinal))
					{
						__pbn__param_value_string = value;
						IsChanged = true;
						OnPropertyChanged("param_value_string");
					}
				}
			}

			public bool ShouldSerializeparam_value_string()
			{
				return __pbn__param_value_string != null;
			}

			public void Resetparam_value_string()
			{
				__pbn__param_value_string = null;
			}

			[ProtoMember(3)]
			public ulong param_value_int
			{
				get
				{
					return __pbn__param_value_int.GetValueOrDefault();
				}
				set
				{
					// Compares through the getter, so setting 0 while unset leaves the field null:
					// ShouldSerializeparam_value_int stays false and nothing is written.
					if (param_value_int != value)
					{
						__pbn__param_value_int = value;
						IsChanged = true;
						OnPropertyChanged("param_value_int");
					}
				}
			}

			public bool ShouldSerializeparam_value_int()
			{
				return __pbn__param_value_int.HasValue;
			}

			public void Resetparam_value_int()
			{
				__pbn__param_value_int = null;
			}

			[ProtoMember(4)]
			public bool param_value_bool
			{
				get
				{
					return __pbn__param_value_bool.GetValueOrDefault();
				}
				set
				{
					if (param_value_bool != value)
					{
						__pbn__param_value_bool = value;
						IsChanged = true;
						OnPropertyChanged("param_value_bool");
					}
				}
			}

			public bool ShouldSerializeparam_value_bool()
			{
				return __pbn__param_value_bool.HasValue;
			}

			public void Resetparam_value_bool()
			{
				__pbn__param_value_bool = null;
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}
		}

		private IExtension __pbn__extensionData;

		/// <summary>
		/// Get-only list created empty, so it is never null; edits to its contents set no IsChanged
		/// flag and raise no notification.
		/// </summary>
		[ProtoMember(1)]
		public System.Collections.Generic.List<ActorStateMachineParam> asm_params { get; } = new System.Collections.Generic.List<ActorStateMachineParam>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
