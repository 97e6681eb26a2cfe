/*
 * Represents one row of a material set: a link to a MaterialDefinition plus a state hash and a
 * variant hash. Read resolves the stored block index to a definition through the reference list
 * passed in, and Write turns the link back into an index through the list it is given. Both calls
 * therefore depend on the reference list the caller supplies. A static table of known variant
 * names is hashed once when the type is first used. ToString uses it, together with
 * MaterialStateNameProvider, to turn the two hashes into readable names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.Util;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.Material
{
    public class MaterialSetEntry : LinkedResourcePart
    {
        /// <summary>
        /// Maps the FNV.Hash32 of each name in EAVariants to that name, plus key 0 mapped to
        /// Default; the static constructor fills it and only ToString reads it.
        /// </summary>
        public static Dictionary<uint, string> EAVariantMap;

        /// <summary>
        /// Known variant names; only their hashes appear in the data, and a variant id matching one
        /// of these hashes is shown by name instead of hex.
        /// </summary>
        public static string[] EAVariants = new string[]
        {
            "ageaway-materialvariant",
            "alabaster-materialvariant",
            "alcron-materialvariant",
            "alien1-materialvariant",
            "alien2-materialvariant",
            "alien3-materialvariant",
            "alienaura-materialvariant",
            "alienfruit-materialvariant",
            "alien-materialvariant",
            "amethyst-materialvariant",
            "angry-materialvariant",
            "baconite-materialvariant",
            "bacon-materialvariant",
            "bananacream-materialvariant",
            "banana-materialvariant",
            "black-materialvariant",
            "blueberry-materialvariant",
            "blue-materialvariant",
            "blutonium-materialvariant",
            "bored-materialvariant",
            "breadpudding-materialvariant",
            "burnmark-materialvariant",
            "camera-materialvariant",
            "carrot-materialvariant",
            "cereal-materialvariant",
            "chalkoutline-materialvariant",
            "cheesy-materialvariant",
            "chocolate-materialvariant",
            "citrine-materialvariant",
            "clearmind-materialvariant",
            "confident-materialvariant",
            "coolgray-materialvariant",
            "country01-materialvariant",
            "country02-materialvariant",
            "country03-materialvariant",
            "cowplant-materialvariant",
            "crandestine-materialvariant",
            "creamfilled-materialvariant",
            "creamtart-materialvariant",
            "cremebrulee-materialvariant",
            "crystal-materialvariant",
            "crytunium-materialvariant",
            "daytime1-materialvariant",
            "daytime2-materialvariant",
            "daytime3-materialvariant",
            "daytime4-materialvariant",
            "daytime5-materialvariant",
            "deathmetal-materialvariant",
            "deodorant-materialvariant",
            "diamond-materialvariant",
            "earth01-materialvariant",
            "earth02-materialvariant",
            "earth03-materialvariant",
            "earth04-materialvariant",
            "earth05-materialvariant",
            "earth06-materialvariant",
            "earth07-materialvariant",
            "earth08-materialvariant",
            "ef02_set1-materialvariant",
            "ef02_set2-materialvariant",
            "ef02_set3-materialvariant",
            "elixerofburning-materialvariant",
            "embarrassed-materialvariant",
            "embiggen-materialvariant",
            "emerald-materialvariant",
            "energized-materialvariant",
            "energizer-materialvariant",
            "everything-materialvariant",
            "exoticfruit-materialvariant",
            "failure-materialvariant",
            "fertility-materialvariant",
            "fireopal-materialvariant",
            "fixersluck-materialvariant",
            "flamingonium-materialvariant",
            "flirty-materialvariant",
            "flower-materialvariant",
            "focused-materialvariant",
            "footprint-materialvariant",
            "fossil-materialvariant",
            "frostedchocolate-materialvariant",
            "fruitcake-materialvariant",
            "fruitexotic-materialvariant",
            "fruit-materialvariant",
            "fruitstandard-materialvariant",
            "furium-materialvariant",
            "game-materialvariant",
            "ghostgoo-materialvariant",
            "glazed-materialvariant",
            "gp01_set1-materialvariant",
            "gp01_set2-materialvariant",
            "gp01_set3-materialvariant",
            "gp01_set4-materialvariant",
            "gp01_set5-materialvariant",
            "gp01_set6-materialvariant",
            "gp01_set7-materialvariant",
            "gp01_set8-materialvariant",
            "graffiti01-materialvariant",
            "graffiti02-materialvariant",
            "graffiti03-materialvariant",
            "gray-materialvariant",
            "green-materialvariant",
            "grey-materialvariant",
            "happy-materialvariant",
            "heavymetal-materialvariant",
            "hematite-materialvariant",
            "herbicide-materialvariant",
            "herb-materialvariant",
            "herbs-materialvariant",
            "human-materialvariant",
            "insect-materialvariant",
            "insectrepellent-materialvariant",
            "inspired-materialvariant",
            "ironyum-materialvariant",
            "jellyfilled-materialvariant",
            "jet-materialvariant",
            "jewel01-materialvariant",
            "jewel02-materialvariant",
            "jewel03-materialvariant",
            "jonquilyst-materialvariant",
            "lavacake-materialvariant",
            "lemonmeringue-materialvariant",
            "life-materialvariant",
            "literalite-materialvariant",
            "mineral-materialvariant",
            "mixedfruit-materialvariant",
            "muffinfruit-materialvariant",
            "muffinplain-materialvariant",
            "needfixer-materialvariant",
            "nitelite-materialvariant",
            "noir01-materialvariant",
            "noir02-materialvariant",
            "noir03-materialvariant",
            "noir04-materialvariant",
            "noir3-materialvariant",
            "normal-materialvariant",
            "obtainium-materialvariant",
            "onion-materialvariant",
            "orange-materialvariant",
            "orangetopaz-materialvariant",
            "organism-materialvariant",
            "oxstrength-materialvariant",
            "ozinold-materialvariant",
            "peach-materialvariant",
            "phozonite-materialvariant",
            "pink-materialvariant",
            "plain-materialvariant",
            "plankton-materialvariant",
            "plant-materialvariant",
            "plathinum-materialvariant",
            "playful-materialvariant",
            "plumbite-materialvariant",
            "potato-materialvariant",
            "powdered-materialvariant",
            "punium-materialvariant",
            "purple-materialvariant",
            "pyrite-materialvariant",
            "quartz-materialvariant",
            "quichemushroom-materialvariant",
            "quicheonion-materialvariant",
            "ragerelief-materialvariant",
            "rainborz-materialvariant",
            "rainbowcake-materialvariant",
            "reapersfriend-materialvariant",
            "redhot-materialvariant",
            "red-materialvariant",
            "regal01-materialvariant",
            "regal02-materialvariant",
            "regal03-materialvariant",
            "regular-materialvariant",
            "romantium-materialvariant",
            "rose-materialvariant",
            "roseperfume-materialvariant",
            "ruby-materialvariant",
            "sad-materialvariant",
            "sadnum-materialvariant",
            "salvage-materialvariant",
            "sapphire-materialvariant",
            "set 1-materialvariant",
            "set 2-materialvariant",
            "set 3-materialvariant",
            "set_1-materialvariant",
            "set_2-materialvariant",
            "set10-materialvariant",
            "set11-materialvariant",
            "set12-materialvariant",
            "set13-materialvariant",
            "set14-materialvariant",
            "set15-materialvariant",
            "set16-materialvariant",
            "set17-materialvariant",
            "set18-materialvariant",
            "set19-materialvariant",
            "set1-materialvariant",
            "set20-materialvariant",
            "set2-materialvariant",
            "set3-materialvariant",
            "set4-materialvariant",
            "set5-materialvariant",
            "set6-materialvariant",
            "set7-materialvariant",
            "set8-materialvariant",
            "set9-materialvariant",
            "setrare1-materialvariant",
            "shinalite-materialvariant",
            "simanite-materialvariant",
            "simtanium-materialvariant",
            "skinbalm-materialvariant",
            "slimify-materialvariant",
            "sloshed-materialvariant",
            "smart-materialvariant",
            "snakeoil-materialvariant",
            "socialite-materialvariant",
            "solarium-materialvariant",
            "sourdough-materialvariant",
            "space1-materialvariant",
            "space2-materialvariant",
            "space3-materialvariant",
            "space4-materialvariant",
            "space5-materialvariant",
            "space6-materialvariant",
            "space7-materialvariant",
            "sparkdrive-materialvariant",
            "speed1-materialvariant",
            "speed2-materialvariant",
            "spritlifter-materialvariant",
            "standardfruit-materialvariant",
            "stressed-materialvariant",
            "stresssoother-materialvariant",
            "stripedred-materialvariant",
            "stripeseven_earth02-materialvariant",
            "stripesmulti_earth02-materialvariant",
            "superfertilizer-materialvariant",
            "sweetpotato-materialvariant",
            "syntheticfood-materialvariant",
            "text-materialvariant",
            "toxic-materialvariant",
            "tummyfixer-materialvariant",
            "turquoise-materialvariant",
            "uncomfortable-materialvariant",
            "utranium-materialvariant",
            "vegetables-materialvariant",
            "vibrant01-materialvariant",
            "vibrant02-materialvariant",
            "vibrant03-materialvariant",
            "voodoo-materialvariant",
            "web-materialvariant",
            "wheat-materialvariant",
            "white-materialvariant",
            "yellow-materialvariant",
        };

        /// <summary>
        /// Runs once before the type is first used, so EAVariantMap is ready by the time any
        /// ToString call needs it.
        /// </summary>
        static MaterialSetEntry()
        {
            // ToDictionary throws on a duplicate key, so every name in EAVariants must hash to a
            // different value or the type fails to initialize; the same name can therefore never
            // be listed twice.
            EAVariantMap = EAVariants.ToDictionary(x => FNV.Hash32(x), y => y);
            // Assigned after the map is built so that a variant id of 0 always displays as
            // Default, replacing any name that happened to hash to 0.
            EAVariantMap[0U] = "Default";
        }

        /// <summary>
        /// Link to the MaterialDefinition this row selects; in the file it is stored as an index
        /// into the reference list.
        /// </summary>
        private ResourceLink material;
        /// <summary>
        /// Hash of a material state name; MaterialStateNameProvider turns it back into text.
        /// </summary>
        private uint state_id;
        /// <summary>
        /// Hash of a variant name; EAVariantMap turns known values back into text.
        /// </summary>
        private uint variant_id;

        public MaterialSetEntry()
        {
            // Starts with an empty link so Material is not null on a freshly created entry.
            material = new ResourceLink();

        }

        /// <summary>
        /// Reads three 32-bit values in order: block index, state id, variant id, matching the
        /// order Write uses.
        /// </summary>
        public override void Read(Stream stream, IReferenceList resources)
        {
            var strm = new BinaryStreamWrapper(stream);
            // The stored value is an index into the reference list, not the definition itself;
            // GetBlock turns it into the link held in material.
            material = resources.GetBlock<MaterialDefinition>(strm.ReadInt32());
            state_id = strm.ReadUInt32();
            variant_id = strm.ReadUInt32();
        }

        /// <summary>
        /// Emits the same three values Read consumes, in the same order.
        /// </summary>
        public override void Write(Stream stream, IReferenceList resources)
        {
            var strm = new BinaryStreamWrapper(stream);
            // The link is turned back into a position in the reference list passed to this call.
            strm.Write(resources.GetBlockIndex(material));
            strm.Write(state_id);
            strm.Write(variant_id);
        }

        /// <summary>
        /// Shown as an expandable node in the property grid; unlike the MaterialDefinition
        /// properties, the setters here raise notifications but do not set IsChanged.
        /// </summary>
        [ExpandableObject]
        public ResourceLink Material
        {
            get => material;
            set
            {
                if (Equals(value, material)) return;
                material = value;

                OnPropertyChanged("Material");
            }
        }

        public uint StateId
        {
            get => state_id;
            set
            {
                if (value == state_id) return;
                state_id = value;

                OnPropertyChanged("StateId");
            }
        }

        /// <summary>
        /// Changing VariantId or StateId changes where SortVariants places this entry when the
        /// owning set is written.
        /// </summary>
        public uint VariantId
        {
            get => variant_id;
            set
            {
                if (value == variant_id) return;
                variant_id = value;

                OnPropertyChanged("VariantId");
            }
        }

        /// <summary>
        /// Builds an identifier from both hashes as eight uppercase hex digits each: variant 0x1A
        /// and state 0x2 give 0000001A-00000002.
        /// </summary>
        public String GetKey()
        {
            return $"{VariantId:X8}-{StateId:X8}";
        }

        /// <summary>
        /// Builds a one-line summary from the hashes and, when one is loaded, from the linked
        /// definition.
        /// </summary>
        public override string ToString()
        {
            // Both stay 0 when the link does not resolve to a MaterialDefinition or the block has
            // no diffuse map.
            ulong diffuseKeyInstance = 0;
            uint nameHash = 0;
            // The as cast yields null when Resource is not a MaterialDefinition, which skips the
            // details below.
            var md = Material.Resource as MaterialDefinition;
            if (md != null)
            {
                nameHash = md.MaterialName;
                // Only a present diffuse map contributes its texture key instance; without one the
                // summary prints zeros.
                if (md.Material.DiffuseMap != null)
                {
                    diffuseKeyInstance = md.Material.DiffuseMap.Texture.Key.Instance;
                }
            }

            // A variant id found in EAVariantMap prints as its name, otherwise as eight hex
            // digits; for example variant 0 prints Default. The state hash goes through
            // MaterialStateNameProvider, which also maps 0 to Default.
            return $"VariantId: {(EAVariantMap.ContainsKey(variant_id) ? EAVariantMap[variant_id] : VariantId.ToString("X8"))}, StateId: {MaterialStateNameProvider.GetName(state_id)}, " +
                $"Diffuse:{diffuseKeyInstance:X16}, Name:{nameHash:X8}";
        }
    }
}
