/*
 * Protobuf-net message with a required version id, a list of clip resource keys, a required
 * final_loop flag and five optional settings. The optional fields live in nullable backing fields,
 * and each has a ShouldSerialize method, which protobuf-net checks before writing, plus a Reset
 * method that clears it without flagging IsChanged or raising a notification. Every setter flags
 * IsChanged and notifies only when the value differs, while the clip list is get-only and its
 * edits trigger neither.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class VideoSetPlaylist : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint versionId;

		private bool finalLoop;

		private bool? __pbn__video_overlay;

		private uint? __pbn__mute_speed;

		private uint? __pbn__distortion_speed;

		private ulong? __pbn__speed_audio_clip_replacement;

		private bool? __pbn__append_clip;

		[ProtoMember(1, IsRequired = true)]
		public uint version_id
		{
			get
			{
				return versionId;
			}
			set
			{
				if (versionId != value)
				{
					versionId = value;
					IsChanged = true;
					OnPropertyChanged("version_id");
				}
			}
		}

		/// <summary>
		/// Get-only and created empty, so it is never null; callers add or remove keys on the list
		/// itself.
		/// </summary>
		[ProtoMember(2)]
		public System.Collections.Generic.List<ResourceKey> clip_keys { get; } = new System.Collections.Generic.List<ResourceKey>();

		/// <summary>
		/// IsRequired makes protobuf-net write final_loop even when false, unlike the optional
		/// flags below.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public bool final_loop
		{
			get
			{
				return finalLoop;
			}
			set
			{
				if (finalLoop != value)
				{
					finalLoop = value;
					IsChanged = true;
					OnPropertyChanged("final_loop");
				}
			}
		}

		[ProtoMember(4)]
		public bool video_overlay
		{
			get
			{
				return __pbn__video_overlay.GetValueOrDefault();
			}
			set
			{
				// Compares through the getter, so setting false while unset stores nothing and the
				// field stays unwritten; set true first, then false, to send an explicit false.
				if (video_overlay != value)
				{
					__pbn__video_overlay = value;
					IsChanged = true;
					OnPropertyChanged("video_overlay");
				}
			}
		}

		public bool ShouldSerializevideo_overlay()
		{
			return __pbn__video_overlay.HasValue;
		}

		public void Resetvideo_overlay()
		{
			__pbn__video_overlay = null;
		}

		[ProtoMember(5)]
		public uint mute_speed
		{
			get
			{
				return __pbn__mute_speed.GetValueOrDefault();
			}
			set
			{
				if (mute_speed != value)
				{
					__pbn__mute_speed = value;
					IsChanged = true;
					OnPropertyChanged("mute_speed");
				}
			}
		}

		public bool ShouldSerializemute_speed()
		{
			return __pbn__mute_speed.HasValue;
		}

		public void Resetmute_speed()
		{
			__pbn__mute_speed = null;
		}

		[ProtoMember(6)]
		public uint distortion_speed
		{
			get
			{
				return __pbn__distortion_speed.GetValueOrDefault();
			}
			set
			{
				if (distortion_speed != value)
				{
					__pbn__distortion_speed = value;
					IsChanged = true;
					OnPropertyChanged("distortion_speed");
				}
			}
		}

		public bool ShouldSerializedistortion_speed()
		{
			return __pbn__distortion_speed.HasValue;
		}

		public void Resetdistortion_speed()
		{
			__pbn__distortion_speed = null;
		}

		[ProtoMember(7)]
		public ulong speed_audio_clip_replacement
		{
			get
			{
				return __pbn__speed_audio_clip_replacement.GetValueOrDefault();
			}
			set
			{
				if (speed_audio_clip_replacement != value)
				{
					__pbn__speed_audio_clip_replacement = value;
					IsChanged = true;
					OnPropertyChanged("speed_audio_clip_replacement");
				}
			}
		}

		public bool ShouldSerializespeed_audio_clip_replacement()
		{
			return __pbn__speed_audio_clip_replacement.HasValue;
		}

		public void Resetspeed_audio_clip_replacement()
		{
			__pbn__speed_audio_clip_replacement = null;
		}

		[ProtoMember(8)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool append_clip
		{
			get
			{
				return __pbn__append_clip.GetValueOrDefault(false);
			}
			set
			{
				// As with the other optional setters, assigning false to an unset field returns
				// early and leaves it null.
				if (append_clip != value)
				{
					__pbn__append_clip = value;
					IsChanged = true;
					OnPropertyChanged("append_clip");
				}
			}
		}

		public bool ShouldSerializeappend_clip()
		{
			return __pbn__append_clip.HasValue;
		}

		/// <summary>
		/// Reset is the one way to return the field to unset, and so to stop writing it, once any
		/// value has been stored.
		/// </summary>
		public void Resetappend_clip()
		{
			__pbn__append_clip = null;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
