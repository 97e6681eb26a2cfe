using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message cancelling a route by required id, with an optional orientation and time.
/// </summary>
[ProtoContract]
public class RouteCancel : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private ulong _id;

   [ProtoMember(1, IsRequired = true)]
   public ulong id
   {
      get => _id;
      set
      {
         if (_id == value)
            return;
         _id = value;
         IsChanged = true;
         OnPropertyChanged("id");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

   /// <summary>
   /// Reference field; null leaves orientation out of the output.
   /// </summary>
   private Quaternion _orientation;

   [ProtoMember(2)]
   public Quaternion orientation
   {
      get => _orientation;
      set
      {
         if (Equals(_orientation, value))
            return;
         _orientation = value;
         IsChanged = true;
         OnPropertyChanged("orientation");
      }
   }

   /// <summary>
   /// Null means absent; the getter reports 0, so setting 0 on an absent field leaves it absent.
   /// </summary>
   private float? __pbn__time;

   [ProtoMember(3)]
   public float time
   {
      get => __pbn__time.GetValueOrDefault();
      set
      {
         // Float compare: NaN never equals itself, so assigning NaN always counts as a change.
         if (time == value)
            return;
         __pbn__time = value;
         IsChanged = true;
         OnPropertyChanged("time");
      }
   }

   public bool ShouldSerializetime() => __pbn__time.HasValue;
   public void Resettime() => __pbn__time = new float?();
}
