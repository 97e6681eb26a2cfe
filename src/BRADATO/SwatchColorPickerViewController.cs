/*
 * Edits up to three swatch colors with three color wells and three clear buttons. SwatchColors
 * binds an editor and listens to its ChangeSource, so color changes made elsewhere update the
 * wells and HasColor changes update which clear buttons show. Activating a well writes its color
 * back to the editor. updating_colors is set during that write so the change notification does not
 * reset the wells mid-write. Control handlers are attached in ViewWillAppear and detached in
 * ViewDidDisappear.
 */
using System;
using AppKit;
using Foundation;
using SolneNia;
using SolneNia.ViewModels.Generic;
using System.ComponentModel;

namespace BRADATO
{
    [Register("SwatchColorPickerViewController")]
    public class SwatchColorPickerViewController : NSViewController, ISwatchViewController
    {
        private ISwatchEditor swatchColors;
        private Sims4SwatchContent swatch;
        /// <summary>
        /// True only while Color_Picker_Activated writes a color to the editor; UpdateColors does
        /// nothing while it is set.
        /// </summary>
        private bool updating_colors;

        public SwatchColorPickerViewController (IntPtr handle) : base (handle)
        {
        }
        
        public ISwatchEditor SwatchColors
        {
            get => swatchColors;
            set
            {
                // The handler moves from the old editor's ChangeSource to the new one. The wells
                // and buttons are refreshed before the new subscription, and a null editor hides
                // every clear button and leaves the wells unchanged.
                if (swatchColors != null)
                {
                    swatchColors.ChangeSource.PropertyChanged -= Swatch_PropertyChanged;
                }
                swatchColors = value;
                UpdateColors();
                UpdateButtons();
                if (swatchColors != null)
                {
                    swatchColors.ChangeSource.PropertyChanged += Swatch_PropertyChanged;
                }
            }
        }

        public Sims4SwatchContent Swatch 
        {
            get => swatch;
            set
            {
                swatch = value;
                // A non-null swatch binds its thumbnail colors as the edited set; assigning null
                // stores null here but leaves the editor bound earlier in SwatchColors.
                if (value != null)
                {
                    SwatchColors = value.SwatchThumbnailColors;
                }
            }
        }

        private void Swatch_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Color changes redraw all three wells, HasColor changes refresh only button
            // visibility, and other properties are ignored.
            switch (e.PropertyName)
            {
                case nameof(ISwatchEditor.ColorA):
                case nameof(ISwatchEditor.ColorB):
                case nameof(ISwatchEditor.ColorC):
                    UpdateColors();
                    break;
                case nameof(ISwatchEditor.HasColorA):
                case nameof(ISwatchEditor.HasColorB):
                case nameof(ISwatchEditor.HasColorC):
                    UpdateButtons();
                    break;
            }
            
        }

        private void UpdateColors()
        {
            if (swatchColors != null && !updating_colors)
            {
                // Each editor color is converted through SolneNia.Color to an NSColor for its
                // well.
                color_picker_a.SetColor((NSColor)(SolneNia.Color)swatchColors.ColorA);
                color_picker_b.SetColor((NSColor)(SolneNia.Color)swatchColors.ColorB);
                color_picker_c.SetColor((NSColor)(SolneNia.Color)swatchColors.ColorC);
            }
        }

