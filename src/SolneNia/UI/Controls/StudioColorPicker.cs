/*
 * Color picker with an eyedropper. A right-click on the closed picker starts picking and swaps the
 * cursor for the eyedropper. While picking, every application-wide mouse move samples the desktop
 * pixel under the pointer into SelectedColor, and the next application-wide mouse down takes a
 * last sample and ends picking. The global handlers exist only while the control is loaded, and
 * unloading also ends any picking in progress.
 */
using System;
using System.Windows;
using System.Windows.Input;
using MahApps.Metro.Controls;
using SolneNia.Util;
using Color = System.Windows.Media.Color;

namespace SolneNia.UI.Controls {
    internal class StudioColorPicker : ColorPicker {
        private bool picking_color = false;
        public StudioColorPicker() : base() {
            MouseRightButtonUp += StudioColorPicker_MouseRightButtonUp;
            Loaded += (s, e) => {
                // Unsubscribing before subscribing keeps a repeated Loaded from attaching the
                // handlers twice.
                App.MouseDownGlobal -= MainWindowOnMouseDown;
                App.MouseMoveGlobal -= MainWindow_MouseMove;
                App.MouseDownGlobal += MainWindowOnMouseDown;
                App.MouseMoveGlobal += MainWindow_MouseMove;
            };
            Unloaded += (s, e) => {
                App.MouseDownGlobal -= MainWindowOnMouseDown;
                App.MouseMoveGlobal -= MainWindow_MouseMove;
                // No mouse down reaches an unloaded picker, so picking ends here.
                if (picking_color) {
                    picking_color = false;
                    Mouse.OverrideCursor = null;
                }
            };
        }
        private void MainWindow_MouseMove(object sender, MouseEventArgs e) {
            if (!picking_color) {
                return;
            }
            try {
                SelectColorUnderCursor();
            }
            catch (Exception ex) {
                picking_color = false;
                Mouse.OverrideCursor = null;
                App.BRADATO.Logger.Log(ex);
            }
        }
        /// <summary>
        /// Captures the whole desktop and selects the colour of the pixel under the cursor.
        /// </summary>
        private void SelectColorUnderCursor() {
            // The whole desktop is captured and disposed on each sample, and the pixel is read at
            // the pointer's screen coordinates.
            using (var bmp = ScreenshotUtil.GetDesktop()) {
                var pos = System.Windows.Forms.Control.MousePosition;
                var pixelAlt = bmp.GetPixel(pos.X, pos.Y);
                var pixel = System.Drawing.Color.FromArgb(pixelAlt.ToArgb());
                this.SelectedColor = Color.FromArgb(pixel.A, pixel.R, pixel.G, pixel.B);
            }
        }
        public System.Windows.Point GetMousePosition() {
            // WinForms reports the pointer in physical screen pixels, not WPF device-independent
            // units.
            var pos = System.Windows.Forms.Control.MousePosition;
            return new System.Windows.Point(pos.X, pos.Y);
        }
        private void MainWindowOnMouseDown(object sender, MouseButtonEventArgs mouseButtonEventArgs) {
            if (picking_color) {
                try {
                    SelectColorUnderCursor();
                }
                catch (Exception) {
                    throw;
                }
                finally {
                    mouseButtonEventArgs.Handled = true;
                    Mouse.OverrideCursor = null;
                    picking_color = false;
                }
            }
            else {
                picking_color = false;
            }
        }
        void StudioColorPicker_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            // Right-clicks are ignored while the dropdown is open, and a right-click during
            // picking changes nothing.
            if (IsDropDownOpen)
                return;
            if (picking_color == false) {
                picking_color = true;
                System.Windows.Input.Mouse.OverrideCursor = new System.Windows.Input.Cursor(System.Windows.Application.GetResourceStream(new Uri(@"/SolneNia;component/UI/Images/eyedropper.cur", UriKind.RelativeOrAbsolute)).Stream);
            }

        }
    }
}
