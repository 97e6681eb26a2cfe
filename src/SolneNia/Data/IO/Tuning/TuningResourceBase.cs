/*
 * Maps tuning type names to 32-bit resource type ids and back, and gives each tuning resource
 * typed access to the attributes of its XML root element. A static table, filled once at type
 * initialisation, serves GetTypeId. Every root-attribute read or write goes through Document,
 * which reparses the Data bytes on each access. Writes edit that fresh copy and then serialise it
 * back into Data, so Data holds all of the state. Setters first compare with the current value,
 * then write, raise change notifications and mark the resource changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.Json.Serialization;
using System.Xml.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;
using SolneNia.Logging;

namespace SolneNia.Data.IO.Tuning;

public abstract class TuningResourceBase : XmlResource, IDisplayName {

    /// <summary>
    /// Runs once before the class is first used and fills both lookup tables. A type passed as 0,
    /// or left out, is replaced by FNV.Hash32 of the name. A later registration for the same key
    /// overwrites the earlier one instead of failing.
    /// </summary>
    static TuningResourceBase() {
        //Instance tunings
        _add_inst_tuning("tuning", TuningResource.Type, "tuning", "tun", manager_name: "module_tuning_manager");
        _add_inst_tuning("posture", PostureTuningResource.Type);
        _add_inst_tuning("slot_type", 0x69A5DAA4);
        _add_inst_tuning("static_commodity", 0x51077643, "static_commodities", "scommodity");
        _add_inst_tuning("relationship_bit", RelationshipBitTuningResource.Type, file_extension: "relbit");
        _add_inst_tuning("object_state", 0x5B02819E);
        _add_inst_tuning("recipe", RecipeTuningResource.Type);
        _add_inst_tuning("game_ruleset", 0xE1477E18);
        _add_inst_tuning("statistic", 0x339BC5BD);
        _add_inst_tuning("mood", 0xBA7B60B8);
        _add_inst_tuning("buff", BuffTuningResource.Type);
        _add_inst_tuning("trait", TraitTuningResource.Type);
        _add_inst_tuning("slot_type_set", 0x3F163505);
        _add_inst_tuning("pie_menu_category", 0x03E9D964, "pie_menu_categories");
        _add_inst_tuning("aspiration", 0x28B64675);
        _add_inst_tuning("aspiration_category", 0xE350DBD8, "aspiration_categories");
        _add_inst_tuning("aspiration_track", 0xC020FCAD);
        _add_inst_tuning("objective", 0x0069453E);
        _add_inst_tuning("tutorial", TutorialTuningResource.Type);
        _add_inst_tuning("tutorial_tip", TutorialTipTuningResource.Type);
        _add_inst_tuning("career", 0x73996BEB);
        _add_inst_tuning("snippet", SnippetTuningResource.Type);
        _add_inst_tuning("interaction", 0xE882D22F, manager_name: "affordance_manager");
        _add_inst_tuning("achievement", 0x78559E9E);
        _add_inst_tuning("achievement_category", 0x2451C101, "achievement_categories");
        _add_inst_tuning("achievement_reward", 0x2F334E48);
        _add_inst_tuning("achievement_collection", 0x04D2B465);
        _add_inst_tuning("service_npc", ServiceNPCTuningResource.Type);
        _add_inst_tuning("venue", VenueTuningResource.Type);
        _add_inst_tuning("reward", RewardTuningResource.Type);
        _add_inst_tuning("test_based_score", 0x4F739CEE);
        _add_inst_tuning("maxis_lot", 0x03666059);
        _add_inst_tuning("lot_tuning", 0xD8800D66);
        _add_inst_tuning("region", RegionTuningResource.Type);
        _add_inst_tuning("walk_by", WalkByTuningResource.Type);
        _add_inst_tuning("object", 0xB61DE6B4, manager_name: "definition_manager");
        _add_inst_tuning("animation", 0xEE17C6AD);
        _add_inst_tuning("balloon", 0xEC6A8FC6);
        _add_inst_tuning("action", ActionTuningResource.Type);
        _add_inst_tuning("object_part", 0x7147A350);
        _add_inst_tuning("situation", 0xFBC3AEEB);
        _add_inst_tuning("situation_job", 0x9C07855F);
        _add_inst_tuning("situation_goal", 0x598F28E7);
        _add_inst_tuning("situation_goal_set", 0x9DF2F1F2);
        _add_inst_tuning("strategy", 0x6224C9D6);
        _add_inst_tuning("sim_filter", 0x6E0DDA9F);
        _add_inst_tuning("topic", 0x738E6C56);
        _add_inst_tuning("sim_template", 0x0CA4C78B);
        _add_inst_tuning("subroot", 0xB7FF8F95);
        _add_inst_tuning("social_group", 0x2E47A104);
        _add_inst_tuning("tag_set", 0x49395302);
        _add_inst_tuning("template_chooser", 0x48C2D5ED);
        _add_inst_tuning("zone_director", ZoneDirectorTuningResource.Type);
        _add_inst_tuning("role_state", RoleStateTuningResource.Type);
        _add_inst_tuning("career_level", 0x2C70ADF8);
        _add_inst_tuning("career_track", 0x48C75CE3);
        _add_inst_tuning("career_event", 0x94420322);
        _add_inst_tuning("broadcaster", 0xDEBAFB73);
        _add_inst_tuning("away_action", 0xAFADAC48);
        _add_inst_tuning("royalty", RoyaltyTuningResource.Type);
        _add_inst_tuning("notebook_entry", 0x9902FA76);
        _add_inst_tuning("detective_clue", 0x537449F6);
        _add_inst_tuning("bucks_perk", 0xEC3DA10E);
        _add_inst_tuning("story_progression_action", 0xBE04173A, file_extension: "spaction");
        _add_inst_tuning("club_seed", 0x2F59B437);
        _add_inst_tuning("club_interaction_group", 0xFA0FFA34);
        _add_inst_tuning("drama_node", 0x2553F435);
        _add_inst_tuning("ensemble", 0xB9881120);
        _add_inst_tuning("business", 0x75D807F3);
        _add_inst_tuning("street", 0xF6E4CB00, require_reference: true);
        _add_inst_tuning("open_street_director", 0x4B6FDEC4);
        _add_inst_tuning("zone_modifier", ZoneModifierTuningResource.Type);
        _add_inst_tuning("user_interface_info", UserInterfaceInfoTuningResource.Type);
        _add_inst_tuning("call_to_action", 0xF537B2E0);
        _add_inst_tuning("sickness", SicknessTuningResource.Type, "sicknesses");
        _add_inst_tuning("breed", 0x341D3F25);
        _add_inst_tuning("cas_menu_item", 0x0CBA50F4);
        _add_inst_tuning("cas_menu", 0x935A83C2);
        _add_inst_tuning("relationship_lock", RelationshipLockTuning.Type);
        _add_inst_tuning("household_milestone", 0x3972E6F3);
        _add_inst_tuning("conditional_layer", 0x9183DC91, require_reference: true);
        _add_inst_tuning("season", 0xC98DD45E, require_reference: true);
        _add_inst_tuning("holiday_definition", 0x0E316F6D, require_reference: true);
        _add_inst_tuning("holiday_tradition", 0x3FCD2486, require_reference: true);
        _add_inst_tuning("weather_event", 0x5806F5BA, require_reference: true);
        _add_inst_tuning("weather_forecast", 0x497F3271, require_reference: true);
        _add_inst_tuning("lot_decoration", 0xFE2DB1AB);
        _add_inst_tuning("lot_decoration_preset", 0xDE1EF8FB);
        _add_inst_tuning("career_gig", 0xCCDB0EDD);
        _add_inst_tuning("headline", 0xF401205D, require_reference: true);
        _add_inst_tuning("rabbit_hole", RabbitHoleTuning.Type, require_reference: true);
        _add_inst_tuning("narrative", 0x3E753C39, require_reference: true);
        _add_inst_tuning("spell", 0x1F3413D9, require_reference: true);
        _add_inst_tuning("cas_stories_question", 0x03246B9D, require_reference: true);
        _add_inst_tuning("cas_stories_answer", 0x80F12D17, require_reference: true);
        _add_inst_tuning("cas_stories_trait_chooser", 0x8DAD1549, require_reference: true);
        _add_inst_tuning("university_course_data", 0x291CAFBE, require_reference: true);
        _add_inst_tuning("university_major", 0x2758B34B, require_reference: true);
        _add_inst_tuning("university", 0xD958D5B1, "universities", require_reference: true);
        _add_inst_tuning("university_course_schedule", 0x988C2AF5, require_reference: true);
        _add_inst_tuning("sim_info_fixup", 0xE2581892, require_reference: true);
        _add_inst_tuning("cas_preference_category", 0xCE04FC4B, require_reference: true);
        _add_inst_tuning("cas_preference_item", 0xEC68FD22, require_reference: true);
        _add_inst_tuning("story_arc", 0x602B1DAD, require_reference: true);
        _add_inst_tuning("story_chapter", 0x4A864A3A, require_reference: true);
        _add_inst_tuning("lunar_cycle", LunarCycleTuningResource.Type, "lunar_cycle", require_reference: true);
        _add_inst_tuning("clan", ClanTuningResource.Type);
        _add_inst_tuning("clan_value", ClanValueTuningResource.Type, require_reference: true);
        _add_inst_tuning("whim", WhimTuning.Type, require_reference: true);
        _add_inst_tuning("developmental_milestone", DevelopmentalMilestoneTuning.Type, require_reference: true);
        // No id is given, so this entry gets FNV.Hash32("tdesc_debug") as its type id.
        _add_inst_tuning("tdesc_debug");
        _add_inst_tuning("account_reward", 0xBB0F19D8, require_reference: true);
        // Client tuning entries are registered last, after every instance tuning above.
        _add_client_tuning();
    }

    /// <summary>
    /// Each call here passes only a name, so every id is a hash of that name. The names keep their
    /// casing, and lookup_id uses the default case-sensitive comparer, so "buildbuy" would not
    /// match "BuildBuy".
    /// </summary>
    private static void _add_client_tuning() {
        _add_inst_tuning("Telemetry_MemoryUsageTelemetrySettings");
        _add_inst_tuning("Telemetry_Tuning");
        _add_inst_tuning("Automation");
        _add_inst_tuning("BuildBuy");
        _add_inst_tuning("cascameratuning");
        _add_inst_tuning("casocculttuning");
        _add_inst_tuning("casmodifiertuning");
        _add_inst_tuning("castuning");
        _add_inst_tuning("casthumbnailparttuning");
        _add_inst_tuning("casoccultskintonetuning");
        _add_inst_tuning("caslighting");
        _add_inst_tuning("guidance_tip");
        _add_inst_tuning("Thumbnail");
        _add_inst_tuning("business_rule");
        _add_inst_tuning("simlighting");
        _add_inst_tuning("camera");
        _add_inst_tuning("pubertytuning");
        _add_inst_tuning("client_tutorial");
        _add_inst_tuning("NativeBuildBuy");
        _add_inst_tuning("Native_SeasonsWeather");
        _add_inst_tuning("RegionSort");
        _add_inst_tuning("Renderer_CensorTuning");
        _add_inst_tuning("Renderer_FadeTuning");
        _add_inst_tuning("Renderer_GlobalDofSettings");
        _add_inst_tuning("Renderer_GlobalHighlightSettings");
        _add_inst_tuning("Renderer_GlobalLightSettings");
        _add_inst_tuning("Renderer_GlobalShadowSettings");
        _add_inst_tuning("Renderer_GlobalSsaoSettings");
        _add_inst_tuning("Renderer_GlobalVolLightScatteringSettings");
        _add_inst_tuning("thriftstoretuning");
        _add_inst_tuning("HsvTweakerSettings");
        _add_inst_tuning("tagtuning");
        _add_inst_tuning("tagstraitgroupmetadata");
        _add_inst_tuning("tagsmetadata");
        _add_inst_tuning("tagcategoriesmetadata");
        _add_inst_tuning("Video_GlobalTuning");
        _add_inst_tuning("Video_Playlist");
        _add_inst_tuning("cas_preference_group");
        _add_inst_tuning("thumbnailProp");
    }

    /// <summary>
    /// Adds one name-to-id pair in both directions. When a file extension is given, it also maps
    /// the extension to the same id.
    /// </summary>
    private static void _add_inst_tuning(string name, uint resource_type = 0, string? type_name_plural = null, string? file_extension = null, bool use_guid_for_ref = false, string? manager_name = null, bool? require_reference = null) {
        // The first registration creates both tables, and later calls reuse them.
        lookup_name ??= new();
        lookup_id ??= new();

        if (resource_type == 0) {
            resource_type = FNV.Hash32(name);
        }

        // Indexer assignment, so a repeated name or id replaces the older entry instead of
        // throwing.
        lookup_name[resource_type] = name;
        lookup_id[name] = resource_type;

        // The extension overwrites the reverse entry, so lookup_name returns the extension, not
        // the name, for such ids.
        if (!string.IsNullOrEmpty(file_extension)) {
            lookup_name[resource_type] = file_extension;
            lookup_id[file_extension] = resource_type;
        }
    }

    /// <summary>
    /// Reverse table from type id to the registered name or extension.
    /// </summary>
    private static Dictionary<uint, string> lookup_name;
    /// <summary>
    /// Forward table from name or extension to type id, written only by _add_inst_tuning.
    /// </summary>
    private static Dictionary<string, uint> lookup_id;

    /// <summary>
    /// Resolves a tuning name to its resource type id. A blank or null name resolves as tuning. A
    /// name missing from the table is logged as an error and falls back to FNV.Hash32 of the name,
    /// the same id registration gives a name added without an explicit id.
    /// </summary>
    public static uint GetTypeId(string name) {
        if (string.IsNullOrWhiteSpace(name)) {
            name = "tuning";
        }

        if (!lookup_id.TryGetValue(name, out var id)) {
            BRADATOLog.Instance.Log(LogLevel.Error, $"Unknown tuning type {name}. Type ID will not be correct");
            id = FNV.Hash32(name);
        }

        return id;
    }

    /// <summary>
    /// Last exception from a root-attribute read, cleared by the next successful read.
    /// </summary>
    private Exception? _currentError;

    protected TuningResourceBase(IResourceKey key): base(key) {

    }

    /// <summary>
    /// Keeps the root s attribute in step with the key. It copies only Instance changes, then
    /// notifies TuningId listeners.
    /// </summary>
    private void OnKeyOnPropertyChanged(object sender, PropertyChangedEventArgs args) {
        if (args.PropertyName != "Instance") {
            return;
        }

        SetRootAttribute("s", Key.Instance);
        OnPropertyChanged("TuningId");
    }
    [JsonIgnore, Browsable(false)]
    public Exception? CurrentError {
        get { return _currentError; }
        set {
            if (Equals(value, _currentError)) return;
            _currentError = value;
        }
    }

    /// <summary>
    /// Reads one attribute of the first root element; a missing attribute yields null. On any
    /// failure, such as empty Data leaving Document null, the error is logged and stored in
    /// CurrentError, and the exception message is returned in place of a value.
    /// </summary>
    protected string? GetRootAttribute(string name) {
        try {
            var result = Document.Elements().First().Attribute(name)?.Value;
            CurrentError = null;

            return result;
        } catch (Exception ex) {
            BRADATOLog.Instance.Log(ex);
            CurrentError = ex;

            return ex.Message;
        }
    }

    /// <summary>
    /// Edits a freshly parsed copy, then writes the whole document back to Data. Without that save
    /// the edit would be lost, because Document reparses Data on every access. Nothing happens when
    /// there is no data or no root element.
    /// </summary>
    protected void SetRootAttribute(string name, object? value) {
        try {
            if (Document is not { } doc) {
                return;
            }

            if (doc.Elements().FirstOrDefault() is not { } rootElement) {
                return;
            }

            var attribute = rootElement.Attribute(name);

            // A missing attribute with a non-null value is added, an existing one gets
            // value.ToString(), and a null value removes an existing attribute.
            if (attribute == null && value != null) {
                attribute = new XAttribute(XName.Get(name), value.ToString()!);
                rootElement.Add(attribute);
            } else if( value != null)
                attribute!.Value = value.ToString()!;
            else
                attribute!.Remove();
            
            // Load drops insignificant whitespace and Save writes indented output with a
            // declaration, so Data can be reformatted even when only one attribute changes.
            using (var ms = new MemoryStream()) {
                doc.Save(ms);
                ms.Position = 0;
                Data = ms.ToArray();
            }
        } catch (Exception) {
            throw;
        }
    }

    /// <summary>
    /// Builds a default key from a bare type id.
    /// </summary>
    protected TuningResourceBase(uint type): this(new ResourceKey(type)) {

    }

    public override IResourceKey Key => base.Key;

    /// <summary>
    /// Parses Data into a new XDocument on each access, or returns null when Data is null or empty.
    /// Edits to the returned object reach Data only if written back, as SetRootAttribute does.
    /// </summary>
    [JsonIgnore, Browsable(false)]
    public XDocument? Document {
        get {
            try {
                return (Data == null || Data.Length == 0)
                    ? null
                    : XDocument.Load( new MemoryStream(Data));
            } catch (Exception) {
                throw;
            }
        }
    }

    [JsonIgnore, Browsable(false)] 
    public XElement? Root {
        get {
            if (Document is not { } doc) return null;

            // Treats the document's first node as the root, so that node has to be an element for
            // the cast to succeed.
            return (XElement)doc.FirstNode;
        }
    }

    /// <summary>
    /// Mirrors the key's Instance. Setting a value writes it to the root s attribute and to
    /// Key.Instance; null writes an empty string to s and 0 to the key. An equal value returns
    /// early with no events.
    /// </summary>
    public ulong? TuningId
    {
        get { return Key.Instance; }
        set {
            if (Equals(value, TuningId)) return;
            
            SetRootAttribute("s", value.ToString());
            Key.Instance = value ?? 0;
            OnPropertyChanged();
            IsChanged = true;
        }
    }

    /// <summary>
    /// Type, Class and Module each map to one root attribute (i, c and m), the same letters
    /// TunableInstanceAttribute uses.
    /// </summary>
    public string? Type {
        get { return GetRootAttribute("i"); }
        set {
            // The getter reparses Data, so this check costs a full parse. An unchanged value
            // raises no events and leaves IsChanged as it was.
            if (string.Equals(Type, value)) return;
            SetRootAttribute("i", value);
            OnPropertyChanged();
            IsChanged = true;
        }
    }

    public string? Class {
        get { return GetRootAttribute("c"); }
        set {
            if (string.Equals(Class, value)) return;
            SetRootAttribute("c", value);
            OnPropertyChanged();
            IsChanged = true;
        }
    }

    public string? Module {
        get { return GetRootAttribute("m"); }
        set {
            if (string.Equals(Module, value)) return;
            SetRootAttribute("m", value);
            OnPropertyChanged();
            IsChanged = true;
        }
    }

    /// <summary>
    /// Stored in the root n attribute. DisplayName returns it, so the setter raises both change
    /// events.
    /// </summary>
    [JsonIgnore]
    public string? Name {
        get { return GetRootAttribute("n"); }
        set {
            if (string.Equals(Name, value)) return;
            SetRootAttribute("n", value);

            OnPropertyChanged();
            OnPropertyChanged("DisplayName");
            // A name containing a colon gets a 64-bit id: FNV.Hash64 of the whole name with the
            // top bit forced on, so the id is at least 2^63. Setting it through TuningId also
            // rewrites s and Key.Instance. Names without a colon keep the current id.
            if(value != null && value.Contains(":")) {
                TuningId = (FNV.Hash64(value) | 0x8000_0000_0000_0000);
            }
            
            IsChanged = true;
        }
    }

    /// <summary>
    /// Read-only alias for Name, with no storage of its own.
    /// </summary>
    [JsonIgnore, Browsable(false)]
    public string? DisplayName => Name;
}
