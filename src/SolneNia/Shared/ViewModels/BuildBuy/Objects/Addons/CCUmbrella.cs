/*
 * Attaches umbrella behaviour to custom object swatches by writing tuning into the swatch's
 * package: one shared snippet listing every umbrella, plus a trait (with matching SimData) and a
 * loot action per umbrella. UmbrellaAddon drives it. OnSwatchAdded reads the existing snippet from
 * the package or starts a new one, creates a trait and a loot that adds that trait, appends a
 * CCUmbrellaItemInstance tying definition, trait and loot together, and saves all three through
 * SaveTuning. OnSwatchRemoved reverses this for the matching entry and resaves the snippet. The
 * snippet is kept only in the package, so each call rereads it with FindSnippet instead of holding
 * it in memory.
 */
using SolneNia.Data;
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Tuning;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons
{
    /// <summary>
    /// Hidden trait whose instance id the snippet and the loot refer to; SaveTuning writes both its
    /// tuning XML and its SimData under that same instance.
    /// </summary>
    public class UmbrellaTrait : UmbrellaTuningBase
    {
        public UmbrellaTrait(string name) : base(name)
        {
            // Default age names for the tuning XML. The SimData ages list further down is fixed
            // and does not read this array, so editing Ages changes only the tuning XML.
            Ages = new string[] { "TEEN", "ADULT", "BABY", "CHILD", "TODDLER", "ELDER", "YOUNGADULT" };
        }

        public string[] Ages { get; set; }
        /// <summary>
        /// Resource type SaveTuning puts in this tuning's key; OnSwatchRemoved looks the trait up
        /// by the same type.
        /// </summary>
        public override uint Type => TraitTuningResource.Type;

        public override XElement Serialize()
        {
            // Builds the trait tuning: every entry of Ages as a list, a fixed icon key and a
            // HIDDEN trait type, so only Name and Ages vary.
            return TE.I(Name, "Trait", "trait", "traits.traits",
                TE.L("ages", Ages.Select(TE.T).ToArray()),
                TE.T("icon", "2f7d0004:00000000:30f0846c783606f9"),
                TE.E("trait_type", "HIDDEN"));
        }

        /// <summary>
        /// Builds the SimData counterpart as a fixed document in which only the instance name
        /// varies: one Trait row and the schema describing it. Each of the fifteen fields in the
        /// row has a Column of the same name in the schema, so adding or removing a field means
        /// changing both places.
        /// </summary>
        internal XElement SerializeSimData()
        {
            return new XElement("SimData",
                new XAttribute("version", "0x00000101"),
                new XAttribute("u", "0x0000001A"),
                new XElement("Instances",
                new XElement("I", new XAttribute("name", Name), new XAttribute("schema", "Trait"), new XAttribute("type", "Object"),
                new XElement("L", new XAttribute("name", "ages"),
                new XElement("T", new XAttribute("type", "Int64"), "8"),
                new XElement("T", new XAttribute("type", "Int64"), "32"),
                new XElement("T", new XAttribute("type", "Int64"), "1"),
                new XElement("T", new XAttribute("type", "Int64"), "4"),
                new XElement("T", new XAttribute("type", "Int64"), "2"),
                new XElement("T", new XAttribute("type", "Int64"), "64"),
                new XElement("T", new XAttribute("type", "Int64"), "16")),
                new XElement("T", new XAttribute("name", "cas_idle_asm_key"), "00000000-00000000-0000000000000000"),
                new XElement("T", new XAttribute("name", "cas_idle_asm_state"), ""),
                new XElement("T", new XAttribute("name", "cas_selected_icon"), "00000000-00000000-0000000000000000"),
                new XElement("T", new XAttribute("name", "cas_trait_asm_param"), "None"),
                new XElement("L", new XAttribute("name", "conflicting_traits")),
                new XElement("T", new XAttribute("name", "display_name"), "0x00000000"),
                new XElement("L", new XAttribute("name", "genders")),
                new XElement("T", new XAttribute("name", "icon"), "00B2D882-00000000-30F0846C783606F9"),
                new XElement("L", new XAttribute("name", "species")),
                new XElement("L", new XAttribute("name", "tags")),
                new XElement("T", new XAttribute("name", "trait_description"), "0x00000000"),
                new XElement("T", new XAttribute("name", "trait_origin_description"), "0x00000000"),
                new XElement("T", new XAttribute("name", "trait_type"), "4"),
                new XElement("V", new XAttribute("name", "ui_category"), new XAttribute("variant", "0xC1A03855")))),
                new XElement("Schemas",
                new XElement("Schema", new XAttribute("name", "Trait"), new XAttribute("schema_hash", "0x6CBEA9DB"),
                new XElement("Columns", new XElement("Column", new XAttribute("name", "ages"), new XAttribute("type", "Vector"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "cas_idle_asm_key"), new XAttribute("type", "ResourceKey"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "cas_idle_asm_state"), new XAttribute("type", "String"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "cas_selected_icon"), new XAttribute("type", "ResourceKey"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "cas_trait_asm_param"), new XAttribute("type", "String"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "conflicting_traits"), new XAttribute("type", "Vector"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "display_name"), new XAttribute("type", "LocalizationKey"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "genders"), new XAttribute("type", "Vector"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "icon"), new XAttribute("type", "ResourceKey"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "species"), new XAttribute("type", "Vector"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "tags"), new XAttribute("type", "Vector"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "trait_description"), new XAttribute("type", "LocalizationKey"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "trait_origin_description"), new XAttribute("type", "LocalizationKey"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "trait_type"), new XAttribute("type", "Int64"), new XAttribute("flags", "0x00000000")),
                new XElement("Column", new XAttribute("name", "ui_category"), new XAttribute("type", "Variant"), new XAttribute("flags", "0x00000000"))))
                ));
        }
    }
    /// <summary>
    /// Loot action that adds the trait whose instance id is passed in; OnSwatchAdded passes the new
    /// trait's Instance, which links the two.
    /// </summary>
    public class UmbrellaLoot : UmbrellaTuningBase
    {
        public UmbrellaLoot(string name, ulong trait) : base(name)
        {
            Name = name;
            UmbrellaTrait = trait;
        }
        public ulong UmbrellaTrait { get; set; }
        public override uint Type => ActionTuningResource.Type;

        public override XElement Serialize()
        {
            // The trait reference is written as the decimal text of the instance id.
            return TE.I(Name, "LootActions", "action", "interactions.utils.loot",
                TE.L("loot_actions",
                TE.V("trait_add", TE.U("trait_add", TE.T("trait", UmbrellaTrait.ToString())))));
        }
    }

    /// <summary>
    /// One snippet entry linking an object definition to its trait and loot by instance id, plus
    /// the age it is meant for.
    /// </summary>
    public class CCUmbrellaItemInstance
    {

        public CCUmbrellaItemInstance()
        {
            // Age defaults to ADULT when the entry is built without values.
            Age = "ADULT";
        }

        public CCUmbrellaItemInstance(string age, ulong definition, ulong trait, ulong loot)
        {
            Age = age;
            UmbrellaDefinition = definition;
            UmbrellaTrait = trait;
            UmbrellaLoot = loot;
        }

        /// <summary>
        /// Reads back the four plain tunables written by Serialize and ignores the derived lists;
        /// ulong.Parse throws on text that is not a decimal number.
        /// </summary>
        public CCUmbrellaItemInstance(XElement xe)
        {
            Age = TE.GetTunable(xe, "age");
            UmbrellaDefinition = ulong.Parse(TE.GetTunable(xe, "umbrella_definition"));
            UmbrellaTrait = ulong.Parse(TE.GetTunable(xe, "umbrella_trait"));
            UmbrellaLoot = ulong.Parse(TE.GetTunable(xe, "umbrella_loot"));
        }


        public string Age { get; set; }
        public ulong UmbrellaDefinition { get; set; }
        public ulong UmbrellaTrait { get; set; }
        public ulong UmbrellaLoot { get; set; }


        /// <summary>
        /// Writes the four plain values, then derives the remaining sections from them: a
        /// definition-to-loot test, a trait-to-definition map, a loot that removes the trait, and a
        /// tuned definition whose test whitelists the trait. Only the four plain values are read
        /// back, so these sections are rebuilt on every save and hand edits to them are lost.
        /// </summary>
        public XElement Serialize()
        {
            return new XElement("U",
                TE.T("age", Age),
                TE.T("umbrella_definition", UmbrellaDefinition.ToString()),
                TE.T("umbrella_trait", UmbrellaTrait.ToString()),
                TE.T("umbrella_loot", UmbrellaLoot.ToString()),
                TE.L("definition_to_loot",
                TE.U(
                TE.U("definition_id_test", TE.T("definition", UmbrellaDefinition.ToString())),
                TE.T("loot_to_apply", UmbrellaLoot.ToString())
                )
                ),
                TE.L("trait_to_definition_id",
                TE.U(
                TE.T("key", UmbrellaTrait.ToString()), TE.T("value", UmbrellaDefinition.ToString())
                )
                ),
                TE.L("remove_loot_actions",
                TE.V("trait_remove",
                TE.U("trait_remove",
                TE.V("specific_trait", "trait",
                TE.U("specific_trait",
                TE.T("specific_trait", UmbrellaTrait.ToString())))))),
                TE.V("tuned_definition", "definition",
                TE.V("tested", "tuned_definition",
                TE.U("tested",
                TE.L("records",
                TE.U(
                TE.U("item",
                TE.T("definition", UmbrellaDefinition.ToString())
                ),
                TE.L("tests",
                TE.L(
                TE.V("trait",
                TE.U("trait",
                TE.L("whitelist_traits",
                TE.T(UmbrellaTrait.ToString()))))))))))));
        }
    }

    /// <summary>
    /// Snippet holding every umbrella entry of a package; its root class attribute
    /// CCUmbrellaInstance is what FindSnippet looks for.
    /// </summary>
    public class CCUmbrellaInstance : UmbrellaTuningBase
    {
        public CCUmbrellaInstance(string name) : base(name)
        {
            Umbrellas = new List<CCUmbrellaItemInstance>();
        }

        public List<CCUmbrellaItemInstance> Umbrellas { get; set; }

        public override uint Type => SnippetTuningResource.Type;

        /// <summary>
        /// Takes the name from the root's n attribute and expects a child whose n attribute is
        /// umbrellas; each child element of it becomes one item.
        /// </summary>
        public static CCUmbrellaInstance Load(XElement root)
        {
            return new CCUmbrellaInstance(root.Attribute("n").Value)
            {
                Umbrellas = root.Elements().FirstOrDefault(x => x.Attribute("n")?.Value == "umbrellas").Elements().Select(x => new CCUmbrellaItemInstance(x)).ToList()
            };
        }

        public static bool CanLoad(XDocument xd)
        {
            // A root without a c attribute yields null here, so the test is false instead of
            // throwing.
            return xd.Root.Attribute("c")?.Value == "CCUmbrellaInstance";
        }

        public override XElement Serialize()
        {
            // The class name written here is the one CanLoad checks, which lets FindSnippet find
            // this snippet again after it is saved.
            return TE.I(Name, "CCUmbrellaInstance", "snippet", "solnenia_accessories",
                TE.T("bradato_mod_type", "UMBRELLA"),
                TE.L("umbrellas", Umbrellas.Select(x => x.Serialize()).ToArray())
                );
        }
    }

    public class UmbrellaAddon : ICatalogCustomContentAddon
    {
        /// <summary>
        /// Supplies the creator name used as the prefix of every tuning name and stripped from
        /// swatch names.
        /// </summary>
        private ICreatorNameProvider creator_name;

        public UmbrellaAddon(ICreatorNameProvider creator_name)
        {
            this.creator_name = creator_name;
        }

        public bool ShouldHandle(ISims4SwatchContent c)
        {
            var a = c.SwatchResource as ObjectCatalogResource;
            // True only for resources in the CloneEngine.GroupHighBit group that carry the
            // Func_Umbrella tag; a missing Common section counts as false.
            return a.Key.Group == CloneEngine.GroupHighBit ? a.Common?.HasTag(TagValue.Func_Umbrella) ?? false : false;
        }

        public void Init(CatalogSims4CustomContent cc)
        {
            // Cast throws if any swatch is not an ObjectSwatchItem.
            var xx = cc.Swatches.Cast<ObjectSwatchItem>().ToArray();

            var snippet = FindSnippet(cc.LocalSource);
            // Setup runs only when the package has no umbrella snippet yet and every swatch
            // qualifies; if any swatch fails ShouldHandle, none is processed. An empty swatch list
            // passes All but adds nothing.
            if (snippet == null)
            {
                if (xx.All(x => ShouldHandle(x)))
                {
                    foreach (var item in xx)
                    {
                        OnSwatchAdded(item);
                    }
                }
            }
        }

        /// <summary>
        /// Serializes one tuning and adds it to the package under a key of its Type, group 0 and
        /// its Instance, choosing the resource class by the tuning's runtime type. A trait also
        /// gets a SimData resource with the same instance id, added after the tuning.
        /// </summary>
        private void SaveTuning(IDBPFPackage package, UmbrellaTuningBase tuning)
        {
            XElement xe = tuning.Serialize();

            TuningResourceBase file = null;
            var rk = new ResourceKey(tuning.Type, 0, tuning.Instance);

            SimDataResource resourceToAdd = null;

            if (tuning is CCUmbrellaInstance snippet)
            {
                file = new SnippetTuningResource(rk);
            }
            else if (tuning is UmbrellaTrait trait)
            {
                file = new TraitTuningResource(rk);
                resourceToAdd = new SimDataResource(new ResourceKey(SimDataResource.Type, 0x5FDD0C, tuning.Instance));
                var simDataXmlNode = trait.SerializeSimData();
                resourceToAdd.XmlText = new XDocument(simDataXmlNode).ToString();
            }
            else if (tuning is UmbrellaLoot umbrella)
            {
                file = new ActionTuningResource(rk);
            }

            // The reader wraps the same stream, so Position must be reset to 0 after saving or
            // ReadToEnd would return nothing.
            using (var xs = new System.IO.MemoryStream())
            using (var tr = new System.IO.StreamReader(xs))
            {
                // DisableFormatting writes the XML without indentation.
                new XDocument(xe).Save(xs, SaveOptions.DisableFormatting);
                xs.Position = 0;
                file.XmlText = tr.ReadToEnd();
            }

            package.Add(file, DBPFCompressionType.Zlib);
            if (resourceToAdd != null)
                package.Add(resourceToAdd, DBPFCompressionType.Zlib);
        }

        /// <summary>
        /// Returns the first snippet tuning whose root marks it as a CCUmbrellaInstance, or null if
        /// there is none.
        /// </summary>
        private CCUmbrellaInstance FindSnippet(IResourceProvider provider)
        {
            foreach (var item in provider.FindAllByType(SnippetTuningResource.Type))
            {
                var xd = item.Data<SnippetTuningResource>().Document;
                if (CCUmbrellaInstance.CanLoad(xd))
                    return CCUmbrellaInstance.Load(xd.Root);
            }
            return null;
        }


        public void OnSwatchAdded(ISims4SwatchContent c)
        {
            // The snippet is reread from the package on each call, so successive calls append to
            // whatever snippet the previous call saved, as far as FindSnippet finds it again.
            var sp = new PackageResourceProvider(c.LocalPackage);
            var snippet = FindSnippet(sp);
            if (snippet == null)
            {
                // A new snippet is named from the creator name and the current time to the second.
                snippet = new CCUmbrellaInstance(creator_name.CreatorName + ":umbrellaPack_" + DateTime.Now.ToString("yyyyMMddhhmmss"));
            }
            // Strips every occurrence of the creator prefix from the swatch text: for creator X
            // and swatch text X_Red the name is Red, giving tuning names X:Red_Trait and
            // X:Red_Loot.
            var name = c.ToString().Replace(creator_name.CreatorName + "_", "");
            UmbrellaTrait trait = new UmbrellaTrait(creator_name.CreatorName + ":" + name + "_Trait");
            // The loot gets the trait's Instance, so applying this loot adds exactly this trait.
            UmbrellaLoot loot = new UmbrellaLoot(creator_name.CreatorName + ":" + name + "_Loot", trait.Instance);

            // Umbrellas tagged Func_Umbrella_Child are recorded as CHILD, all others as ADULT.
            var cat = (c.SwatchResource as ObjectCatalogResource).Common.HasTag(TagValue.Func_Umbrella_Child) ? "CHILD" : "ADULT";

            // The swatch's key instance becomes the definition id, which is the value
            // OnSwatchRemoved matches on.
            snippet.Umbrellas.Add(new CCUmbrellaItemInstance(cat, c.SwatchResource.Key.Instance, trait.Instance, loot.Instance));

            // All three resources are written to the swatch's own package.
            SaveTuning(c.LocalPackage, snippet);
            SaveTuning(c.LocalPackage, trait);
            SaveTuning(c.LocalPackage, loot);
        }

        public void OnSwatchRemoved(ISims4SwatchContent c)
        {
            var sp = new PackageResourceProvider(c.LocalPackage);
            var snippet = FindSnippet(sp);
            if (snippet != null)
            {
                // Only the first entry whose definition equals the swatch's key instance is
                // removed.
                var umbrella = snippet.Umbrellas.FirstOrDefault(x => x.UmbrellaDefinition == c.SwatchResource.Key.Instance);
                if (umbrella != null)
                {
                    // Trait tuning, its SimData and the loot are looked up by type and instance
                    // id; any that is already missing is skipped.
                    var res1 = sp.Find(TraitTuningResource.Type, umbrella.UmbrellaTrait);
                    if (res1 != null) c.LocalPackage.Remove(res1);
                    var res2 = sp.Find(SimDataResource.Type, umbrella.UmbrellaTrait);
                    if (res2 != null) c.LocalPackage.Remove(res2);
                    var res3 = sp.Find(ActionTuningResource.Type, umbrella.UmbrellaLoot);
                    if (res3 != null) c.LocalPackage.Remove(res3);
                    // The entry is dropped and the snippet resaved, even when the list becomes
                    // empty.
                    snippet.Umbrellas.Remove(umbrella);
                    SaveTuning(c.LocalPackage, snippet);
                }
            }
        }
    }
}
