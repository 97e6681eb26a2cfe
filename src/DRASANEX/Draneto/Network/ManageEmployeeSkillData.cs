/*
 * Describes one employee skill for protobuf-net: a required skill id, current points, a tooltip
 * and two flags. Unlike the other scalars, the id has a plain non-nullable backing field, so it
 * has no unset state.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia;
using SolneNia.ViewModels;
using EA.Draneto.Network;
#pragma warning disable CS1591

namespace DRASANEX.Draneto.Network
{
	[ProtoContract()]
	public class ManageEmployeeSkillData : ViewModelBase, IExtensible
	{
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private IExtension __pbn__extensionData;
		private ulong __pbn__skill_id;
		/// <summary>
		/// IsRequired makes protobuf-net write this field every time, so a skill_id of 0 still
		/// costs a tag plus eight bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, DataFormat = DataFormat.FixedSize)]
		public ulong skill_id
		{
			get => __pbn__skill_id;
			// Compares the backing field directly; on a new object assigning 0 returns early,
			// which leaves 0 stored and still written.
			set { if ((__pbn__skill_id == value)) return; __pbn__skill_id = value; IsChanged = true; OnPropertyChanged(nameof(skill_id)); }
		}

		private uint? __pbn__curr_points;
		[ProtoMember(2)]
		public uint curr_points
		{
			get => __pbn__curr_points ?? default(uint);
			set { if ((curr_points == value)) return; __pbn__curr_points = value; IsChanged = true; OnPropertyChanged(nameof(curr_points)); }
		}
		public bool ShouldSerializecurr_points() => __pbn__curr_points != null;
		public void Resetcurr_points() => __pbn__curr_points = null;

		private LocalizedString __pbn__skill_tooltip;
		[ProtoMember(3)]
		public LocalizedString skill_tooltip
		{
			get => __pbn__skill_tooltip;
			// The tooltip is replaced as a whole; edits made inside it do not mark this object
			// changed.
			set { if ((object.Equals(__pbn__skill_tooltip, value))) return; __pbn__skill_tooltip = value; IsChanged = true; OnPropertyChanged(nameof(skill_tooltip)); }
		}

		private bool? __pbn__is_training;
		[ProtoMember(4)]
		public bool is_training
		{
			get => __pbn__is_training ?? default(bool);
			set { if ((is_training == value)) return; __pbn__is_training = value; IsChanged = true; OnPropertyChanged(nameof(is_training)); }
		}
		public bool ShouldSerializeis_training() => __pbn__is_training != null;
		public void Resetis_training() => __pbn__is_training = null;

		/// <summary>
		/// is_training and has_skilled_up are set independently, and the class allows both to be
		/// true at once.
		/// </summary>
		private bool? __pbn__has_skilled_up;
		[ProtoMember(5)]
		public bool has_skilled_up
		{
			get => __pbn__has_skilled_up ?? default(bool);
			set { if ((has_skilled_up == value)) return; __pbn__has_skilled_up = value; IsChanged = true; OnPropertyChanged(nameof(has_skilled_up)); }
		}
		public bool ShouldSerializehas_skilled_up() => __pbn__has_skilled_up != null;
		public void Resethas_skilled_up() => __pbn__has_skilled_up = null;

	}
}
