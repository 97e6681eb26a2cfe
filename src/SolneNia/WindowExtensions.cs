/*
 * Adds dialog-driven helpers to IWindow. They report texture import errors, load an image file as
 * DDS bytes, save DDS bytes in the format of a chosen file name, and find a usable Blender
 * install. Image work goes through FilePickerOptions presets and TC.ConvertData. The Blender
 * lookup reads Settings.Default.BlenderPath and falls back to BlenderUtilities.LocateBlenderPath.
 */
using Gibbed.Draneto.TextureCompress;
using SolneNia.Blender;
using SolneNia.Resources;
using SolneNia.Util;
using System;
using System.IO;
using System.Threading.Tasks;

namespace SolneNia
{
    public static class WindowExtensions
    {
        /// <summary>
        /// The expected size shown in the wrong-size message, next to the header's actual width and
        /// height.
        /// </summary>
        private const int kCASTextureWidth = 1024;
        private const int kCASTextureHeight = 2048;
        public static void HandleRLEImageException(this IWindow window, RLEImageException rex)
        {
            string error = "";

            // An error code with no case leaves the message empty, and the alert is still shown.
            switch (rex.ErrorCode)
            {
                case RLEErrorCode.InvalidSize:
                    error = string.Format(Strings.editor_import_texture_wrong_size, rex.Header.Width, rex.Header.Height, kCASTextureWidth, kCASTextureHeight);
                    break;
                case RLEErrorCode.NoMipMaps:
                    error = Strings.editor_import_no_mipmaps;
                    break;
                case RLEErrorCode.NotDDS:
                    error = Strings.editor_import_texture_not_dds;
                    break;
                case RLEErrorCode.NotDXT5:
                    error = Strings.editor_import_texture_not_dxt5;
                    break;
                case RLEErrorCode.BadPixelFormat:
                    error = Strings.editor_import_texture_wrong_pixel_format;
                    break;
                case RLEErrorCode.RequiresUncompressed:
                    error = Strings.editor_import_texture_not_uncompressed;
                    break;
            }
            window.Alert(error, "");
        }
        public static async Task<byte[]> GetDDS(this IWindow window, bool require_alpha = false) {
            // With require_alpha the picker offers PNG, DDS and JPG; otherwise it offers only PNG.
            var ofd = window.GetOpenFilepath(require_alpha ? FilePickerOptions.TextureFilePicker() : FilePickerOptions.ThumbnailFilePicker());
            if (ofd.Result) {
                byte[] d = null;
                // Conversion runs inside the loading call. The result is null when the picker is
                // cancelled or the chosen file is empty.
                await window.BeginLoading(Strings.generic_loading, () => {
                    d = TC.ConvertData(ofd.FileName, "dds", require_alpha);
                });
                return d;
            }
            return null;
        }
        public static void PutDDS(this IWindow window, byte[] data) {
            var ofd = window.GetSaveFilepath(FilePickerOptions.TextureFilePicker());

            if (!ofd.Result) {
                return;
            }
            var filename = ofd.FileName;
            // The extension keeps its dot, which ConvertData strips; saving as .dds writes the
            // bytes unchanged.
            var ext = Path.GetExtension(filename);
            using (var file = File.Create(filename)) {
                var d = TC.ConvertData("dds", ext, data, false);
                file.Write(d, 0, d.Length);
            }

            UserFileUtil.ShowFile(ofd.FileName);
        }
        public static async Task<BlenderUtilities> EnsureBlender(this IWindow window) {

            string path = Settings.Default.BlenderPath;

            // The saved setting is used only when it names an existing file or folder.
            if (!File.Exists(path) && !Directory.Exists(path)) {
                path = BlenderUtilities.LocateBlenderPath();
            }

            BlenderUtilities blender = new BlenderUtilities(path);

            string err = "";
            BlenderInstallStatus status = blender.CheckBlenderInstall();
            if (status == BlenderInstallStatus.Installed) {
                return blender;
            }
            // NotDefined and WrongVersion show the same message, and any other non-installed
            // status shows an empty one.
            if (status == BlenderInstallStatus.NotDefined) {
                err = Strings.blender_error_not_configured;
            }
            else if (status == BlenderInstallStatus.WrongVersion) {
                err = Strings.blender_error_not_configured;
            }

            // On confirm, the saved path is cleared and the settings are shown, then the method
            // calls itself. It repeats until Blender is installed or the user declines.
            if (window.Confirm(err, Strings.blender_blender)) {
                Settings.Default.BlenderPath = null;
                await window.ShowSettings();
                return await window.EnsureBlender();
            }

            return null;
        }

        /// <summary>
        /// Checks the saved Blender setup without waiting on the settings window; result tells
        /// whether it can be used, and the user is told when it cannot.
        /// </summary>
        public static BlenderUtilities EnsureBlender(this IWindow window, out bool result) {
            string path = Settings.Default.BlenderPath;
            if (!File.Exists(path) && !Directory.Exists(path)) {
                path = BlenderUtilities.LocateBlenderPath();
            }
            BlenderUtilities blender = new BlenderUtilities(path);
            result = blender.CheckBlenderInstall() == BlenderInstallStatus.Installed;
            if (!result) {
                window.Alert(Strings.blender_error_not_configured, Strings.blender_blender);
            }
            // Returns the object even when result is false, unlike the async overload, which
            // returns null in that case.
            return blender;
        }
    }
}
