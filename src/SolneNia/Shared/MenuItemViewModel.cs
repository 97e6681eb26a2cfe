using System.Collections.ObjectModel;
using System.Windows.Input;
using SolneNia.Resources;
using SolneNia.ViewModels;

namespace SolneNia.Shared
{
    /// <summary>
    /// One entry of a menu and its submenu. Text is a string resource name or a text already
    /// localized; Header shows the resource text when Text names one, else Text itself.
    /// </summary>
    public class MenuItemViewModel : ViewModelBase
    {
        private string text;
        private ICommand command;
        private ObservableCollection<MenuItemViewModel> submenu = new();

        public string Text
        {
            get => text;
            set
            {
                if (Equals(text, value)) return;
                text = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Header));
            }
        }

        /// <summary>
        /// False shows Text as it is, for texts such as cheat codes that are never resource names.
        /// </summary>
        public bool Localize { get; set; } = true;

        public string Header => Localize && !string.IsNullOrEmpty(Text) ? Strings.ResourceManager.GetString(Text, Strings.Culture) ?? Text : Text;

        /// <summary>
        /// Run with the menu item's model as its parameter.
        /// </summary>
        public ICommand Command
        {
            get => command;
            set
            {
                if (Equals(command, value)) return;
                command = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<MenuItemViewModel> Submenu
        {
            get => submenu;
            set
            {
                if (Equals(submenu, value)) return;
                submenu = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Shows the headers again in the current language.
        /// </summary>
        public virtual void Refresh()
        {
            OnPropertyChanged(nameof(Header));
            foreach (var item in Submenu)
                item.Refresh();
        }
    }
}
