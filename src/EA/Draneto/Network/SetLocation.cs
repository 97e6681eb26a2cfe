using System.ComponentModel;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Protobuf message for placing an object; each setter skips equal values, so IsChanged and the
/// property-changed event fire only on a real change.
/// </summary>
[ProtoContract]
public class SetLocation : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private Transform _transform;

   [ProtoMember(1)]
   public Transform transform
   {
      get => _transform;
      set
      {
         if (Equals(_transform, value))
            return;
         _transform = value;
         IsChanged = true;
         OnPropertyChanged("transform");
      }
   }

   /// <summary>
   /// Keeps unknown fields read from the wire so a round trip writes them back instead of dropping
   /// them.
   /// </summary>
   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

   /// <summary>
   /// Null means the field was absent on the wire; the getter still reports 0, so read
   /// ShouldSerializelevel to tell absent from an explicit 0.
   /// </summary>
   private int? __pbn__level;

   [ProtoMember(2)]
   public int level
   {
      get => __pbn__level.GetValueOrDefault();
      set
      {
         // Compares against the defaulted getter, so setting 0 on an absent field returns early
         // and leaves it absent.
         if (level == value)
            return;
         __pbn__level = value;
         IsChanged = true;
         OnPropertyChanged("level");
      }
   }

   /// <summary>
   /// protobuf-net calls this by name pattern; renaming the property without renaming this method
   /// changes what gets written.
   /// </summary>
   public bool ShouldSerializelevel() => __pbn__level.HasValue;
   /// <summary>
   /// Clears presence without raising a change notification or touching IsChanged.
   /// </summary>
   public void Resetlevel() => __pbn__level = new int?();

   private ulong? __pbn__parent_id;

   [ProtoMember(3)]
   public ulong parent_id
   {
      get => __pbn__parent_id.GetValueOrDefault();
      set
      {
         if (parent_id == value)
            return;
         __pbn__parent_id = value;
         IsChanged = true;
         OnPropertyChanged("parent_id");
      }
   }

   public bool ShouldSerializeparent_id() => __pbn__parent_id.HasValue;
   public void Resetparent_id() => __pbn__parent_id = new ulong?();

   private uint? __pbn__joint_name_hash;

   [ProtoMember(4)]
   public uint joint_name_hash
   {
      get => __pbn__joint_name_hash.GetValueOrDefault();
      set
      {
         if (joint_name_hash == value)
            return;
         __pbn__joint_name_hash = value;
         IsChanged = true;
         OnPropertyChanged("joint_name_hash");
      }
   }

   public bool ShouldSerializejoint_name_hash() => __pbn__joint_name_hash.HasValue;
   public void Resetjoint_name_hash() => __pbn__joint_name_hash = new uint?();

   private uint? __pbn__slot_hash;

   [ProtoMember(5)]
   public uint slot_hash
   {
      get => __pbn__slot_hash.GetValueOrDefault();
      set
      {
         if (slot_hash == value)
            return;
         __pbn__slot_hash = value;
         IsChanged = true;
         OnPropertyChanged("slot_hash");
      }
   }

   public bool ShouldSerializeslot_hash() => __pbn__slot_hash.HasValue;
   public void Resetslot_hash() => __pbn__slot_hash = new uint?();

   private SurfaceId _surface_id;

   [ProtoMember(6)]
   public SurfaceId surface_id
   {
      get => _surface_id;
      set
      {
         // Equals uses whatever equality SurfaceId defines; with reference equality, a new
         // instance holding the same values still counts as a change.
         if (Equals(_surface_id, value))
            return;
         _surface_id = value;
         IsChanged = true;
         OnPropertyChanged("surface_id");
      }
   }

   private ulong? __pbn__surface_object_id;

   /// <summary>
   /// The declared default is 0, matching what the getter returns when the field is absent.
   /// </summary>
   [ProtoMember(7)]
   [DefaultValue(typeof (ulong), "0")]
   public ulong surface_object_id
   {
      get => __pbn__surface_object_id.GetValueOrDefault();
      set
      {
         if (surface_object_id == value)
            return;
         __pbn__surface_object_id = value;
         IsChanged = true;
         OnPropertyChanged("surface_object_id");
      }
   }

   public bool ShouldSerializesurface_object_id() => __pbn__surface_object_id.HasValue;
   public void Resetsurface_object_id() => __pbn__surface_object_id = new ulong?();
}
