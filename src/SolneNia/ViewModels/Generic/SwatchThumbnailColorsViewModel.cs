/*
 * Edits up to three swatch colors, A, B and C, kept in sync with the swatch resource's
 * SwatchColors list. The constructor maps the stored list onto the three properties. Each color
 * setter then rebuilds the list from all three. The clear commands set a color to Transparent,
 * which drops it from the list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.ViewModels.Generic
{
    public class SwatchThumbnailColorsViewModel : SwatchThumbnailViewModel, ISwatchColors, ISwatchEditor
    {
        private ICommand clear_color_a;
        private ICommand clear_color_b;
        private ICommand clear_color_c;

        public SwatchThumbnailColorsViewModel(Sims4SwatchContent other) : base(other)
        {
            InitSwatchColors();
        }

        protected void InitSwatchColors()
        {
            // Mapping by count: one entry fills A; two fill A and B; three or more fill A, then C
            // from the second entry and B from the third, matching the A, C, B order that
            // UpdateColors writes. Entries past the third are ignored. Each assignment runs its
            // setter, which rewrites SwatchColors and sets IsChanged.
            List<Color> swatch_colors = SwatchResource.SwatchColors.ToList();
            if (swatch_colors.Count > 0)
                ColorA = swatch_colors.ElementAtOrDefault(0);
            if (swatch_colors.Count == 2)
                ColorB = swatch_colors.ElementAtOrDefault(1);
            if (swatch_colors.Count > 2)
            {
                ColorC = swatch_colors.ElementAtOrDefault(1);
                ColorB = swatch_colors.ElementAtOrDefault(2);
            }
            clear_color_a = new GenericUserCommand(() => ColorA = Color.Transparent);
            clear_color_b = new GenericUserCommand(() => ColorB = Color.Transparent);
            clear_color_c = new GenericUserCommand(() => ColorC = Color.Transparent);
        }

        public ICommand ClearColorC => clear_color_c;

        public ICommand ClearColorB => clear_color_b;

        public ICommand ClearColorA => clear_color_a;

        private Color _colorC = Color.Transparent;

        public Color ColorC
        {
            get => _colorC;
            set
            {
                // Equal values return early, so no change is flagged and the list is not rebuilt.
                if (value.Equals(_colorC))
                    return;
                _colorC = value;
                IsChanged = true;
                UpdateColors();
                OnPropertyChanged("HasColorC");
                OnPropertyChanged("ColorC");
            }
        }

        /// <summary>
        /// Transparent serves as the unset marker for each color.
        /// </summary>
        public bool HasColorC => ColorC != Color.Transparent;

        private Color _colorB = Color.Transparent;

        public Color ColorB
        {
            get => _colorB;
            set
            {
                if (value.Equals(_colorB))
                    return;
                _colorB = value;
                IsChanged = true;
                UpdateColors();
                OnPropertyChanged("HasColorB");
                OnPropertyChanged("ColorB");
            }
        }

        public bool HasColorB => ColorB != Color.Transparent;

        private Color _colorA = Color.Transparent;

        public Color ColorA
        {
            get => _colorA;
            set
            {
                if (value.Equals(_colorA))
                    return;
                _colorA = value;
                IsChanged = true;
                UpdateColors();
                OnPropertyChanged("HasColorA");
                OnPropertyChanged("ColorA");
            }
        }

        public bool HasColorA => ColorA != Color.Transparent;

        private void UpdateColors()
        {
            // Writes A, C, B in that order, skips Transparent colors and forces alpha to 255.
            // Example: A red, B transparent, C blue stores [red, blue]; a later load sees two
            // entries and reads them back as A red, B blue.
            SwatchResource.SwatchColors = new Color[3] {ColorA, ColorC, ColorB}.Where(x => x != Color.Transparent)
                .Select((x) => (Color.FromArgb(255, x.R, x.G, x.B))).ToList();
        }

        public override string LocalizedText => Resources.Strings.editor_tags_color;

        public List<Color> SwatchColors
        {
            get => SwatchResource.SwatchColors;
            set
            {
                // Replaces the stored list directly without refreshing ColorA, ColorB or ColorC.
                if (Equals(SwatchColors, value))
                    return;
                SwatchResource.SwatchColors = value;
                IsChanged = true;
                OnPropertyChanged("SwatchColors");
            }
        }

        /// <summary>
        /// Exposes this view model as the change-notification source for the editor interface.
        /// </summary>
        public INotifyPropertyChanged ChangeSource => this;
    }
}
