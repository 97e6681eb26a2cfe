/*
 * Maps typed console cheat codes to command objects and runs them. When the class is first used,
 * its static constructor scans the loaded assemblies for StudioPackageCommand types that carry
 * StudioCheatCodeAttribute and creates one instance per code. It then adds a fixed set of
 * batch-fix codes registered by name alone. Process lowercases and trims the typed words, takes
 * the first as the command name, alerts if that code is deprecated, and runs its handler with the
 * remaining words. List shows the attribute texts of non-obsolete codes.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;
using SolneNia.UI.Cheats;
using SolneNia.UI.Cheats.Batch;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SolneNia.Shared.Common
{
    /// <summary>
    /// Base for every cheat command; Run gets the current document plus the words after the command
    /// name, already lowercased and trimmed by Process.
    /// </summary>
    public abstract class StudioPackageCommand
    {
        /// <summary>
        /// Gets app model
        /// </summary>
        /// <returns>AppModel instance</returns>
        public AppModel App => AppModel.Instance;

        /// <summary>
        /// Executes command
        /// </summary>
        /// <param name="d">Studio document model</param>
        /// <param name="args">Command arguments</param>
        public abstract void Run(StudioDocumentModel d, params string[] args);
    }
    /// <summary>
    /// AllowMultiple lets one command type answer to several codes; each attribute becomes its own
    /// entry in the handler table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class StudioCheatCodeAttribute : Attribute
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public bool Obsolete { get; set; }
        public CheatCodeFlags Flags { get; set; }

        /// <summary>
        /// Localization keys of a menu path; any non-empty array marks the code as deprecated and
        /// drives both the alert text and the ToString note.
        /// </summary>
        public string[] MenuDeprecatedMessage { get; set; }
        public bool Deprecated => MenuDeprecatedMessage?.Any() == true;

        public StudioCheatCodeAttribute(string command)
        {
            Code = command;
        }

        /// <summary>
        /// Text shown by List. For Code "foo", Description "bar" and menu keys ["a","b"], it gives
        /// "foo:\nbar (DEPRECATED: Use menu option A&gt;B instead)", with A and B as the localized
        /// keys. The deprecation note is only added when a description is present.
        /// </summary>
        public override string ToString()
        {
            var result = Code;
            if (!string.IsNullOrWhiteSpace(Description))
            {
                result += ":\n" + Description;
                if (Deprecated)
                {
                    result += " (DEPRECATED: Use menu option " + string.Join(">", MenuDeprecatedMessage.Select(y => Localization.Get(y))) + " instead)";
                }
            }
            return result;
        }
    }
    public static class StudioCheatCodes
    {
        public static bool LeaveConsoleOpen { get; set; }
        /// <summary>
        /// Keys are matched against lowercased, trimmed input, so only lowercase codes can be
        /// reached through Process.
        /// </summary>
        public static Dictionary<string, StudioPackageCommand> CodeHandlers = new();
        /// <summary>
        /// Each value builds its localized moved-to-menu message when it is called, not at
        /// registration.
        /// </summary>
        public static Dictionary<string, Func<string>> DeprecatedCodeHandlers = new();
        /// <summary>
        /// The command types of this assembly and of the loaded assemblies built on it, such as the
        /// WPF program, whose window commands live there.
        /// </summary>
        private static IEnumerable<Type> CommandTypes => AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => !a.IsDynamic && (a == typeof(StudioCheatCodes).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == typeof(StudioCheatCodes).Assembly.GetName().Name)))
            .SelectMany(a => a.GetTypes())
            .Where(t => typeof(StudioPackageCommand).IsAssignableFrom(t));
        private static string CheatCodeToMenu(params string[] menus) => string.Format(Localization.Get(Strings.cheatcode_moved_menu), string.Join(">", menus.Select(x => Localization.Get(x))));
        static StudioCheatCodes()
        {
            // Every StudioPackageCommand type of CommandTypes that carries at least one code
            // attribute is registered when this class is first used; such types need a public
            // parameterless constructor for Activator.
            foreach (var (t, codes) in CommandTypes.Select(t => new { t, codes = t.GetCustomAttributes(typeof(StudioCheatCodeAttribute), false).OfType<StudioCheatCodeAttribute>() }).Where(a => a.codes.Any()).Select(a => (a.t, a.codes)))
            {
                Register(t, codes.ToArray());
            }

            // Runs after the attribute scan; because the dictionary indexer overwrites, these
            // names replace any attribute code with the same text.
            RegisterOldBatchFixCodes();
        }
        /// <summary>
        /// These closed generic commands are registered by string only, so they get no description
        /// and no deprecation entry.
        /// </summary>
        private static void RegisterOldBatchFixCodes()
        {
            Register<BatchFixPackageCommand<UpdatePosePacksBatchFix>>("posepacks.update");
            Register<BatchFixPackageCommand<FixDishwasherSlotsBatchFix>>("dishwashersforall");
            Register<BatchFixPackageCommand<DisallowForRandomBatchFix>>("disallowforrandom");
            Register<BatchFixPackageCommand<DisallowCCForShowerBatchFix>>("showernude");
            Register<BatchFixPackageCommand<RestoreHumanityBatchFix>>("restorehumanity");
            Register<BatchFixPackageCommand<NoDefaultForBodyTypeBatchFix>>("disallowfordefault");
            // Both aliases get separate instances of the same command type.
            Register<BatchFixPackageCommand<NoCCForAliensBatchFix>>("disallowforalien", "disallowforaliens");
            Register<BatchFixPackageCommand<FixIslandLivingBathtubs>>("mermaidtubs");
            Register<BatchFixPackageCommand<RenumberChairs64BitMarch2021PatchBug>>("chairfix.instances.undo");
            Register<BatchFixPackageCommand<FixChairsMarch2021SaveGame>>("chairfix.savegames.update");
        }
        /// <summary>
        /// Deprecated codes get a message entry first, but every code, deprecated or not, still
        /// gets a handler. A deprecated code therefore shows its alert and then runs.
        /// </summary>
        public static void Register(Type t, params StudioCheatCodeAttribute[] codes)
        {
            foreach (var x in codes.Where(x => x.Deprecated))
            {
                // The foreach variable is captured fresh on each pass, so each message uses its
                // own attribute's menu path.
                DeprecatedCodeHandlers[x.Code] = new Func<string>(() => CheatCodeToMenu(x.MenuDeprecatedMessage));
            }
            Register(t, codes.Select(x => x.Code).ToArray());
        }
        public static void Register<T>(params StudioCheatCodeAttribute[] codes) where T : StudioPackageCommand, new()
        {
            Register(typeof(T), codes);
        }
        public static void Register<T>(params string[] codes) where T : StudioPackageCommand, new()
        {
            Register(typeof(T), codes);
        }
        /// <summary>
        /// Creates a new instance per code, so aliases never share instance state, and a later
        /// registration of the same code replaces the earlier one. Activator throws for a type
        /// without a public parameterless constructor.
        /// </summary>
        public static void Register(Type t, params string[] codes)
        {
            foreach (var c in codes)
            {
                var svc = (StudioPackageCommand)Activator.CreateInstance(t);
                CodeHandlers[c] = svc;
            }
        }
        public static void Process(StudioDocumentModel model, params string[] codes)
        {
            if (codes == null)
            {
                return;
            }
            if (codes.Length < 1)
            {
                return;
            }
            // Drops null or empty words, then normalizes the rest. For example, ["
            // PosePacks.Update ", "", "X"] becomes ["posepacks.update", "x"], and "x" is passed as
            // the only argument.
            codes = codes.Where(x => !string.IsNullOrEmpty(x)).Select(x => x.ToLower().Trim()).ToArray();
            if (codes.Length < 1)
            {
                return;
            }

            var command_name = codes[0];

            // The deprecation alert does not stop execution; the lookup below still runs the
            // handler.
            if (DeprecatedCodeHandlers.TryGetValue(command_name, out var deprecatedHandler))
            {
                model.Window.Alert(deprecatedHandler(), null);
            }

            if (CodeHandlers.ContainsKey(command_name))
            {
                CodeHandlers[command_name].Run(model, codes.Skip(1).ToArray());
            }
            else
            {
                // An unknown name only shows an alert; nothing is thrown.
                model.Window.Alert(Strings.cheat_codes_error_cheat_code_not_found, null);
            }
        }
        /// <summary>
        /// Rescans all assemblies on every enumeration and yields one pair per attribute, so a type
        /// with several codes appears several times.
        /// </summary>
        public static IEnumerable<(StudioCheatCodeAttribute attribute, Type type)> Codes => CommandTypes.SelectMany(t => t.GetCustomAttributes(typeof(StudioCheatCodeAttribute), false).OfType<StudioCheatCodeAttribute>(), (t, code) => (code, t));

        public static void List(StudioDocumentModel model)
        {
            // Obsolete codes are hidden. Sorting on the bool puts non-deprecated codes (false)
            // before deprecated ones, then orders alphabetically by code. Each entry ends in "\n"
            // and is joined with a newline, so a blank line separates entries.
            var codes = Codes.Select(x1 => new { x1, cattr = x1.Item1 }).Select(a => new { a, t = a.x1.Item2 }).Where(a => !a.a.cattr.Obsolete).OrderBy(a => a.a.cattr.Deprecated).ThenBy(a => a.a.cattr.Code).Select(a => $"{a.a.cattr}\n");
            (AppModel.Instance.HomeWindow).ShowInfo(string.Join(Environment.NewLine, codes), "Cheat Codes");
        }
    }
}
