/*
 * Represents a styled look resource: a versioned record of age and gender flags, instance
 * references, name and description hashes, animation state machine references, swatch colors and
 * tags, serialized in one fixed order. Read and Write mirror each other, with two version
 * switches: the b3 byte exists only from version 12, and tag values are 32-bit from version 11 and
 * 16-bit below it. Each property setter with a backing field marks the resource changed and raises
 * a notification. The explicit interface members expose a display name looked up from the name
 * hash.
 */
using SolneNia.Data.IO.BuyBuild;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SolneNia.Data.IO.Core;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels.Generic;
using SolneNia.Shared;

namespace SolneNia.Data.IO.CAS;

public class StyledLookResource : PackedResource, ISwatchResource, ISwatchColors, IVersionResource, IDisplayName
{
    /// <summary>
    /// Hides the base Type, so ResourceKey(Type) in the parameterless constructor uses this class's
    /// type value.
    /// </summary>
    public new static uint Type = 1908258978u;

    private ulong prototype_id;
    private byte b2;
    private byte b3;
    private List<Tag> tags;
    private List<Color> swatch_colors;
    private string thumb_anim_state_machine_key;
    private ulong thumb_anim_state_machine;
    private string pose_anim_state_machine_key;
    private ulong pose_anim_state_machine;
    private float f1;
    private ushort s1;
    private uint u3;
    private uint u2;
    private uint u1;
    private uint description_hash;
    private uint name_hash;
    private ulong camera_pose_tuning_instance;
    private ulong gradient_texture_instance;
    private ulong sim_info_instance;
    /// <summary>
    /// Backs the B1 property; Read and Write handle it in the position right after the prototype
    /// id.
    /// </summary>
    private byte b4;
    private AgeGenderFlags age_gender_flags;
    private uint version;

