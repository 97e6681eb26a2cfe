/*
 * Picks a preset set of body part and rig ids for rendering a sim, based on species, age, gender
 * and occult tags. FromAgeGender returns one of the static presets below, or null for a species it
 * does not handle. Human presets fill Top and Bottom, while animal presets fill Body, Ears, Tail
 * and Whiskers. Any field a preset leaves out stays 0.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Rendering
{
    public class SimBody
    {
        /// <summary>
        /// Part ids stored as ulong; which of them a preset sets depends on the species, and the
        /// rest are 0.
        /// </summary>
        public ulong 
            Head, Top, Bottom, Feet, 
            EyeColor, EyeBrows, Rig, Teeth ,
            NoseColor,Mane,Forelock,Feathers,HoofColor;

        /// <summary>
        /// Returns the shared preset instance itself, not a copy, so changing a field on the result
        /// changes it for every later caller. occultTags is enumerated only on the human gender
        /// branches and must be non-null there.
        /// </summary>
        public static SimBody FromAgeGender(AgeGenderFlags ag, Species species, IEnumerable<TagValue> occultTags,BodyType? bodyType = null) {
            SimBody body = null;
            switch (species) {
                case Species.Human: {
                    // The younger ages are checked in the order child, toddler, infant, each only
                    // when Adult is not also set. With both Child and Adult set, the gender
                    // branches decide.
                    if (ag.Child && !ag.Adult) {
                        body = CU;
                    }
                    else if (ag.Toddler && !ag.Adult) {
                        body = PU;
                    }
                    else if (ag.Infant && !ag.Adult) {
                        body = IU;
                    }
                    else if (ag.Female) {
                            // Gives the werewolf body only when the tags hold Occult_Werewolf
                            // without Occult_Human. The break leaves the switch at once and skips
                            // the body hair check below.
                            if (occultTags.Any((x) => x == TagValue.Occult_Werewolf) && !occultTags.Any((x) => x == TagValue.Occult_Human)) {
                                body = WYF;
                                break;
                            } else {
                                body = YF;
                            }
                        // A female that also has the Male flag gets the male body for torso body
                        // hair parts. Example: Female and Male set, bodyType BodyHairTorsoFront,
                        // no occult tags: body is YF first, then YM.
                        if (bodyType.HasValue && (bodyType.Value == BodyType.BodyHairTorsoFront || bodyType.Value == BodyType.BodyHairTorsoBack) && ag.Male)
                            {
                            body = YM;
                        }
                    }
                    else {
                            // Anything not flagged female, including a sim with no gender flag,
                            // uses the male presets.
                            if (occultTags.Any((x) => x == TagValue.Occult_Werewolf) && !occultTags.Any((x) => x == TagValue.Occult_Human)) {
                                body = WYM;
                                break;
                            } else {
                                body = YM;
                            }
                        }
                    break;
                }
                case Species.LargeDog: {
                        // The dog and cat branches test only Child, unlike human and horse, so a
                        // Child flag wins here even when Adult is also set.
                        if (ag.Child) {
                            body = CD;
                        }
                        else {
                            body = AD;
                        }
                    break;
                }
                case Species.SmallDog:
                    {
                        if (ag.Child)
                        {
                            // Small dog children share the CD preset, whose Species is LargeDog.
                            body = CD;
                        }
                        else
                        {
                            body = AL;
                        }
                        break;
                    }
                case Species.Cat: {
                    if (ag.Child) {
                        body = CC;
                    }
                    else {
                        body = AC;
                    }
                    break;
                }
                case Species.Fox: {
                    if (ag.Child) {
                        // Fox uses AX at every age.
                        body = AX;
                    }
                    else {
                        body = AX;
                    }
                    break;
                }
                case Species.Horse: {
                    if (ag.Child && !ag.Adult) {
                        body = CH;
                    }
                    else {
                        body = AH;
                    }
                    break;
                }
            }
            // A species with no case leaves body null.
            return body;
        }

        /// <summary>
        /// The setters are private, so these four can only be set inside this class, as the
        /// presets' initializers do.
        /// </summary>
        public ulong Body { get; private set; }
        public ulong Ears { get; private set; }
        public ulong Tail { get; private set; }
        public ulong Whiskers { get; private set;}

        public Species Species { get; set; }

        public SimBody() {
        }
        /// <summary>
        /// Rig is the 64-bit FNV hash of a rig name string; the werewolf presets use a fixed number
        /// instead.
        /// </summary>
        public static SimBody CC = new SimBody { Head = 164114, Body = 164078, Feet = 164111, Ears = 165109, Tail = 164098, Whiskers = 164203, Species = Species.Cat, Rig = FNV.Hash64("ccRig") };
        public static SimBody AC = new SimBody { Head = 150407, Body = 150344, Feet = 150367, Ears = 165088, Tail = 150369, Species= Species.Cat, Whiskers = 150343, Rig = FNV.Hash64("acRig") };

        public static SimBody AX = new SimBody {  Head = 268671, Body = 268655, Feet = 277492, Ears = 268677, Tail = 268669, Whiskers = 0, Species = Species.Fox, Rig = FNV.Hash64("axRig") };
        public static SimBody AH = new SimBody {  Head=331562,  Body = 337139, Feet = 337140,Ears = 0, Tail = 342556, EyeColor = 332639, NoseColor = 332628,
                                                    Mane = 342623, Forelock = 342830, Feathers = 349198, HoofColor = 334769, Species = Species.Horse, Rig = FNV.Hash64("ahRig")};
        public static SimBody CH = new SimBody {  Head = 343452, Body = 343455, Feet = 343457, Ears = 0, Tail = 348834,Species = Species.Horse,EyeColor = 332639, NoseColor = 332628,
                                                    Mane = 350081, Forelock = 361418, HoofColor = 334769, Rig = FNV.Hash64("chRig") };

        public static SimBody AD = new SimBody { Head = 125253, Body = 125249, Feet = 125251, Ears = 108974, Tail = 111419, Whiskers = 0,Species= Species.LargeDog, Rig = FNV.Hash64("adRig") };
        public static SimBody AL = new SimBody { Head = 148837, Body = 148835, Feet = 148839, Ears = 148845, Tail = 148852, Species = Species.SmallDog, Whiskers =0, Rig = FNV.Hash64("alRig") };
        public static SimBody CD = new SimBody { Head = 158044, Body = 158037, Feet = 158046, Ears = 158042, Tail = 158067, Species = Species.LargeDog,  Whiskers =0, Rig = FNV.Hash64("cdRig") };

        public static SimBody YF = new SimBody { Head = 6977, Top = 24424, Bottom = 24432, Feet = 6543, Teeth = 148023, Species= Species.Human, Rig = FNV.Hash64("auRig") };
        /// <summary>
        /// WYF and WYM are the only human presets that set Whiskers, and they share the same Teeth
        /// and Rig.
        /// </summary>
        public static SimBody WYF = new SimBody { Head = 314609, Top = 313825, Bottom = 313809, Feet = 313815, Teeth = 315324, Whiskers = 314581, Species= Species.Human, Rig = 6988078296190373433 };
        public static SimBody WYM = new SimBody { Head = 314611, Top = 314304, Bottom = 313811, Feet = 313823, Teeth = 315324, Whiskers = 314581, Species = Species.Human, Rig = 6988078296190373433 };
        public static SimBody YM = new SimBody { Head = 8860, Top = 6562, Bottom = 25361, Feet = 6563, Teeth = 148023, Species = Species.Human, Rig = FNV.Hash64("auRig") };
        public static SimBody CU = new SimBody { Top = 29755, Bottom = 35824, Head = 27816,Feet = 22018, Teeth = 148022, Species = Species.Human, Rig = FNV.Hash64("cuRig") };
        public static SimBody PU = new SimBody { Top = 132807, Bottom = 138372, Head = 132809,Feet = 132818, Teeth = 151157, Species = Species.Human, Rig = FNV.Hash64("puRig") };
        public static SimBody IU = new SimBody { Top = 284037, Bottom = 287126, Head = 284032, Feet =284040,  Teeth =284042, Species = Species.Human, Rig = FNV.Hash64("iuRig") };

        /// <summary>
        /// Mermaid and Merman copy the Head, Top, Teeth and Rig of YF and YM but have their own
        /// Bottom and Feet = 0. FromAgeGender never returns them.
        /// </summary>
        public static SimBody Mermaid = new SimBody { Head = 6977, Top = 24424, Bottom = 221837,Feet = 0, Teeth = 148023, Species = Species.Human, Rig = FNV.Hash64("auRig") };
        public static SimBody Merman = new SimBody { Head = 8860, Top = 6562, Bottom = 225101, Feet = 0, Teeth = 148023, Species = Species.Human, Rig = FNV.Hash64("auRig") };

    }
}
