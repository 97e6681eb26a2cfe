/*
 * Holds the switches and target folder for a batch export as bindable properties. Each setter
 * ignores a value equal to the current one. Otherwise it stores the value, sets IsChanged and
 * raises a change notification under the property's name, so a bound view refreshes only on a real
 * change.
 */
using System;

namespace SolneNia.ViewModels.Generic
{
    public class BatchExportOptions : ViewModelBase
    {
        private bool includeMeshes;
        private bool includeCatalogThumbnails;
        private bool includeSwatchThumbnails;
        private bool allSwatches;
        private bool includeSwatchTextures;
        private bool promptForFolder;
        private string selectedFolder;

        public bool IncludeMeshes
        {
            get
            {
                return includeMeshes;
            }
            set
            {
                // The early return keeps IsChanged and the notification from firing when a binding
                // writes back the value it just read.
                if (includeMeshes == value) return;
                includeMeshes = value;
                IsChanged = true;
                OnPropertyChanged("IncludeMeshes");
            }
        }

        public bool IncludeCatalogThumbnails
        {
            get
            {
                return includeCatalogThumbnails;
            }
            set
            {
                if (includeCatalogThumbnails == value) return;
                includeCatalogThumbnails = value;
                IsChanged = true;
                OnPropertyChanged("IncludeCatalogThumbnails");
            }
        }

        public bool IncludeSwatchThumbnails
        {
            get
            {
                return includeSwatchThumbnails;
            }
            set
            {
                if (includeSwatchThumbnails == value) return;
                includeSwatchThumbnails = value;
                IsChanged = true;
                OnPropertyChanged("IncludeSwatchThumbnails");
            }
        }

        public bool AllSwatches
        {
            get
            {
                return allSwatches;
            }
            set
            {
                if (allSwatches == value) return;
                allSwatches = value;
                IsChanged = true;
                OnPropertyChanged("AllSwatches");
            }
        }

        /// <summary>
        /// This property's setter is written before its getter, but it follows the same store, flag
        /// and notify steps as the others.
        /// </summary>
        public bool IncludeSwatchTextures
        {
            set
            {
                if (includeSwatchTextures == value) return;
                includeSwatchTextures = value;
                IsChanged = true;
                OnPropertyChanged("IncludeSwatchTextures");
            }

            get
            {
                return includeSwatchTextures;
            }
        }

        public bool PromptForFolder
        {
            get
            {
                return promptForFolder;
            }
            set
            {
                if (promptForFolder == value) return;
                promptForFolder = value;
                IsChanged = true;
                OnPropertyChanged("PromptForFolder");
            }
        }

        public string SelectedFolder
        {
            get
            {
                return selectedFolder;
            }
            set
            {
                // The comparison is ordinal, so a null written over null is ignored, while "Out"
                // written over "out" counts as a change and sets IsChanged.
                if (string.Equals(selectedFolder, value, StringComparison.Ordinal)) return;
                selectedFolder = value;
                IsChanged = true;
                OnPropertyChanged("SelectedFolder");
            }
        }
    }
}
