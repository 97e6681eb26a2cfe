using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Shared.ViewModels.Batch;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    /// <summary>
    /// The batch fixes menu: every batch fix of the program, under CAS, build/buy or other fixes
    /// by the resource types it edits, and the toddler face preset fix in each of its modes. Choosing
    /// one opens the batch fix runner for it.
    /// </summary>
    public class BatchFixMenuViewModel : MenuItemViewModel
    {
        public BatchFixMenuViewModel()
        {
            Text = "menu_batch_fixes";
            Refresh();
        }

        /// <summary>
        /// Rebuilds the menu, so the fixes are listed by their titles in the current language.
        /// </summary>
        public override void Refresh()
        {
            var fixes = typeof(BatchResourceEditor).Assembly.GetTypes()
                .Where(t => typeof(BatchResourceEditor).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (BatchResourceEditor)Activator.CreateInstance(t))
                .ToList();

            Submenu.Clear();
            Submenu.Add(Group("menu_batch_fix_cas", fixes.Where(f => f.ResourceTypes.Contains(CASPartResource.Type))));
            Submenu.Add(Group("menu_batch_fix_bb", fixes.Where(f => !f.ResourceTypes.Contains(CASPartResource.Type) && f.ResourceTypes.Any(IsBuildBuy))));
            Submenu.Add(Group("menu_batch_fix_misc", fixes.Where(f => !f.ResourceTypes.Contains(CASPartResource.Type) && !f.ResourceTypes.Any(IsBuildBuy))));

            // The toddler face preset fix takes its mode: disable unfixed presets, update all, or one region.
            var toddler = new MenuItemViewModel { Text = "BatchFix_ToddlerPresetPatchBugs" };
            foreach (var region in new[] { SimRegion.INVALID, (SimRegion)ushort.MaxValue, SimRegion.HEAD, SimRegion.EARS, SimRegion.MOUTH, SimRegion.BROWS, SimRegion.FOREHEAD, SimRegion.CHEEKS, SimRegion.CHIN, SimRegion.JAW, SimRegion.EYES, SimRegion.NOSE, SimRegion.FULLFACE })
                toddler.Submenu.Add(new BatchFixMenuItemViewModel(new FixToddlerEnabledFacePresetsBatchFix(region)));
            Submenu.Add(toddler);
            base.Refresh();
        }

        private static bool IsBuildBuy(uint type) => type == ObjectCatalogResource.Type || type == ObjectDefinitionResource.Type;

        private static MenuItemViewModel Group(string text, IEnumerable<BatchResourceEditor> fixes)
        {
            var group = new MenuItemViewModel { Text = text };
            foreach (var fix in fixes.OrderBy(f => f.MenuText))
                group.Submenu.Add(new BatchFixMenuItemViewModel(fix));
            return group;
        }
    }
}