    public byte B3
    {
        get => b3;
        set
        {
            if (b3 == value) return;

            b3 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Initial values go through the setters, so a newly built resource is already flagged as
    /// changed and starts at version 12, with B3 set to 1 and empty lists.
    /// </summary>
    public StyledLookResource(IResourceKey key) : base(key)
    {
        AgeGenderFlags = new AgeGenderFlags(0);
        SwatchColors = new List<Color>();
        Tags = new List<Tag>();
        Version = 12;
        B3 = 1;
    }

    public StyledLookResource() : this(new ResourceKey(Type))
    {
    }

    public byte B2
    {
        get => b2;
        set
        {
            if (b2 == value) return;

            b2 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<Tag> Tags
    {
        get => tags;
        set
        {
            if (Equals(tags, value)) return;

            tags = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<Color> SwatchColors
    {
        get => swatch_colors;
        set
        {
            if (Equals(swatch_colors, value)) return;

            swatch_colors = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public string ThumbnailAnimationStateMachineKey
    {
        get => thumb_anim_state_machine_key;
        set
        {
            if (string.Equals(thumb_anim_state_machine_key, value, StringComparison.Ordinal)) return;

            thumb_anim_state_machine_key = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ulong ThumbnailAnimationStateMachine
    {
        get => thumb_anim_state_machine;
        set
        {
            if (thumb_anim_state_machine == value) return;

            thumb_anim_state_machine = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public string PoseAnimationStateMachineKey
    {
        get => pose_anim_state_machine_key;
        set
        {
            if (string.Equals(pose_anim_state_machine_key, value, StringComparison.Ordinal)) return;

            pose_anim_state_machine_key = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ulong PoseAnimationStateMachine
    {
        get => pose_anim_state_machine;
        set
        {
            if (pose_anim_state_machine == value) return;

            pose_anim_state_machine = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public float F1
    {
        get => f1;
        set
        {
            if (f1 == value) return;

            f1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ushort S1
    {
        get => s1;
        set
        {
            if (s1 == value) return;

            s1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint U3
    {
        get => u3;
        set
        {
            if (u3 == value) return;

            u3 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint U2
    {
        get => u2;
        set
        {
            if (u2 == value) return;

            u2 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint U1
    {
        get => u1;
        set
        {
            if (u1 == value) return;

            u1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint DescriptionHash
    {
        get => description_hash;
        set
        {
            if (description_hash == value) return;

            description_hash = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint NameHash
    {
        get => name_hash;
        set
        {
            if (name_hash == value) return;

            name_hash = value;
            IsChanged = true;
            // DisplayName is implemented explicitly, so its notification uses the
            // interface-qualified member name rather than a plain property name.
            OnPropertyChanged("SolneNia.Data.IO.Core.IDisplayName.DisplayName");
            OnPropertyChanged();
        }
    }

    public ulong CameraPoseTuningInstance
    {
        get => camera_pose_tuning_instance;
        set
        {
            if (camera_pose_tuning_instance == value) return;

            camera_pose_tuning_instance = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ulong GradientTextureInstance
    {
        get => gradient_texture_instance;
        set
        {
            if (gradient_texture_instance == value) return;

            gradient_texture_instance = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ulong SimInfoInstance
    {
        get => sim_info_instance;
        set
        {
            if (sim_info_instance == value) return;

            sim_info_instance = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public byte B1
    {
        get => b4;
        set
        {
            if (b4 == value) return;

            b4 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public AgeGenderFlags AgeGenderFlags
    {
        get => age_gender_flags;
        set
        {
            if (Equals(age_gender_flags, value)) return;

            age_gender_flags = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint Version
    {
        get => version;
        set
        {
            if (version == value) return;

            version = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Fields must be consumed in exactly this order, and Write emits the same sequence, so a new
    /// field has to be added at matching positions in both methods.
    /// </summary>
    public override void Read(Stream stream)
    {
        BinaryStreamWrapper br = new(stream);

        // Version is stored before CheckVersion runs, so the check and the version branches below
        // see the stream's value.
        Version = br.ReadUInt32();

        this.CheckVersion(12);

        // Updates the existing flags object in place rather than replacing it, so AgeGenderFlags
        // must be non-null, which the constructor ensures.
        AgeGenderFlags.Value = br.ReadUInt32();
        prototype_id = br.ReadUInt64();
        B1 = br.ReadByte();
        // The B3 byte is present only from version 12; for older data, B3 keeps whatever value it
        // held before.
        if (Version >= 12)
            B3 = br.ReadByte();

        SimInfoInstance = br.ReadUInt64();
        GradientTextureInstance = br.ReadUInt64();
        CameraPoseTuningInstance = br.ReadUInt64();

        NameHash = br.ReadUInt32();
        DescriptionHash = br.ReadUInt32();

        U1 = br.ReadUInt32();
        U2 = br.ReadUInt32();
        U3 = br.ReadUInt32();

        F1 = br.ReadFloat();
        S1 = br.ReadUInt16();

        PoseAnimationStateMachine = br.ReadUInt64();
        PoseAnimationStateMachineKey = br.ReadString(StringType.Pascal32);

        ThumbnailAnimationStateMachine = br.ReadUInt64();
        ThumbnailAnimationStateMachineKey = br.ReadString(StringType.Pascal32);

        // Both lists are cleared and refilled in place rather than replaced. Other holders of the
        // same list objects therefore see the loaded contents, and no change event fires for the
        // lists themselves.
        swatch_colors.Clear();
        // The swatch count occupies a single byte, so 0 to 255 colors can be stored.
        var swatch_count = br.ReadByte();
        for (var i = 0; i < swatch_count; i++)
        {
            swatch_colors.Add(br.ReadColor());
        }

        Tags.Clear();
        var tag_count = br.ReadInt32();
        for (var i = 0; i < tag_count; i++)
        {
            var tag = new Tag();
            tag.Category = (TagCategory)br.ReadUInt16();
            // From version 11 each tag value is 32 bits, and below it 16 bits. For example, a
            // version 10 tag takes 2 + 2 = 4 bytes and a version 12 tag takes 2 + 4 = 6 bytes.
            if (Version >= 11)
            {
                tag.TagValue = (TagValue)br.ReadUInt32();
            }
            else
            {
                tag.TagValue = (TagValue)br.ReadUInt16();
            }
            Tags.Add(tag);
        }

        // B2 is the last field of the record.
        B2 = br.ReadByte();
    }

    /// <summary>
    /// Writes from the backing fields in the same order Read consumes them, and B1's value comes
    /// from b4.
    /// </summary>
    public override void Write(Stream stream)
    {
        BinaryStreamWrapper bw = new(stream);
        bw.Write(Version);
        bw.Write(AgeGenderFlags.Value);
        bw.Write(prototype_id);

        bw.Write(b4);
        if (Version >= 12)
            bw.Write(b3);

        bw.Write(sim_info_instance);
        bw.Write(gradient_texture_instance);
        bw.Write(camera_pose_tuning_instance);
        
        bw.Write(name_hash);
        bw.Write(description_hash);
        
        bw.Write(u1);
        bw.Write(u2);
        bw.Write(u3);

        bw.Write(f1);
        bw.Write(s1);

        bw.Write(pose_anim_state_machine);
        bw.WriteString(pose_anim_state_machine_key, StringType.Pascal32);
        
        bw.Write(thumb_anim_state_machine);
        bw.WriteString(thumb_anim_state_machine_key, StringType.Pascal32);

        // Only the low 8 bits of the count are kept, so with more than 255 colors the stored count
        // no longer matches the colors that follow; for example, 256 colors store a count of 0.
        bw.Write((byte)SwatchColors.Count);
        foreach (var swatch in SwatchColors)
        {
            bw.Write(swatch);
        }

        bw.Write(Tags.Count);
        foreach (var tag in Tags)
        {
            bw.Write((ushort)tag.Category);

            if (Version >= 11)
            {
                bw.Write((uint)tag.TagValue);
            }
            else
            {
                // Below version 11 the tag value is narrowed to 16 bits, which drops any higher
                // bits.
                bw.Write((ushort)tag.TagValue);
            }
        }

        bw.Write(B2);
    }

    /// <summary>
    /// Serialized right after the age and gender flags. Read assigns the field directly, so loading
    /// it raises no notification.
    /// </summary>
    public ulong PrototypeId
    {
        get => prototype_id;
        set
        {
            if (prototype_id == value) return;

            prototype_id = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// These swatch members are fixed at 0 and assignments to them are discarded, so the resource
    /// carries no thumbnail or sort data of its own.
    /// </summary>
    ulong ISwatchResource.VariantThumbnailInstance { get => 0; set { } }
    ulong ISwatchResource.ThumbnailInstance { get => 0; set { } }
    int ISwatchResource.SortField { get => 0; set { } }

    string IDisplayName.DisplayName
    {
        get
        {
            // Any exception from the global string table lookup is swallowed, so a failing lookup
            // yields null instead of an error.
            try
            {
                return AppModel.Instance.GlobalStringTable.GetValue(NameHash);
            }
            catch (Exception)
            { }

            return null;
        }
    }
}
