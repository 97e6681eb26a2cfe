/*
 * Protobuf-net message and view model for a dialog that assigns a sim's personality. It carries
 * identifying fields and localized texts, an optional trait slot count, id arrays for current and
 * offered traits, aspirations and skills, and single optional trait and aspiration ids. Every
 * setter follows one pattern: compare with the current value, return if equal, otherwise store the
 * value, set IsChanged and raise PropertyChanged with the property name. Optional scalars keep
 * presence in nullable fields with matching ShouldSerialize and Reset methods, while the arrays
 * have no presence flag and start out null.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
  [ProtoContract]
  public class SimPersonalityAssignmentDialog : ViewModelBase, IExtensible
  {
    /// <summary>
    /// Holds fields this contract does not declare, created on demand through GetExtensionObject,
    /// so they are kept when the message is read and written again.
    /// </summary>
    private IExtension __pbn__extensionData;
    private ulong simId;
    private UiDialogMessage dialogMessage;
    private LocalizedString secondaryTitle;
    private LocalizedString ageDescription;
    private LocalizedString namingTitleText;
    private LocalizedString aspirationsAndTraitAssignmentText;
    private ulong? __pbn__available_trait_slots;
    /// <summary>
    /// The id arrays have no initializer, so they stay null until assigned or deserialized, and
    /// readers must check for null, unlike the list members in the retail messages.
    /// </summary>
    private ulong[] currentPersonalityTraitIds;
    private ulong[] availablePersonalityTraitIds;
    private ulong[] availableAspirationIds;
    private bool? __pbn__is_female;
    private ulong? __pbn__current_aspiration_id;
    private ulong? __pbn__current_aspiration_trait_id;
    private ulong? __pbn__replace_trait_id;
    private ulong? __pbn__reward_trait_id;
    private ulong[] currentSkillIds;
    private uint[] previousSkillLevels;
    private ulong[] previousSkillIds;
    private ulong[] unlockedTraitIds;
    private LocalizedString ageUpRewardTraitText;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// Required and encoded as a varint, not fixed-size like the sim ids in the retail messages, so
    /// large ids take up to ten bytes on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired = true)]
    public ulong sim_id
    {
      get => this.simId;
      set
      {
        if ((long) this.simId == (long) value)
          return;
        this.simId = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (sim_id));
      }
    }

    [ProtoMember(2, IsRequired = true)]
    public UiDialogMessage dialog
    {
      get => this.dialogMessage;
      set
      {
        // Once both sides are non-null, object.Equals compares through UiDialogMessage's own
        // Equals, and a null new value over a non-null one counts as a change.
        if (object.Equals(this.dialogMessage, value))
          return;
        this.dialogMessage = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (dialog));
      }
    }

    [ProtoMember(3, IsRequired = true)]
    public LocalizedString secondary_title
    {
      get => this.secondaryTitle;
      set
      {
        if (object.Equals(this.secondaryTitle, value))
          return;
        this.secondaryTitle = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (secondary_title));
      }
    }

    [ProtoMember(4, IsRequired = true)]
    public LocalizedString age_description
    {
      get => this.ageDescription;
      set
      {
        if (object.Equals(this.ageDescription, value))
          return;
        this.ageDescription = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (age_description));
      }
    }

    [ProtoMember(5)]
    public LocalizedString naming_title_text
    {
      get => this.namingTitleText;
      set
      {
        if (object.Equals(this.namingTitleText, value))
          return;
        this.namingTitleText = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (naming_title_text));
      }
    }

    [ProtoMember(6)]
    public LocalizedString aspirations_and_trait_assignment_text
    {
      get => this.aspirationsAndTraitAssignmentText;
      set
      {
        if (object.Equals(this.aspirationsAndTraitAssignmentText, value))
          return;
        this.aspirationsAndTraitAssignmentText = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (aspirations_and_trait_assignment_text));
      }
    }

    [ProtoMember(7)]
    public ulong available_trait_slots
    {
      get => this.__pbn__available_trait_slots.GetValueOrDefault();
      set
      {
        // Casting both sides to long keeps the comparison exact, because the cast preserves all 64
        // bits.
        if ((long) this.available_trait_slots == (long) value)
          return;
        this.__pbn__available_trait_slots = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (available_trait_slots));
      }
    }

    /// <summary>
    /// Unset and omitted until a slot count is assigned, and a first assignment of 0 returns early
    /// in the setter, so it does not make the field present.
    /// </summary>
    public bool ShouldSerializeavailable_trait_slots() => this.__pbn__available_trait_slots.HasValue;

    public void Resetavailable_trait_slots() => this.__pbn__available_trait_slots = new ulong?();

    [ProtoMember(8)]
    public ulong[] current_personality_trait_ids
    {
      get => this.currentPersonalityTraitIds;
      set
      {
        // For arrays object.Equals compares references, so a new array with the same ids still
        // raises a change, while editing elements of the current array raises none.
        if (object.Equals(this.currentPersonalityTraitIds, value))
          return;
        this.currentPersonalityTraitIds = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (current_personality_trait_ids));
      }
    }

    [ProtoMember(9)]
    public ulong[] available_personality_trait_ids
    {
      get => this.availablePersonalityTraitIds;
      set
      {
        if (object.Equals(this.availablePersonalityTraitIds, value))
          return;
        this.availablePersonalityTraitIds = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (available_personality_trait_ids));
      }
    }

    [ProtoMember(10)]
    public ulong[] available_aspiration_ids
    {
      get => this.availableAspirationIds;
      set
      {
        if (object.Equals(this.availableAspirationIds, value))
          return;
        this.availableAspirationIds = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (available_aspiration_ids));
      }
    }

    [ProtoMember(11)]
    public bool is_female
    {
      // An unset flag reads as false, the same as an explicit false.
      get => this.__pbn__is_female.GetValueOrDefault();
      set
      {
        if (this.is_female == value)
          return;
        this.__pbn__is_female = new bool?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (is_female));
      }
    }

    /// <summary>
    /// Lets a receiver tell a sent false from an absent flag, and because assigning false to an
    /// unset flag returns early, only true or a later switch back to false makes it present.
    /// </summary>
    public bool ShouldSerializeis_female() => this.__pbn__is_female.HasValue;

    public void Resetis_female() => this.__pbn__is_female = new bool?();

    [ProtoMember(12)]
    public ulong current_aspiration_id
    {
      get => this.__pbn__current_aspiration_id.GetValueOrDefault();
      set
      {
        if ((long) this.current_aspiration_id == (long) value)
          return;
        this.__pbn__current_aspiration_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (current_aspiration_id));
      }
    }

    public bool ShouldSerializecurrent_aspiration_id() => this.__pbn__current_aspiration_id.HasValue;

    /// <summary>
    /// The Reset methods set the nullable back to null directly, bypassing the setter, so they
    /// raise no PropertyChanged and leave IsChanged untouched.
    /// </summary>
    public void Resetcurrent_aspiration_id() => this.__pbn__current_aspiration_id = new ulong?();

    [ProtoMember(13)]
    public ulong current_aspiration_trait_id
    {
      get => this.__pbn__current_aspiration_trait_id.GetValueOrDefault();
      set
      {
        if ((long) this.current_aspiration_trait_id == (long) value)
          return;
        this.__pbn__current_aspiration_trait_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (current_aspiration_trait_id));
      }
    }

    public bool ShouldSerializecurrent_aspiration_trait_id() => this.__pbn__current_aspiration_trait_id.HasValue;

    public void Resetcurrent_aspiration_trait_id() => this.__pbn__current_aspiration_trait_id = new ulong?();

    [ProtoMember(14)]
    public ulong replace_trait_id
    {
      get => this.__pbn__replace_trait_id.GetValueOrDefault();
      set
      {
        if ((long) this.replace_trait_id == (long) value)
          return;
        this.__pbn__replace_trait_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (replace_trait_id));
      }
    }

    /// <summary>
    /// replace_trait_id and reward_trait_id are independent optional fields, and nothing in this
    /// class ties either one to the id arrays or to the other.
    /// </summary>
    public bool ShouldSerializereplace_trait_id() => this.__pbn__replace_trait_id.HasValue;

    public void Resetreplace_trait_id() => this.__pbn__replace_trait_id = new ulong?();

    [ProtoMember(15)]
    public ulong reward_trait_id
    {
      get => this.__pbn__reward_trait_id.GetValueOrDefault();
      set
      {
        if ((long) this.reward_trait_id == (long) value)
          return;
        this.__pbn__reward_trait_id = new ulong?(value);
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (reward_trait_id));
      }
    }

    public bool ShouldSerializereward_trait_id() => this.__pbn__reward_trait_id.HasValue;

    public void Resetreward_trait_id() => this.__pbn__reward_trait_id = new ulong?();

    [ProtoMember(16)]
    public ulong[] current_skill_ids
    {
      get => this.currentSkillIds;
      set
      {
        if (object.Equals(this.currentSkillIds, value))
          return;
        this.currentSkillIds = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (current_skill_ids));
      }
    }

    /// <summary>
    /// The class keeps no link between this array and previous_skill_ids, so their lengths and
    /// order are whatever the sender supplies.
    /// </summary>
    [ProtoMember(17)]
    public uint[] previous_skill_levels
    {
      get => this.previousSkillLevels;
      set
      {
        if (object.Equals(this.previousSkillLevels, value))
          return;
        this.previousSkillLevels = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (previous_skill_levels));
      }
    }

    /// <summary>
    /// Repeated ulong fields without IsPacked, so protobuf-net writes them unpacked, with one tag
    /// per element.
    /// </summary>
    [ProtoMember(18)]
    public ulong[] previous_skill_ids
    {
      get => this.previousSkillIds;
      set
      {
        if (object.Equals(this.previousSkillIds, value))
          return;
        this.previousSkillIds = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (previous_skill_ids));
      }
    }

    [ProtoMember(19)]
    public ulong[] unlocked_trait_ids
    {
      get => this.unlockedTraitIds;
      set
      {
        if (object.Equals(this.unlockedTraitIds, value))
          return;
        this.unlockedTraitIds = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (unlocked_trait_ids));
      }
    }

    /// <summary>
    /// Optional and last by tag, and protobuf-net writes nothing for it while it is null.
    /// </summary>
    [ProtoMember(20)]
    public LocalizedString age_up_reward_trait_text
    {
      get => this.ageUpRewardTraitText;
      set
      {
        if (object.Equals(this.ageUpRewardTraitText, value))
          return;
        this.ageUpRewardTraitText = value;
        this.IsChanged = true;
        this.OnPropertyChanged(nameof (age_up_reward_trait_text));
      }
    }
  }
}
