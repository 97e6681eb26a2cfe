/*
 * Exports the application's UI strings as a CSV for translators. One row is written for each
 * English string that is not blank. The row holds the target culture, the key, the English text in
 * the Comment column, the current translation in OldText, and an empty NewText column. The file is
 * written only if the user picks a save path.
 */
using SolneNia.Resources;
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("bradato.translate", MenuDeprecatedMessage = new[]
    {
        "menu_help",
        "tools_export_bradato_translation_csv"
    })]
    class TranslateSimsolneNiaCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var resourceManager = Strings.ResourceManager;
            CultureInfo engInfo = new CultureInfo("en-US");
            // The target culture is the saved setting, or the current culture's name when none is
            // set.
            CultureInfo langInfo = new CultureInfo(Settings.Default.Culture ?? CultureInfo.CurrentCulture.Name);
            var resourceSet = resourceManager.GetResourceSet(engInfo, true, true).OfType<DictionaryEntry>().Where(s => !string.IsNullOrWhiteSpace(s.Value?.ToString())).ToArray();

            // Doubling embedded quotes is the CSV escape for a quoted field. Keys are written
            // without this escaping.
            string qq(string s) => s.Replace("\"", "\"\"");
            var sb = new StringBuilder();
            sb.AppendLine("\"Language\",\"Key\",\"Comment\",\"OldText\",\"NewText\"");
            foreach (var item in resourceSet)
            {
                // ResourceManager falls back to parent cultures, so a key with no translation
                // yields the English text in OldText.
                var otherStr = resourceManager.GetString(item.Key as string, langInfo);
                sb.AppendLine($"\"{langInfo}\",\"{item.Key}\",\"{qq(item.Value.ToString())}\",\"{qq(otherStr)}\",\"\"");
            }

            var dlg = FilePickerOptions.CSV();
            dlg.DefaultFilepath = $"BRADATO_{langInfo}.csv";
            var dlr = d.Window.GetSaveFilepath(dlg);
            if (dlr.Result)
            {
                using (var sw = File.CreateText(dlr.FileName))
                {
                    sw.Write(sb);
                }
            }
        }
    }
}