        private void Color_Picker_Activated(object sender, EventArgs e)
        {
            var control = (NSColorWell)sender;
            try
            {
                updating_colors = true;
                var color = (SolneNia.Color)control.Color;
                // Alpha is forced to 1, so any transparency picked in the well is dropped before
                // the color is stored.
                color.ScA = 1;
                // The well's Tag selects the slot: 0 is A, 1 is B, 2 is C; any other tag writes
                // nothing.
                switch ((long)control.Tag)
                {
                    case 0:
                        SwatchColors.ColorA = color;
                        break;
                    case 1:
                        SwatchColors.ColorB = color;
                        break;
                    case 2:
                        SwatchColors.ColorC = color;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The flag is reset even if the editor throws; otherwise every later UpdateColors
                // call would be skipped.
                updating_colors = false;
            }
            // Buttons are refreshed here directly as well as through the HasColor notifications.
            UpdateButtons();
        }

        private void Localization_LanguageChanged(object sender, EventArgs e)
        {
            // Label updates are queued with BeginInvokeOnMainThread rather than run inside the
            // event handler.
            BeginInvokeOnMainThread(UpdateLabels);
        }

        private void UpdateLabels()
        {
           
        }

        private void OnClearButtonAClicked(object s, EventArgs e)
        {
            // Clearing passes this controller as the command parameter, then rereads button
            // visibility from the editor.
            SwatchColors.ClearColorA.Execute(this);
            UpdateButtons();
        }

        private void OnClearButtonBClicked(object s, EventArgs e)
        {
            SwatchColors.ClearColorB.Execute(this);
            UpdateButtons();
        }

        private void OnClearButtonCClicked(object s, EventArgs e)
        {
            SwatchColors.ClearColorC.Execute(this);
            UpdateButtons();
        }

        public override void ViewDidLoad()
        {
            base.ViewDidLoad();
        }

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();
            // Handlers are added on each appearance and removed in ViewDidDisappear. Without that
            // pairing, showing the view twice would run each handler twice per click.
            color_picker_a.Activated += Color_Picker_Activated;
            color_picker_b.Activated += Color_Picker_Activated;
            color_picker_c.Activated += Color_Picker_Activated;
            clear_button_a.Activated += OnClearButtonAClicked;
            clear_button_b.Activated += OnClearButtonBClicked;
            clear_button_c.Activated += OnClearButtonCClicked;
            Localization.LanguageChanged += Localization_LanguageChanged;
            UpdateLabels();
        }

        public override void ViewDidDisappear()
        {
            base.ViewDidDisappear();
            color_picker_a.Activated -= Color_Picker_Activated;
            color_picker_b.Activated -= Color_Picker_Activated;
            color_picker_c.Activated -= Color_Picker_Activated;
            clear_button_a.Activated -= OnClearButtonAClicked;
            clear_button_b.Activated -= OnClearButtonBClicked;
            clear_button_c.Activated -= OnClearButtonCClicked;
            Localization.LanguageChanged -= Localization_LanguageChanged;
        }

        public void UpdateButtons()
        {
            if (swatchColors == null)
            {
                clear_button_a.Hidden = true;
                clear_button_b.Hidden = true;
                clear_button_c.Hidden = true;
                return;
            }
            // Button A shows whenever an editor is bound, and B and C show only when the editor
            // reports that color as present, so HasColorA does not affect visibility.
            clear_button_a.Hidden = false;
            clear_button_b.Hidden = !swatchColors.HasColorB;
            clear_button_c.Hidden = !swatchColors.HasColorC;
        }

        [Outlet]
        NSButton clear_button_a { get; set; }

        [Outlet]
        NSButton clear_button_b { get; set; }

        [Outlet]
        NSButton clear_button_c { get; set; }

        [Outlet]
        NSColorWell color_picker_a { get; set; }

        [Outlet]
        NSColorWell color_picker_b { get; set; }

        [Outlet]
        NSColorWell color_picker_c { get; set; }

        void ReleaseDesignerOutlets()
        {
            if (clear_button_a != null)
            {
                clear_button_a.Dispose();
                clear_button_a = null;
            }

            if (clear_button_b != null)
            {
                clear_button_b.Dispose();
                clear_button_b = null;
            }

            if (clear_button_c != null)
            {
                clear_button_c.Dispose();
                clear_button_c = null;
            }

            if (color_picker_a != null)
            {
                color_picker_a.Dispose();
                color_picker_a = null;
            }

            if (color_picker_b != null)
            {
                color_picker_b.Dispose();
                color_picker_b = null;
            }

            if (color_picker_c != null)
            {
                color_picker_c.Dispose();
                color_picker_c = null;
            }
        }
    }
}
