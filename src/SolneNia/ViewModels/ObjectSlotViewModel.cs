/*
 * Presents one rig slot to the UI, along with its rig, its bone, a selection flag and the
 * container size. Each setter returns early when the value is unchanged; otherwise it sets
 * IsChanged and raises a property change.
 */
using System.Linq;
using SolneNia.Data.IO.BuyBuild.Slots;
using SlotSize = SolneNia.Data.IO.BuyBuild.Slots.BuyBuildSlotSize;
using SolneNia.Data.Util;
using SolneNia.Shared.ViewModels.Objects;
using SolneNia.ViewModels;

namespace SolneNia.ViewModels
{
   public class ObjectSlotViewModel : ViewModelBase
   {
      private ObjectRigViewModel rig;
      private Slot slot;
      private bool _isSelected;

      public ObjectSlotViewModel(ObjectRigViewModel rig, Slot slot)
      {
         this.rig = rig;
         this.slot = slot;
      }

      public Slot Slot => slot;
      public ObjectRigViewModel Rig => rig;
      public ObjectBoneViewModel Bone
      {
         // Matches the slot's bone hash against the 32-bit FNV hash of each bone name, giving null
         // when no bone matches.
         get => rig.Bones.FirstOrDefault(x => FNV.Hash32(x.Bone.Name) == slot.BoneNameHash);
      }

      public bool IsSelected
      {
         get => _isSelected;
         set
         {
            if (_isSelected == value) return;
            _isSelected = value; 
            IsChanged = true;
            OnPropertyChanged(nameof(IsSelected));
         }
      }

      public bool IsContainer => slot is ContainerSlot;
      public SlotSize SlotSize
      {
         // Casts to ContainerSlot, so reading or setting this on a non-container slot throws;
         // check IsContainer first.
         get => (SlotSize)((ContainerSlot)slot).ContainerSize;
         set
         {
            if (SlotSize == value) return;
            ((ContainerSlot)slot).ContainerSize = (byte)value;
            IsChanged = true;
            OnPropertyChanged(nameof(SlotSize));
         }
      }
   }
}
