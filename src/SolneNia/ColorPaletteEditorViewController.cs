using System;
using System.Linq;
using AppKit;
using Foundation;
using BRADATO;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Tools.ColorPalette;

namespace SolneNia
{
    /// <summary>
    /// Color palette editor view controller.
    /// </summary>
    public partial class ColorPaletteEditorViewController : NSViewController
    {
        /// <summary>
        /// The selected color palette to edit.
        /// </summary>
        PaletteViewModel selectedPalette;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ColorPaletteEditorViewController"/> class.
        /// </summary>
        /// <param name="handle">A handle to interact with the object originating from the native world.</param>
        /// <inheritdoc cref="NSViewController(NativeHandle)" />
        public ColorPaletteEditorViewController(IntPtr handle) : base(handle)
        {
        }

        /// <summary>
        /// Gets or sets the selected color palette to edit.
        /// </summary>
        public PaletteViewModel SelectedPalette
        {
            get => selectedPalette;
            set
            {
                // Always unhooks the previous palette, even when the same one is assigned again,
                // so a repeated set re-subscribes once rather than twice.
                if (selectedPalette != null)
                {
                    selectedPalette.PropertyChanged -= SelectedPalette_PropertyChanged;
                }
                
                selectedPalette = value;
                
                // Setting null leaves the text fields and the swatch editor showing the previous
                // palette.
                if (selectedPalette != null)
                {
                    selectedPalette.PropertyChanged += SelectedPalette_PropertyChanged;

                    // Null name, description or creator is shown as an empty field, because the
                    // text controls reject null.
                    PaletteNameText.StringValue = selectedPalette.Name ?? string.Empty;
                    PaletteDescriptionText.Value = selectedPalette.Description ?? string.Empty;
                    PaletteCreatorText.StringValue = selectedPalette.Creator ?? string.Empty;
                    
                    // Set the view model for the swatch editor.
                    SwatchEditor.ViewModel = SelectedPalette;
                }
            }
        }

        /// <summary>
        /// Gets the swatch editor view controller.
        /// </summary>
        public SwatchEditorViewController SwatchEditor => this.EnumerateChildViewControllers().OfType<SwatchEditorViewController>().FirstOrDefault();

        /// <inheritdoc />
        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

            LocalizeText();
            // These subscriptions are paired one-for-one with the removals in ViewDidDisappear;
            // keep the two lists in step.
            Localization.LanguageChanged += Localization_LanguageChanged;
            ApplyPaletteButton.Activated += ApplyPaletteButton_Activated;
            ImportPaletteButton.Activated += ImportPaletteButton_Activated;
            // Name and creator are written back only when the field is activated (e.g. Return),
            // but the description is written on every keystroke.
            PaletteCreatorText.Activated += CreatorNameText_Activated;
            PaletteNameText.Activated += PaletteNameText_Activated;
            PaletteDescriptionText.TextDidChange += PaletteDescriptionText_TextDidChange;
        }

        /// <inheritdoc />
        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            Localization.LanguageChanged -= Localization_LanguageChanged;
            ApplyPaletteButton.Activated -= ApplyPaletteButton_Activated;
            ImportPaletteButton.Activated -= ImportPaletteButton_Activated;
            PaletteCreatorText.Activated -= CreatorNameText_Activated;
            PaletteNameText.Activated -= PaletteNameText_Activated;
            PaletteDescriptionText.TextDidChange -= PaletteDescriptionText_TextDidChange;
        }

        /// <summary>
        /// Called when the palette description was changed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void PaletteDescriptionText_TextDidChange(object sender, EventArgs e)
        {
            // Each keystroke updates the palette, which raises PropertyChanged and causes the list
            // row and unsaved marker to refresh.
            if (SelectedPalette != null)
            {
                SelectedPalette.Description = PaletteDescriptionText.Value;
            }
        }

        /// <summary>
        /// Called when the palette name was changed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void PaletteNameText_Activated(object sender, EventArgs e)
        {
            if (SelectedPalette != null)
            {
                SelectedPalette.Name = PaletteNameText.StringValue;
            }
        }

        /// <summary>
        /// Called when the creator name was changed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void CreatorNameText_Activated(object sender, EventArgs e)
        {
            if (SelectedPalette != null)
            {
                SelectedPalette.Creator = PaletteCreatorText.StringValue;
            }
        }

        void Localization_LanguageChanged(object sender, EventArgs e)
        {
            LocalizeText();
        }

        void LocalizeText()
        {
            LabelPaletteName.StringValue = Strings.editor_catalog_name;
            LabelPaletteDescription.StringValue = Strings.editor_catalog_desc;
            LabelCreatorName.StringValue = Strings.main_creator_name;
        }

        /// <summary>
        /// Called when the import palette button is activated.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void ImportPaletteButton_Activated(object sender, EventArgs e)
        {
            // Import and apply go through the palette's Manager, so they act on the manager's own
            // state rather than on this controller.
            SelectedPalette.Manager.CreatePaletteFromPackageCommand.Execute(null);
        }

        /// <summary>
        /// Called when the apply palette button is activated.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void ApplyPaletteButton_Activated(object sender, EventArgs e)
        {
            SelectedPalette.Manager.ApplyPaletteToPackageCommand.Execute(null);
        }

        /// <summary>
        /// Called when the remove swatch button is activated.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void RemoveSwatchButton_Activated(object sender, EventArgs e)
        {
            // This handler and the add-swatch handler below are not subscribed anywhere in this
            // controller.
            SelectedPalette.Manager.RemoveSwatchCommand.Execute(null);
        }

        /// <summary>
        /// Called when the add swatch button is activated.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Event data.</param>
        void AddSwatchButton_Activated(object sender, EventArgs e)
        {
            SelectedPalette.Manager.AddSwatchCommand.Execute(null);
        }

        /// <summary>
        /// Called when a property changed on the selected palette.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Property changed information.</param>
        void SelectedPalette_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectedPalette.SelectedSwatch))
            {
                SelectedPalette.SelectedSwatch = SelectedPalette.SelectedSwatch;
            }
        }
    }
}
