/*
 * Adds pet-interaction slot bones to seating and double-bed rigs, repoints one dining table's
 * tuning, applies a tuning replacement table, and adds missing tags to toilet catalog entries.
 * ProcessResources picks object definitions by tuning name and resolves each definition's rigs in
 * the package. It hands them to one of three nested slot adders, chosen by tuning text and by
 * counting the rig's butt IK target bones. It then scans every rig in the package whose instance
 * is in a fixed list, and finally runs the toilet tag pass over all catalog resources. All bone
 * additions go through AddMissingBone, which only adds bones whose names are absent, and every
 * change ORs into the one needs_modification flag.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Json;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace SolneNia.UI.Cheats.Batch
{
    /// <summary>
    /// Its only instance field is the tuning replacement fixer; the slot templates, rig list and
    /// tag lists are all static.
    /// </summary>
    public class FixPetPatchObjects : BatchResourceEditorOld
    {
        /// <summary>
        /// The title is a fixed prefix joined to the class name, so renaming the class changes the
        /// shown text.
        /// </summary>
        public override string TitleText => "BatchFix_" + nameof(FixPetPatchObjects);
        /// <summary>
        /// The three resource types this editor works with: object definitions pick the fixes, rigs
        /// receive bones, and catalog resources receive toilet tags.
        /// </summary>
        public override IEnumerable<uint> ResourceTypes => new[]
        {
            ObjectDefinitionResource.Type,
            RigResource.Type,
            ObjectCatalogResource.Type
        };

        /// <summary>
        /// Name of the rig bone that new subroot bones are parented to; if a rig has no bone of
        /// this name, the added subroots get a null parent.
        /// </summary>
        const string transformBone = "transformBone";
        /// <summary>
        /// Lowercase substrings matched against lowercased tuning names; beddouble routes to the
        /// bed adder, and loveseat, sofa and bench route to the loveseat or sofa adder.
        /// </summary>
        const string beddouble = "beddouble";
        const string loveseat = "loveseat";
        const string sofa = "sofa";
        const string bench = "bench";
        /// <summary>
        /// Used twice: lowercased as a substring filter, then compared case-sensitively for the
        /// rename, so only this exact casing gets renamed.
        /// </summary>
        const string object_tableDiningBackyard_SP08 = "object_tableDiningBackyard_SP08";

        // Some objects from The Patch (and other EPs/SPs) that are missing slots for the new Seating pet interactions.
        static ulong[] seating_rigs = new ulong[]
        {
            15401108101332430428ul,
            4101620698997931325ul,
            5194751647185111123ul,
            8250477576112622770ul,
            16722877332919800884ul,
            4082854727628287162ul,
            4572578472326096588ul,
            6315485777397477622ul,
            16046422796884854964ul,
            11002895536032293627ul,
            10310698378715415778ul,
            16785165955850506768ul,
            16328478191555496009ul,
            12354600704363038450ul,
            2102152311231939867ul,
            6291650990647422819ul,
            4037114780714903693ul,
            16810946648659603008ul,
        };

        /// <summary>
        /// Tags added to a toilet catalog entry when any are absent; an entry that already has all
        /// five is left alone.
        /// </summary>
        public static TagValue[] ToiletMissingTags = new TagValue[]
        {
            TagValue.BuyCat_Community,
            TagValue.BuyCat_Shareable,
            TagValue.Func_Bathroom,
            TagValue.Func_Insane_TalkToObjects,
            TagValue.Func_Toilet,
        };

        /// <summary>
        /// Passed as a whole to HasTag to decide whether a catalog entry is a toilet at all.
        /// </summary>
        public static TagValue[] ToiletIdentifyingTags = new TagValue[]
        {
            TagValue.Func_Bladder,
            TagValue.BuyCatPA_Toilet
        };

        /// <summary>
        /// Adds six subroot/slot bone pairs, subroots 2 to 7, to two-seat rigs.
        /// </summary>
        class LoveseatPetSlots
        {
            /// <summary>
            /// A rig counts as a loveseat when the tuning is exactly one of the listed names
            /// (case-sensitive) or the rig has exactly two bones starting with _IKtarget_butt_. For
            /// example, a rig with two such bones passes even with an empty tuning.
            /// </summary>
            public static bool Is(RigResource rig, string tuning)
            {
                if (LoveSeatTuning.Contains(tuning))
                    return true;

                return rig.Bones.Count(x => x.Name.StartsWith("_IKtarget_butt_")) == 2;
            }

            /// <summary>
            /// Exact tuning names treated as loveseats regardless of bone count; the marble bench
            /// entry reaches this check because its lowercased name contains bench.
            /// </summary>
            public static string[] LoveSeatTuning = new string[]
            {
                "object_loveseat_6Comfort",
                "object_loveseat_GP01Glamp",
                "object_loveseat_GP01log",
                "object_loveseat_GP01tarp",
                "object_loveseat_mid",
                "object_loveseat_mid_NoRouteUnder",
                "object_loveseat_SP08WOODlattice",
                "object_sitLoveseat2x1_EP01HOSPITAL_01",
                "object_sitLoveseat2x1_EP01POLICEofficeBench_01",
                "object_sitLoveseat2x1_EP01POLICEofficeLobby_01",
                "object_sitLoveseat2x1_GP05GEN",
                "object_sitLoveseatAL2x1_01",
                "object_sitLoveseatC2x1_01",
                "object_sitLoveseatC2x1_01_NoRouteUnder",
                "object_sitLoveseatCLSharp2x1_01",
                "object_sitLoveseatFC2x1_01",
                "object_sitLoveseatGFLeather2x1_01",
                "object_sitLoveseatGFLeather2x1_01_NoRouteUnder",
                "object_sitLoveseatIRN2x1_01",
                "object_sitLoveseatMIS2x1_01",
                "object_sitLoveseatQA2x1_01",
                "object_sitLoveseatQA2x1_02",
                "object_sitLoveseatSC2x1_01",
                "object_sitLoveseatSP05GENpeacock",
                "object_sitLoveseatTK2x1_01",
                "object_sitSP06marbleBench",
            };

            /// <summary>
            /// This static table is a template; each processed rig receives its own copies of these
            /// bones, with parents resolved inside that rig.
            /// </summary>
            static Bone[] bones = (@"[
    {
      'Position': '0,0.428,0.062',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__2'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_2'
    },
    {
      'Position': '-0.375,0.428,0.105',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__3'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_3'
    },
    {
      'Position': '0.375,0.428,0.105',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__4',
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_4'
    },
    {
      'Position': '-0.265,0.428,0.089351',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__5'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_5'
    },
    {
      'Position': '0.265484,0.428,0.089351',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__6'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_6',
      'NameHash': '48DF2506'
    },
    {
      'Position': '0,0.428,0.062',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__7'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_7'
    }]").FixSingleQuoteJson().DeserializeObject<Bone[]>();

            /// <summary>
            /// For each rig, copies each template bone and adds it if the rig lacks a bone of that
            /// name. Parents follow table position: a subroot goes under transformBone, and any
            /// other bone goes under the entry just before it. The table must therefore alternate
            /// subroot then slot and must not start with a slot, since index -1 would throw. For
            /// example, entry 1, _universalTransition_slot_2, gets parent b__subroot__2.
            /// </summary>
            public static void Process(ref bool needs_modification, RigResource[] rigs, SlotResource[] slots)
            {
                foreach (var rig in rigs)
                {
                    for (int i = 0; i < bones.Length; i++)
                    {
                        // A fresh copy per rig keeps the static template bones from being added
                        // to, and reparented in, several rigs.
                        var bone = CopyFor(rig, bones[i]);

                        string parent = transformBone;
                        if (!bone.Name.Contains("subroot"))
                        {
                            // The parent is looked up by name in the target rig, so it resolves to
                            // that rig's subroot of this name, whether it existed before or was
                            // just added.
                            parent = bones[i - 1].Name;
                        }

                        AddMissingBone(rig, bone, ref needs_modification, parent: parent);
                    }
                }
            }
        }

        /// <summary>
        /// Adds ten subroot/slot bone pairs, subroots 3 to 12, to three-seat rigs.
        /// </summary>
        class SofaPetSlots
        {
            /// <summary>
            /// A rig counts as a sofa only by bone count: exactly three bones whose names start
            /// with _IKtarget_butt_. Callers test the loveseat rule first, so a three-seat rig with
            /// a listed loveseat tuning gets loveseat slots.
            /// </summary>
            public static bool Is(RigResource rig)
            {
                return rig.Bones.Count(x => x.Name.StartsWith("_IKtarget_butt_")) == 3;
            }

            /// <summary>
            /// Template in the same single-quoted JSON form as the loveseat table, run through
            /// FixSingleQuoteJson before deserializing; it must keep the subroot-then-slot order
            /// that Process relies on. Subroots sit 0.428 up with x offsets spread across the seat
            /// width, e.g. the outer pair at -0.75 and 0.75.
            /// </summary>
            static Bone[] bones = (@"[
    {
      'Position': '-0.302,0.428,0.062',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__3'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_3'
    },
    {
      'Position': '0.302,0.428,0.062057',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__4'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_4'
    },
    {
      'Position': '-0.75,0.428,0.105',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__5'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_5'
    },
    {
      'Position': '0,0.428,0.105',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__6'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_6'
    },
    {
      'Position': '0,0.428,0.105',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__7'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_7'
    },
    {
      'Position': '0.75,0.428,0.105091',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__8',
      'NameHash': 'D02C35FB'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_8'
    },
    {
      'Position': '-0.64,0.428,0.089351',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__9'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_9'
    },
    {
      'Position': '-0.109516,0.428,0.089351',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__10'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_10'
    },
    {
      'Position': '0.11,0.428,0.089351',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__11'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_11'
    },
    {
      'Position': '0.640484,0.428,0.089351',
      'Orientation': '0,-0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x00000020',
      'Name': 'b__subroot__12'
    },
    {
      'Position': '0,0,0',
      'Orientation': '0,0.7071068,0,0.7071068',
      'Scale': '1,1,1',
      'Flags': '0x0000913C',
      'Name': '_universalTransition_slot_12'
    }]").FixSingleQuoteJson().DeserializeObject<Bone[]>();

            /// <summary>
            /// Same parenting rule as the loveseat adder: subroots go under transformBone, and each
            /// slot goes under the subroot listed just before it.
            /// </summary>
            public static void Process(ref bool needs_modification, RigResource[] rigs, SlotResource[] slots)
            {
                foreach (var rig in rigs)
                {
                    for (int i = 0; i < bones.Length; i++)
                    {
                        var bone = CopyFor(rig, bones[i]);

                        string parent = transformBone;
                        if (!bone.Name.Contains("subroot"))
                        {
                            parent = bones[i - 1].Name;
                        }

                        AddMissingBone(rig, bone, ref needs_modification, parent: parent);
                    }
                }
            }
        }

        /// <summary>
        /// Gives double beds a subroot on each side, at x = 0.61 and -0.61, turned a quarter turn
        /// about Y in opposite directions, each with a routingSlots child at its origin.
        /// </summary>
        class BedPetSlots
        {
            const string _b__subroot__6 = "b__subroot__6";
            const string _routingSlots_6 = "routingSlots_6";
            const string _b__subroot__7 = "b__subroot__7";
            const string _routingSlots_7 = "routingSlots_7";

            /// <summary>
            /// Bones are built directly for each rig rather than copied from a table, and are added
            /// parent first so that each child's parent lookup by name finds its subroot.
            /// </summary>
            public static void ProcessBed(ref bool needs_modification, RigResource[] rigs, SlotResource[] slots)
            {
                foreach (var rig in rigs)
                {
                    AddMissingBone(rig, new Bone(rig)
                    {
                        Position = new Vector3(0.610000f, 0, 0),
                        Orientation = new Quaternion(0, 0.7071068f, 0, 0.7071068f),
                        Scale = new Vector3(1, 1, 1),
                        Flags = 0x00000020,
                        Name = _b__subroot__6
                    }, ref needs_modification, parent: transformBone);

                    // The Parent set in the initializer is looked up before the bone is added; if
                    // the bone is added, AddMissingBone resolves the same name again and
                    // overwrites it with the same result.
                    AddMissingBone(rig, new Bone(rig)
                    {
                        Position = new Vector3(0, 0, 0),
                        Orientation = Quaternion.Identity,
                        Scale = new Vector3(1, 1, 1),
                        Flags = 0x0000913C,
                        Name = _routingSlots_6,
                        Parent = rig.Bones.FirstOrDefault(x => x.Name == _b__subroot__6),
                    }, ref needs_modification, parent: _b__subroot__6);

                    AddMissingBone(rig, new Bone(rig)
                    {
                        Position = new Vector3(-0.610000f, 0, 0),
                        Orientation = new Quaternion(0, -0.7071068f, 0, 0.7071068f),
                        Scale = new Vector3(1, 1, 1),
                        Flags = 0x00000020,
                        Name = _b__subroot__7
                    }, ref needs_modification, parent: transformBone);

                    // Unlike routingSlots_6, no Parent is set in the initializer; it comes only
                    // from AddMissingBone when the bone is added.
                    AddMissingBone(rig, new Bone(rig)
                    {
                        Position = new Vector3(0, 0, 0),
                        Orientation = Quaternion.Identity,
                        Scale = new Vector3(1, 1, 1),
                        Flags = 0x0000913C,
                        Name = _routingSlots_7,
                    }, ref needs_modification, parent: _b__subroot__7);
                }
            }
        }

        /// <summary>
        /// Adds the bone only if no bone in the rig already has its name; an existing bone of that
        /// name keeps its parent and transform. The parent is resolved by name after adding, so it
        /// may be any bone in the rig. An unknown name gives a null parent, and a null or empty
        /// name leaves Parent as it was. needs_modification is only ever set to true here, never
        /// cleared.
        /// </summary>
        public static void AddMissingBone(RigResource rig, Bone b, ref bool needs_modification, string parent = null)
        {
            if (!rig.Bones.Any(x => x.Name == b.Name))
            {
                rig.Bones.Add(b);

                if (!string.IsNullOrEmpty(parent))
                {
                    b.Parent = rig.Bones.FirstOrDefault(x => x.Name == parent);
                }

                needs_modification = true;
            }
        }

        /// <summary>
        /// A rig's own copy of a bone of a static table, so that rigs never share bones.
        /// </summary>
        static Bone CopyFor(RigResource rig, Bone b)
        {
            // Copies only position, orientation, scale, flags and name; no parent is copied, so
            // AddMissingBone sets it inside the target rig.
            return new Bone(rig)
            {
                Position = b.Position,
                Orientation = b.Orientation,
                Scale = b.Scale,
                Flags = b.Flags,
                Name = b.Name
            };
        }

        /// <summary>
        /// Scans every catalog resource in the package, not just the batch's handles. An entry
        /// qualifies when HasTag accepts the identifying tags and at least one of the five expected
        /// tags is missing; each missing tag is then added and flags the package as modified. An
        /// entry that already carries all five is skipped.
        /// </summary>
        public static void FixToilets(IDBPFPackage p, ref bool needs_modification)
        {
            foreach (var resource in p.FindAllByType(ObjectCatalogResource.Type).Select(x => p.FetchResource<ObjectCatalogResource>(x)).Where(t =>
            {
                if (t.Common.HasTag(ToiletIdentifyingTags))
                    return !ToiletMissingTags.All(t.Common.HasTag);
                return false;
            }))
            {
                // Re-checks each tag so that only absent ones are added; the filter above only
                // guaranteed that at least one is missing.
                foreach (var t in ToiletMissingTags)
                {
                    if (!resource.Common.HasTag(t))
                    {
                        resource.Common.AddTag(t);
                        needs_modification = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fixer built from a named replacement table; it takes part in the definition filter and
        /// is applied to each matched definition before the slot work.
        /// </summary>
        public TuningReplacementFixer Dec12TuningChanges = new TuningReplacementFixer("2017_12_12_TuningReplacements");

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            // Any of these selects a definition when found in its lowercased tuning; e.g.
            // object_sitLoveseatC2x1_01 lowercases to a name containing loveseat.
            string[] target_tunings = new string[]
            {
                beddouble,
                loveseat,
                sofa,
                bench,
                object_tableDiningBackyard_SP08,
            };

            // Only object definition handles in this batch are considered, and definitions with a
            // null tuning are dropped before lowercasing. The query is lazy, so Any and the
            // foreach below each run it and fetch the resources again.
            var object_definitions = resource_handles.Where(x => x.Type == ObjectDefinitionResource.Type)
                .Select(r => new { r, object_definition = p.FetchResource<ObjectDefinitionResource>(r) })
                .Where(a => a.object_definition.Tuning != null && (target_tunings.Any(x => a.object_definition.Tuning.ToLower().Contains(x.ToLower())) || Dec12TuningChanges.NeedsFixing(a.object_definition)))
                .Select(a => a.object_definition);

            // The flag first answers whether anything matched; it is then reset so that only
            // actual edits set it.
            needs_modification = object_definitions.Any();

            if (needs_modification)
            {
                needs_modification = false;

                foreach (var a in object_definitions)
                {
                    // The replacement runs before the tuning is read below, so the category checks
                    // see the replaced tuning name.
                    if (Dec12TuningChanges.NeedsFixing(a))
                    {
                        Dec12TuningChanges.Fix(a);
                        needs_modification = true;
                    }

                    var lower_tuning = a.Tuning.ToLower();

                    // Case-sensitive exact match; this definition is repointed to another tuning
                    // name and id and gets no slot work.
                    if (a.Tuning == object_tableDiningBackyard_SP08)
                    {
                        a.Tuning = "object_tableDiningBackyard";
                        a.TuningId = 0x222F3;
                        needs_modification = true;
                    }
                    else
                    {
                        // Rig and slot references that do not resolve to a resource in this
                        // package are skipped, so a definition whose rigs lie outside the package
                        // gets no bones.
                        var rigs = a.Rig.Select(rig_reference => new { rig_reference, handle = p.FindKey(rig_reference) }).Where(a => a.handle != null).Select(a => p.FetchResource<RigResource>(a.handle)).ToArray();
                        var slots = a.Slot.Select(slot_reference => new { slot_reference, handle = p.FindKey(slot_reference) }).Where(a => a.handle != null).Select(a => p.FetchResource<SlotResource>(a.handle)).ToArray();

                        var other = new[]
                        {
                            bench,
                            sofa,
                            loveseat
                        };

                        // beddouble is checked first, so a tuning containing both beddouble and a
                        // seating keyword is treated as a bed.
                        if (lower_tuning.Contains(beddouble))
                        {
                            BedPetSlots.ProcessBed(ref needs_modification, rigs, slots);
                        }
                        else if (other.Any(x => lower_tuning.Contains(x)))
                        {
                            // Only the first resolved rig decides loveseat versus sofa, but the
                            // chosen adder then runs on all of the definition's rigs. A rig
                            // matching neither rule, such as one with four butt bones and an
                            // unlisted tuning, is left unchanged.
                            var rig = rigs.FirstOrDefault();
                            if (rig != null)
                            {
                                if (LoveseatPetSlots.Is(rig, tuning: a.Tuning))
                                {
                                    LoveseatPetSlots.Process(ref needs_modification, rigs, slots);
                                }
                                else if (SofaPetSlots.Is(rig))
                                {
                                    SofaPetSlots.Process(ref needs_modification, rigs, slots);
                                }
                            }
                        }
                    }
                }
            }

            // Runs even when no definition matched, over every rig in the package whose instance
            // is in seating_rigs, independent of this batch's handles; ToArray takes the list
            // before any rig is edited.
            foreach (var r in p.FindAllByType(RigResource.Type).Where(x => seating_rigs.Contains(x.Instance)).ToArray())
            {
                var rig = p.FetchResource<RigResource>(r);

                if (rig != null)
                {
                    var rigs = new[] { rig };

                    // With an empty tuning the name list never matches, so only the butt bone
                    // count decides: two for loveseat, three for sofa.
                    if (LoveseatPetSlots.Is(rig, tuning: "")) // note, this may get applied to something which already has them. the target list is big, so i left it in without a tuning file.
                    {
                        LoveseatPetSlots.Process(ref needs_modification, rigs, null);
                    }
                    else if (SofaPetSlots.Is(rig))
                    {
                        SofaPetSlots.Process(ref needs_modification, rigs, null);
                    }
                }
            }
            // Runs last and unconditionally; it can only set the flag, never clear what earlier
            // passes set.
            FixToilets(p, ref needs_modification);
        }
    }
}
