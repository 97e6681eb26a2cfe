/*
 * Pairs each rig's code with its localized display name and offers the fixed list of seventeen
 * rigs that new blank clips can be made for. Nothing keeps state between uses, because All
 * rebuilds its list on every read.
 */
using System.Collections.Generic;
using SolneNia.Resources;

namespace SolneNia.ViewModels.Animation;

/// <summary>
/// A rig that new blank clips are made for: the shown name and the rig's code, which also starts
/// the names of clips for that rig.
/// </summary>
public class AnimationRigOption
{
    public AnimationRigOption(string prefix, string name)
    {
        Prefix = prefix;
        Name = name;
    }

    /// <summary>
    /// Kept exactly as given, with no case change or trimming; the class doc says clip names for
    /// the rig start with it.
    /// </summary>
    public string Prefix { get; }

    public string Name { get; }

    /// <summary>
    /// Returning Name lets list and picker controls that show an item's string display the
    /// localized label.
    /// </summary>
    public override string ToString() => Name;

    /// <summary>
    /// Each read makes a new array of new options. The class does not override Equals, so two reads
    /// hold different objects, and matching options across reads needs a Prefix comparison.
    /// </summary>
    public static IEnumerable<AnimationRigOption> All => new[]
    {
        new AnimationRigOption("am", Strings.animation_rig_am),
        new AnimationRigOption("af", Strings.animation_rig_af),
        new AnimationRigOption("ax", Strings.animation_rig_ax),
        new AnimationRigOption("cu", Strings.animation_rig_cu),
        new AnimationRigOption("pu", Strings.animation_rig_pu),
        new AnimationRigOption("iu", Strings.animation_rig_iu),
        new AnimationRigOption("ac", Strings.animation_rig_ac),
        new AnimationRigOption("cc", Strings.animation_rig_cc),
        new AnimationRigOption("ad", Strings.animation_rig_ad),
        new AnimationRigOption("cd", Strings.animation_rig_cd),
        new AnimationRigOption("al", Strings.animation_rig_al),
        new AnimationRigOption("ah", Strings.animation_rig_ah),
        new AnimationRigOption("ch", Strings.animation_rig_ch),
        new AnimationRigOption("mermaid", Strings.animation_rig_mermaid),
        new AnimationRigOption("merman", Strings.animation_rig_merman),
        new AnimationRigOption("werewolf_female", Strings.animation_rig_werewolf_female),
        new AnimationRigOption("werewolf_male", Strings.animation_rig_werewolf_male),
    };
}
