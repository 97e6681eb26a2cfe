/*
 * Menu item holding a single BatchEdit submenu, whose two entries wrap the ChangeCASDisplayIndex
 * and ChangeCASDisplayIndexAlphabetical batch editors, in that order, each in a
 * BatchFixMenuItemViewModel.
 */
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SolneNia.Shared.ViewModels.Batch
{
    public class MyCCFolderMenu : MenuItemViewModel
    {
        public MyCCFolderMenu()
        {
            Submenu.Add(new MenuItemViewModel
            {
                Submenu = new ObservableCollection<MenuItemViewModel>(new BatchResourceEditor[]
                {
                    new ChangeCASDisplayIndex(), new ChangeCASDisplayIndexAlphabetical()
                }
                .Select(x => new BatchFixMenuItemViewModel(x))
                ),
                Text = "BatchEdit" });
        }
    }
}
