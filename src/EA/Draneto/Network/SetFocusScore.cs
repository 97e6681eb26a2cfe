/*
 * Protobuf-net message describing scores as a base value plus a list of multipliers, given once as
 * an optional global entry and again per species in a list of specific entries. Three nested
 * contracts build the tree: a multiplier with an optional trait id and a required double, an entry
 * with a required base and its multipliers, and a species-keyed wrapper around one entry. Each
 * scalar setter flags IsChanged and raises a notification only on change, while list contents
 * change without either.
 */
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class SetFocusScore : ViewModelBase, IExtensible
	{
		[ProtoContract()]
		public class FocusScoreEntry : ViewModelBase, IExtensible
		{
			[ProtoContract()]
			public class FocusScoreEntryMultiplier : ViewModelBase, IExtensible
			{
				private ulong? __pbn__trait_id;

				private double multiplierValue;

				private IExtension __pbn__extensionData;

				[ProtoMember(1)]
				public ulong trait_id
				{
					get
					{
						return __pbn__trait_id.GetValueOrDefault();
					}
					set
					{
						// Compares through the getter, so assigning 0 to an unset trait_id keeps
						// it null and unwritten.
						if (trait_id != value)
						{
							__pbn__trait_id = value;
							IsChanged = true;
							OnPropertyChanged("trait_id");
						}
					}
				}

				public bool ShouldSerializetrait_id()
				{
					return __pbn__trait_id.HasValue;
				}

				public void Resettrait_id()
				{
					__pbn__trait_id = null;
				}

				/// <summary>
				/// Field number 10, not 2; field numbers identify members on the wire, so changing
				/// this breaks decoding of data written with it.
				/// </summary>
				[ProtoMember(10, IsRequired = true)]
				public double multiplier
				{
					get
					{
						return multiplierValue;
					}
					set
					{
						// With NaN, != is always true, so assigning NaN raises a notification
						// every time even when the value was already NaN.
						if (multiplierValue != value)
						{
							multiplierValue = value;
							IsChanged = true;
							OnPropertyChanged("multiplier");
						}
					}
				}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{
					return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
				}
			}

			private double baseScore;

			private IExtension __pbn__extensionData;

			/// <summary>
			/// Verbatim identifier because base is a C# keyword; the notification name is the plain
			/// string "base".
			/// </summary>
			[ProtoMember(1, IsRequired = true)]
			public double @base
			{
				get
				{
					return baseScore;
				}
				set
				{
					if (baseScore != value)
					{
						baseScore = value;
						IsChanged = true;
						OnPropertyChanged("base");
					}
				}
			}

			[ProtoMember(2)]
			public System.Collections.Generic.List<FocusScoreEntryMultiplier> multipliers { get; } = new System.Collections.Generic.List<FocusScoreEntryMultiplier>();

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}
		}

		[ProtoContract()]
		public class SpecificFocusScoreEntry : ViewModelBase, IExtensible
		{
			private uint speciesId;

			private FocusScoreEntry scoreEntry;

			private IExtension __pbn__extensionData;

			[ProtoMember(1, IsRequired = true)]
			public uint species
			{
				get
				{
					return speciesId;
				}
				set
				{
					if (speciesId != value)
					{
						speciesId = value;
						IsChanged = true;
						OnPropertyChanged("species");
					}
				}
			}

			[ProtoMember(10, IsRequired = true)]
			public FocusScoreEntry score
			{
				get
				{
					return scoreEntry;
				}
				set
				{
					// object.Equals treats two nulls as equal, so clearing an already-null score
					// raises nothing.
					if (!object.Equals(scoreEntry, value))
					{
						scoreEntry = value;
						IsChanged = true;
						OnPropertyChanged("score");
					}
				}
			}

			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{
				return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			}
		}

		private IExtension __pbn__extensionData;

		private FocusScoreEntry globalScore;

		[ProtoMember(1)]
		public FocusScoreEntry global_score
		{
			get
			{
				return globalScore;
			}
			set
			{
				if (!object.Equals(globalScore, value))
				{
					globalScore = value;
					IsChanged = true;
					OnPropertyChanged("global_score");
				}
			}
		}

		[ProtoMember(2)]
		public System.Collections.Generic.List<SpecificFocusScoreEntry> specific_scores { get; } = new System.Collections.Generic.List<SpecificFocusScoreEntry>();

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
