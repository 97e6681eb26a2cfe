/*
 * Checks that a package is open and holds at least one string table, then calls
 * StringTableManager.SetAll with the English (US) locale and reports done.
 */
using SolneNia.Data.IO.Locale;
using System;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public class CopystringTablesCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.Package == null)
            {
                d.Window.Alert(Resources.Strings.tools_error_must_have_an_open_package);
                return;
            }

            // The check runs on PackageSource, not Package; with no string table found, the user
            // gets an error and nothing is changed.
            if (d.PackageSource.FindAllByType(StringTable.Type).Any() == false)
            {
                d.Window.Alert(Resources.Strings.tools_copy_string_tables_all_languages_error_no_string_tables);
                return;
            }

            var manager = new StringTableManager(d.Package);
            manager.SetAll(StringTableLocale.ENG_US);
            d.Window.Alert(Resources.Strings.generic_done);
        }
    }
}
