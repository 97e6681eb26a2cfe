/*
 * Manages named color palettes stored as JSON files and moves swatch colors and tags between a
 * palette and the custom content package open in the current document. The constructor loads the
 * palette files, builds each command as a closure over SelectedPalette and its SelectedSwatch, and
 * fills the tag picker from the enum values. If no palette loaded, it then adds a default one.
 * Most palette and swatch commands are gated by RequirePalette or RequireSwatch. Applying a
 * palette matches palette swatches to package swatches by their three thumbnail colors on a
 * background task, then asks what to do with the package swatches left unmatched.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Windows.Input;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Tags;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared.ViewModels.Tools.ColorPalette
{
    public class ColorPaletteManagerViewModel : ViewModelBase
    {
        /// <summary>
        /// Tag value name prefixes the palette tools work with. The tag picker uses them as an
        /// exact match on the text before the first underscore, while package import uses them as
        /// plain StartsWith prefixes.
        /// </summary>
        public string[] CategoryFilter = new string[]
        {
            "Color",
            "HairColor",
            "EyeColor",
            "NoseColor",
            "Archetype"
        };

        private static TagCategory[] ExcludedCategories = new TagCategory[]
        {
            TagCategory.Uniform
        };

        /// <summary>
        /// Read from the string resources on every access, so the default name follows the current
        /// resource culture.
        /// </summary>
        private string kDefaultPaletteName => Resources.Strings.tools_color_palette_default_palette_name;

        /// <summary>
        /// Leaves the window, the collections and every command null, so only the constructor
        /// taking a window gives a working tool.
        /// </summary>
        public ColorPaletteManagerViewModel() { }

        public ColorPaletteManagerViewModel(IWindow window)
        {
            this.window = window;

            // This is overwritten by ConfirmPaletteName whenever a new palette is created, so it
            // is only the starting text of the name field.
            PaletteName = kDefaultPaletteName;

            Palettes = new ObservableCollection<PaletteViewModel>();
            foreach (var palette in LoadPalettes())
            {
                Palettes.Add(new PaletteViewModel(this, palette));
            }

            // Stays null when no palette file loaded, until the default palette is added at the
            // end of the constructor.
            SelectedPalette = Palettes.FirstOrDefault();

            // ConfirmPaletteName(true) replaces PaletteName with the first unused default name, so
            // each new palette gets a unique default name rather than the typed one. The new
            // palette is selected but not marked for saving.
            AddPaletteCommand = new GenericUserCommand(() =>
            {
                if (ConfirmPaletteName(true))
                {
                    var p = new Palette { Name = PaletteName, Creator = AppModel.Instance.Settings.CreatorName };
                    var pvm = new PaletteViewModel(this, p);
                    Palettes.Add(pvm);
                    SelectedPalette = pvm;
                }
            });

            // Unlike an added palette, a duplicate is marked as needing a save because it already
            // carries swatches.
            DuplicatePaletteCommand = new GenericUserCommand(RequirePalette, () =>
            {
                if (ConfirmPaletteName(true))
                {
                    var p = SelectedPalette.Model.Copy();
                    p.Name = PaletteName;
                    var pvm = new PaletteViewModel(this, p);
                    Palettes.Add(pvm);
                    SelectedPalette = pvm;
                    pvm.NeedsSave();
                }
            });

            // A failure to remove the file is reported, but the palette is still dropped from the
            // list.
            RemovePaletteCommand = new GenericUserCommand(RequirePalette, () =>
            {
                if (ConfirmDeletePalette())
                {
                    if (File.Exists(SelectedPalette.Filename))
                    {
                        try
                        {
                            Bin.Throw(SelectedPalette.Filename);
                        }
                        catch (Exception ex)
                        {
                            window.ShowException(ex);
                        }
                    }
                    var idx = Palettes.IndexOf(SelectedPalette);
                    Palettes.Remove(SelectedPalette);

                    // Keeps the selection at the same position, or on the new last item. Example:
                    // removing index 2 of three leaves a count of 2, so idx becomes 1. Removing
                    // the only palette gives idx -1, and ElementAtOrDefault returns null, which
                    // disables the palette commands.
                    if (idx >= Palettes.Count) idx = (Palettes.Count - 1);

                    SelectedPalette = Palettes.ElementAtOrDefault(idx);
                }
            });

            AddSwatchCommand = new GenericUserCommand(RequirePalette, () =>
            {
                // A new swatch starts as a copy of the selected one, or as opaque black when
                // nothing is selected, and becomes the selection.
                var pssvm = SelectedPalette.SelectedSwatch?.Model?.Copy() ?? new PaletteSwatch { ColorA = "#FF000000" };
                var psvm = new PaletteSwatchViewModel(SelectedPalette, pssvm);
                SelectedPalette.Swatches.Add(psvm);
                SelectedPalette.SelectedSwatch = psvm;
            });

            // The copy is appended, but the selection stays on the original, unlike
            // AddSwatchCommand.
            DuplicateSwatchCommand = new GenericUserCommand(RequireSwatch, () =>
            {
                SelectedPalette.Swatches.Add(new PaletteSwatchViewModel(SelectedPalette, SelectedPalette.SelectedSwatch.Model.Copy()));
            });

            RemoveSwatchCommand = new GenericUserCommand(RequireSwatch, () =>
            {
                SelectedPalette.Swatches.Remove(SelectedPalette.SelectedSwatch);
            });

            // Needs the current document to be a swatchable package with at least one swatch.
            // Swatches are appended to the selected palette. Declining to clear the existing ones
            // keeps them and adds the package's swatches after them.
            CreatePaletteFromPackageCommand = new GenericUserCommand(RequirePalette, () =>
            {
                var cvm = (AppModel.Instance.CurrentDocument?.StudioViewModel as CatalogSims4CustomContent);
                if (cvm == null || !cvm.Swatches.Any() || !cvm.SupportsSwatching)
                {
                    window.Alert(Resources.Strings.tools_color_palette_package_required);
                    return;
                }

                if (SelectedPalette.Swatches.Any())
                {
                    if (window.Confirm(Resources.Strings.tools_color_palette_remove_existing_text, Resources.Strings.tools_color_palette_remove_existing_title))
                        SelectedPalette.Swatches.Clear();
                }

                // Each package swatch becomes one comma-joined key of its colors, each formatted
                // as eight hex digits. Two swatches with the same key make the Distinct count
                // smaller than the total, which triggers only a warning, and the import continues.
                var swatches = cvm.Swatches.Select(x => string.Join(",", x.SwatchResource.SwatchColors.Select(y => y.ToArgb().ToString("X8")))).ToArray();
                if (swatches.Distinct().Count() < swatches.Count())
                {
                    window.Alert(Resources.Strings.tools_color_palette_duplicate_warning);
                }

                // Per-swatch tag arrays, used below to find tags that every swatch in the package
                // shares.
                var tag_list = cvm.Swatches.Select(x => x.Tags.ToArray()).ToArray();
                var pvm = SelectedPalette;
                var palette = pvm.Model;
                foreach (var swatch in cvm.Swatches)
                {
                    var ps = new PaletteSwatch
                    {
                        ColorA = swatch.SwatchThumbnailColors.ColorA.ToArgb().ToString("X8"),
                        ColorB = swatch.SwatchThumbnailColors.ColorB.ToArgb().ToString("X8"),
                        ColorC = swatch.SwatchThumbnailColors.ColorC.ToArgb().ToString("X8")
                    };
                    // The swatch starts with an empty tag list before the filtered tags are added.
                    ps.Tags.Clear();

                    // Keeps a tag only if its value name starts with a CategoryFilter prefix and
                    // at least one package swatch lacks that value. Example: with three swatches
                    // that all carry the same archetype tag and one that also carries a color tag,
                    // the shared archetype tag is dropped and the color tag is kept.
                    ps.Tags.AddRange(swatch.Tags
                                       .Where(x => CategoryFilter.Any(y => x.TagValue.ToString().StartsWith(y)) && !tag_list.All(y => y.Any(z => z.TagValue == x.TagValue)))
                                       .Select(x => new PaletteTag { Category = x.Category, Value = x.TagValue }));

                    palette.Swatches.Add(ps);

                    // A view model is added only when no swatch already shown in the palette has
                    // the same three colors.
                    if (!SelectedPalette.Swatches.Any(x => x.Model.ColorA == ps.ColorA && x.Model.ColorB == ps.ColorB && x.Model.ColorC == ps.ColorC))
                    {
                        pvm.Swatches.Add(new PaletteSwatchViewModel(pvm, ps));
                    }
                }
            });

            // The package is checked before the try block, so the finally block always has a
            // non-null package to end batch swatching on.
            ApplyPaletteToPackageCommand = new GenericUserCommand(RequirePalette, async () =>
            {
                var cvm = (AppModel.Instance.CurrentDocument?.StudioViewModel as CatalogSims4CustomContent);
                if (cvm == null || !cvm.SupportsSwatching)
                {
                    window.Alert(Resources.Strings.tools_color_palette_package_required);
                    return;
                }

                try
                {
                    IsBusy = true;
                    BusyText = Resources.Strings.generic_loading;

                    cvm.BeginBatchSwatching();

                    var applied_swatches = new List<Sims4SwatchContent>();

                    // Matching and updating run on a worker task, and the UI stays responsive
                    // while IsBusy shows the busy text.
                    await Task.Factory.StartNew(() => ApplyPaletteToSwatch(cvm, applied_swatches));

                    // Package swatches that no palette swatch matched or created.
                    var oddSwatches = cvm.Swatches.Where(x => !applied_swatches.Contains(x)).ToArray();

                    // Unmatched swatches are removed unless the user confirms keeping them.
                    // Confirming appends them after the applied swatches. The plural and singular
                    // prompts differ only in wording and in the count passed to the message.
                    var removeBalances = true;
                    if (oddSwatches.Length > 1)
                    {
                        if (window.Confirm(string.Format(Resources.Strings.tools_color_palette_oddballs_warning, oddSwatches.Length), Resources.Strings.tools_color_palette_oddbal_warning_title)) {
                            applied_swatches.AddRange(oddSwatches);
                            removeBalances = false;
                        }
                    }
                    else if (oddSwatches.Length == 1)
                    {
                        if (window.Confirm(Resources.Strings.tools_color_palette_oddball_warning, Resources.Strings.tools_color_palette_oddbal_warning_title)) {
                            applied_swatches.AddRange(oddSwatches);
                            removeBalances = false;
                        }
                    }

                    if (removeBalances)
                    {
                        cvm.RemoveSwatches(oddSwatches);
                    }

                    cvm.SetSwatches(applied_swatches);
                    // The selection is cleared if the package ends with no swatches, for example
                    // an empty palette with the leftover swatches removed.
                    cvm.SelectedSwatch = cvm.Swatches.FirstOrDefault();
                }
                finally
                {
                    // Runs even when applying throws, so the package always leaves batch mode and
                    // the busy indicator is cleared.
                    cvm.EndBatchSwatching();

                    BusyText = "";
                    IsBusy = false;
                }
            });

            // Clearing sets all four color components to zero, which gives a fully transparent
            // black.
            ClearColorA = new GenericUserCommand(RequireSwatch, () =>
            {
                SelectedPalette.SelectedSwatch.ColorA = Color.FromArgb(0, 0, 0, 0);
            });

            ClearColorB = new GenericUserCommand(RequireSwatch, () =>
            {
                SelectedPalette.SelectedSwatch.ColorB = Color.FromArgb(0, 0, 0, 0);
            });

            ClearColorC = new GenericUserCommand(RequireSwatch, () =>
            {
                SelectedPalette.SelectedSwatch.ColorC = Color.FromArgb(0, 0, 0, 0);
            });

            // A tag value already on the swatch is not added twice, so each value appears at most
            // once per swatch.
            AddTagCommand = new GenericUserCommand(RequireSwatch, () =>
            {
                var swatch = SelectedPalette.SelectedSwatch;
                if (!swatch.Tags.Any(x => x.Model.Value == SelectedTag.TagValue))
                {
                    var mdl = new PaletteTag { Category = SelectedTag.Category, Value = SelectedTag.TagValue };
                    swatch.Tags.Add(new PaletteTagViewModel(swatch, mdl));
                }
            });

            // Has no can-execute check. It takes the tag passed as the parameter, or else the
            // selected tag of the selected swatch, does nothing when neither exists, and removes
            // the tag from the swatch it belongs to.
            RemoveTagCommand = new GenericUserCommand(o =>
            {
                var item = o as PaletteTagViewModel ?? SelectedPalette?.SelectedSwatch?.SelectedTag;
                if (item != null)
                {
                    item.Swatch.Tags.Remove(item);
                }
            });

            TagList = new ObservableCollection<Tag>();
            // Categories are sorted longest name first, so when one category name is a prefix of
            // another, the longer name is matched first. A value that matches no category gets the
            // enum's default category.
            var catOrder = ((TagCategory[])Enum.GetValues(typeof(TagCategory))).OfType<TagCategory>().OrderByDescending(x => x.ToString().Length);
            foreach (var tv in ((TagValue[])Enum.GetValues(typeof(TagValue))).OfType<TagValue>().OrderBy(x => x.ToString()))
            {
                // Only values whose name, up to the first underscore, equals a CategoryFilter
                // entry are offered. The list is in alphabetical order of value name.
                if (CategoryFilter.Contains(tv.ToString().Split('_').First()))
                {
                    var cat = catOrder.FirstOrDefault(x => tv.ToString().StartsWith(x.ToString()));
                    TagList.Add(new Tag(cat, tv));
                }
            }
            SelectedTag = TagList.FirstOrDefault();

            // Acts on the palette passed as the parameter, or on the selected one. Saving is
            // refused when the name contains characters listed in
            // PaletteViewModel.InvalidFilenameCharacters.
            SavePaletteCommand = new GenericUserCommand(o => (o ?? SelectedPalette) != null, o =>
            {
                var pvm = o as PaletteViewModel ?? SelectedPalette;
                if (!pvm.NameIsValid)
                {
                    window.Alert(string.Format(Resources.Strings.tools_color_palette_invalid_filename, string.Join(" ", PaletteViewModel.InvalidFilenameCharacters)));
                    return;
                }

                // Another loaded palette already using the target file name must be replaced.
                // Declining the prompt cancels the save, and confirming removes the other palette
                // from the list before writing.
                var existing = Palettes.FirstOrDefault(x => x != pvm && x.CurrentFilename == pvm.Filename);
                if (existing != null) {
                    if (!window.Confirm(string.Format(Resources.Strings.tools_color_palette_overwrite_warning, pvm.Name), Resources.Strings.tools_color_palette))
                        return;

                    Palettes.Remove(existing);
                }

                pvm.Save();
            });

            // Must run after the commands and tag list are built, because it executes
            // AddPaletteCommand, which ensures at least one palette exists and is selected.
            if (!Palettes.Any())
            {
                AddPaletteCommand.Execute(null);
            }
        }

        /// <summary>
        /// Runs on the worker task. Each palette swatch goes to the first package swatch with
        /// identical thumbnail colors. If none matches, a swatch is added on the UI thread through
        /// window.Invoke and taken as the last swatch, which requires the add command to append to
        /// the end.
        /// </summary>
        private void ApplyPaletteToSwatch(CatalogSims4CustomContent cvm, List<Sims4SwatchContent> applied_swatches)
        {
            foreach (var ps in SelectedPalette.Swatches)
            {
                var sc = cvm.Swatches.FirstOrDefault(x => x.SwatchThumbnailColors.ColorA == ps.ColorA && x.SwatchThumbnailColors.ColorB == ps.ColorB && x.SwatchThumbnailColors.ColorC == ps.ColorC);
                if (sc == null)
                {
                    window.Invoke(() => cvm.AddSwatchCommand.Execute(null));
                    sc = cvm.Swatches.Last();
                }

                // Assigning the colors changes nothing for a matched swatch, but gives a newly
                // added swatch the palette's colors.
                sc.SwatchThumbnailColors.ColorA = ps.ColorA;
                sc.SwatchThumbnailColors.ColorB = ps.ColorB;
                sc.SwatchThumbnailColors.ColorC = ps.ColorC;

                // Tags are changed only when the palette swatch has tags. For each category used,
                // existing package tags whose value name starts with that category plus an
                // underscore are removed, then the palette's tags are added. CAS parts and
                // buy/build resources keep their tags in separate lists.
                if (ps.Tags.Any())
                {
                    var cats = ps.Tags.Select(x => x.Category).Distinct().ToArray();

                    var sr = sc.SwatchResource;
                    if (sr is CASPartResource cas)
                    {
                        cas.Tags.RemoveAll(x => cats.Any(y => x.TagValue.ToString().StartsWith(y + "_")));
                        foreach (var tag in ps.Tags)
                            cas.Tags.Add(new Tag { Category = tag.Model.Category, TagValue = tag.Model.Value });
                    }
                    if (sr is IBuyBuildCatalogResource bb)
                    {
                        bb.Common.Tags.RemoveAll(x => cats.Any(y => x.Tag.ToString().StartsWith(y + "_")));
                        foreach (var tag in ps.Tags)
                            bb.Common.Tags.Add(new TagEntry { Tag = tag.Model.Value });
                    }
                }

                // The list is handed back to the command, which uses it to find the unmatched
                // swatches.
                applied_swatches.Add(sc);
            }
        }

        /// <summary>
        /// Reads the .s4spalette files directly in the palettes folder. Enumeration sits outside
        /// the per-file try block, so only read and parse failures are skipped.
        /// </summary>
        public Palette[] LoadPalettes()
        {
            var files = Directory.EnumerateFiles(AppGlobals.StudioPalettesPath, "*.s4spalette");
            var ps = new List<Palette>();

            foreach (var file in files)
            {
                try
                {
                    using (var sr = File.OpenText(file))
                    {
                        var p = BRADATOJson.DeserializeObject<Palette>(sr.ReadToEnd());
                        var n = Path.GetFileNameWithoutExtension(file);
                        // The file name wins over the stored name, so a palette always shows under
                        // the name of the file it came from.
                        if (p.Name != n)
                            p.Name = n;

                        ps.Add(p);
                    }
                }
                catch (Exception)
                {
                    // An unreadable palette file is skipped, so the other palettes still load.
                    continue;
                }
            }
            return ps.ToArray();
        }

        /// <summary>
        /// Can-execute checks: palette commands need a selected palette, and swatch commands also
        /// need a selected swatch.
        /// </summary>
        private bool RequirePalette() => SelectedPalette != null;
        private bool RequireMultipleSwatches() => RequireSwatch() && SelectedPalette.Swatches.Count > 1;
        private bool RequireSwatch() => RequirePalette() && SelectedPalette.SelectedSwatch != null;

        /// <summary>
        /// Shows the palette's model name in the prompt and returns the user's answer.
        /// </summary>
        private bool ConfirmDeletePalette()
        {
            return window.Confirm(string.Format(Resources.Strings.tools_color_palette_delete_warning, SelectedPalette.Model.Name), Resources.Strings.tools_color_palette_delete_palette_title);
        }

        /// <summary>
        /// Always returns true. A blank name falls back to the default. For a new palette, the
        /// first free name in the series default, default 1, default 2 is used. Example: with
        /// palettes named default and default 1, the loop tries default, then default 1, then
        /// settles on default 2.
        /// </summary>
        private bool ConfirmPaletteName(bool is_new = false)
        {
            if (string.IsNullOrWhiteSpace(PaletteName))
                PaletteName = kDefaultPaletteName;

            if (is_new)
            {
                int i = 1;
                var name = kDefaultPaletteName;
                while (Palettes.Any(x => x.Name == name))
                {
                    name = $"{kDefaultPaletteName} {i}";
                    i++;
                }
                PaletteName = name;
            }

            return true;
        }

        /// <summary>
        /// Supplies the alerts, confirmations, exception display and UI-thread Invoke used by the
        /// commands.
        /// </summary>
        private IWindow window;
        private string paletteName;
        private ObservableCollection<PaletteViewModel> palettes;
        private PaletteViewModel selectedPalette;
        private ICommand addPaletteCommand;
        private ICommand duplicatePaletteCommand;
        private ICommand removePaletteCommand;
        private ICommand addSwatchCommand;
        private ICommand removeSwatchCommand;
        private ICommand duplicateSwatchCommand;
        private ICommand applyPaletteToPackageCommand;
        private ICommand createPaletteFromPackageCommand;
        private ICommand clearColorA;
        private ICommand clearColorB;
        private ICommand clearColorC;
        private ICommand addTagCommand;
        private ICommand removeTagCommand;
        private ICommand savePaletteCommand;
        private ObservableCollection<Tag> tagList;
        private Tag selectedTag;

        /// <summary>
        /// Like every property below, the setter does nothing for an equal value, otherwise it
        /// stores the value, sets IsChanged and raises change notification. Names compare
        /// ordinally.
        /// </summary>
        public string PaletteName
        {
            get => paletteName;
            set
            {
                if (string.Equals(paletteName, value, StringComparison.Ordinal))
                    return;

                paletteName = value;
                IsChanged = true;
                OnPropertyChanged("PaletteName");
            }
        }

        public ObservableCollection<PaletteViewModel> Palettes
        {
            get => palettes;
            set
            {
                if (Equals(palettes, value))
                    return;

                palettes = value;
                IsChanged = true;
                OnPropertyChanged("Palettes");
            }
        }

        /// <summary>
        /// Changing the selection does not notify the commands directly. Their enabled state comes
        /// from the RequirePalette and RequireSwatch checks.
        /// </summary>
        public PaletteViewModel SelectedPalette
        {
            get => selectedPalette;
            set
            {
                if (Equals(selectedPalette, value))
                    return;

                selectedPalette = value;
                IsChanged = true;
                OnPropertyChanged("SelectedPalette");
            }
        }

        public ICommand AddPaletteCommand
        {
            get => addPaletteCommand;
            set
            {
                if (Equals(addPaletteCommand, value))
                    return;

                addPaletteCommand = value;
                IsChanged = true;
                OnPropertyChanged("AddPaletteCommand");
            }
        }

        public ICommand DuplicatePaletteCommand
        {
            get => duplicatePaletteCommand;
            set
            {
                if (Equals(duplicatePaletteCommand, value))
                    return;

                duplicatePaletteCommand = value;
                IsChanged = true;
                OnPropertyChanged("DuplicatePaletteCommand");
            }
        }

        public ICommand RemovePaletteCommand
        {
            get => removePaletteCommand;
            set
            {
                if (Equals(removePaletteCommand, value))
                    return;

                removePaletteCommand = value;
                IsChanged = true;
                OnPropertyChanged("RemovePaletteCommand");
            }
        }

        public ICommand AddSwatchCommand
        {
            get => addSwatchCommand;
            set
            {
                if (Equals(addSwatchCommand, value))
                    return;

                addSwatchCommand = value;
                IsChanged = true;
                OnPropertyChanged("AddSwatchCommand");
            }
        }

        public ICommand RemoveSwatchCommand
        {
            get => removeSwatchCommand;
            set
            {
                if (Equals(removeSwatchCommand, value))
                    return;

                removeSwatchCommand = value;
                IsChanged = true;
                OnPropertyChanged("RemoveSwatchCommand");
            }
        }

        public ICommand DuplicateSwatchCommand
        {
            get => duplicateSwatchCommand;
            set
            {
                if (Equals(duplicateSwatchCommand, value))
                    return;

                duplicateSwatchCommand = value;
                IsChanged = true;
                OnPropertyChanged("DuplicateSwatchCommand");
            }
        }

        public ICommand ApplyPaletteToPackageCommand
        {
            get => applyPaletteToPackageCommand;
            set
            {
                if (Equals(applyPaletteToPackageCommand, value))
                    return;

                applyPaletteToPackageCommand = value;
                IsChanged = true;
                OnPropertyChanged("ApplyPaletteToPackageCommand");
            }
        }

        public ICommand CreatePaletteFromPackageCommand
        {
            get => createPaletteFromPackageCommand;
            set
            {
                if (Equals(createPaletteFromPackageCommand, value))
                    return;

                createPaletteFromPackageCommand = value;
                IsChanged = true;
                OnPropertyChanged("CreatePaletteFromPackageCommand");
            }
        }

        public ICommand ClearColorA
        {
            get => clearColorA;
            set
            {
                if (Equals(clearColorA, value))
                    return;

                clearColorA = value;
                IsChanged = true;
                OnPropertyChanged("ClearColorA");
            }
        }

        public ICommand ClearColorB
        {
            get => clearColorB;
            set
            {
                if (Equals(clearColorB, value))
                    return;

                clearColorB = value;
                IsChanged = true;
                OnPropertyChanged("ClearColorB");
            }
        }

        public ICommand ClearColorC
        {
            get => clearColorC;
            set
            {
                if (Equals(clearColorC, value))
                    return;

                clearColorC = value;
                IsChanged = true;
                OnPropertyChanged("ClearColorC");
            }
        }

        public ICommand AddTagCommand
        {
            get => addTagCommand;
            set
            {
                if (Equals(addTagCommand, value))
                    return;

                addTagCommand = value;
                IsChanged = true;
                OnPropertyChanged("AddTagCommand");
            }
        }

        public ICommand RemoveTagCommand
        {
            get => removeTagCommand;
            set
            {
                if (Equals(removeTagCommand, value))
                    return;

                removeTagCommand = value;
                IsChanged = true;
                OnPropertyChanged("RemoveTagCommand");
            }
        }

        public ICommand SavePaletteCommand
        {
            get => savePaletteCommand;
            set
            {
                if (Equals(savePaletteCommand, value))
                    return;

                savePaletteCommand = value;
                IsChanged = true;
                OnPropertyChanged("SavePaletteCommand");
            }
        }

        /// <summary>
        /// Holds every tag value that passes the CategoryFilter check, built once in the
        /// constructor.
        /// </summary>
        public ObservableCollection<Tag> TagList
        {
            get => tagList;
            set
            {
                if (Equals(tagList, value))
                    return;

                tagList = value;
                IsChanged = true;
                OnPropertyChanged("TagList");
            }
        }

        /// <summary>
        /// Starts as the first entry of TagList. AddTagCommand copies its category and value into a
        /// new palette tag.
        /// </summary>
        public Tag SelectedTag
        {
            get => selectedTag;
            set
            {
                if (Equals(selectedTag, value))
                    return;

                selectedTag = value;
                IsChanged = true;
                OnPropertyChanged("SelectedTag");
            }
        }
    }
}
