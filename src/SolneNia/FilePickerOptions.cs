/*
 * Builds preset option sets for open and save file dialogs, each a list of extension filters plus
 * an optional settings group name. Instances come only from the static factory methods. Each
 * factory starts from an empty Extensions list and appends the shared Ext presets in order.
 * Ext.ToWindowsFilter turns one entry into the text of a dialog filter.
 */
using System.Collections.Generic;
using System.Linq;

namespace SolneNia
{
    public class FilePickerOptions
    {
        /// <summary>
        /// One dialog filter entry: Extension holds one or more extensions without dots, separated
        /// by ';', and Name is the label shown before them.
        /// </summary>
        public class Ext
        {
            /// <summary>
            /// These presets are plain static fields, and the factories add these same instances
            /// rather than copies, so changing one changes it in every picker that lists it.
            /// </summary>
            public static Ext All = new Ext("*", "All Filetypes");
            public static Ext Package = new Ext("package", "Sims 4 Package");
            public static Ext World = new Ext("world", "Sims 4 World");
            public static Ext Save = new Ext("save", "Sims 4 Save");
            public static Ext DDS = new Ext("dds", "DDS Image");
            public static Ext PNG = new Ext("png", "PNG Image");
            public static Ext JPG = new Ext("jpg", "JPG Image");
            public static Ext XML = new Ext("xml", "XML");
            public static Ext Blender = new Ext("blend", "Blender");
            public static Ext Binary = new Ext("binary", "Binary");
            /// <summary>
            /// Shares the "binary" extension with Binary and differs only in its label.
            /// </summary>
            public static Ext BatchExport = new Ext("binary", "Batch Export");
            public static Ext Text = new Ext("txt", "Text");
            public static Ext Html = new Ext("html", "HTML Page");
            public static Ext Csv = new Ext("csv", "CSV");
            public Ext(string extension = null, string name = null)
            {
                Extension = extension;
                Name = name;
            }
            /// <summary>
            /// Example: Extension "png;dds" with Name "Texture" gives "Texture (*.png,
            /// *.dds)|*.png;*.dds", and with no Name only "*.png;*.dds". All gives "All Filetypes
            /// (*.*)|*.*". Extension must be set, since it is split whether or not Name is present.
            /// </summary>
            public string ToWindowsFilter() {
                string filter = "";
                if (!string.IsNullOrEmpty(Name))
                {
                    filter += Name + " (" + string.Join(", ", Extension.Split(';').Select(x => $"*.{x}")) + ")|";
                }
                filter += string.Join(";", Extension.Split(';').Select(x => $"*.{x}"));
                return filter;
            }
            public string Extension { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Private so that callers go through the factories; the list starts empty and each factory
        /// appends to it.
        /// </summary>
        private FilePickerOptions() {
            Extensions = new List<Ext>();
        }
        /// <summary>
        /// Caption and button text.
        /// </summary>
        public string Caption { get; set; }
        /// <summary>
        /// Extensions that can be matched.
        /// </summary>
        public List<Ext> Extensions { get; set; }
        /// <summary>
        /// Default file path.
        /// </summary>
        public string DefaultFilepath { get; set; }
        /// <summary>
        /// Initial directory.
        /// </summary>
        public string InitialDirectory { get; set; }
        /// <summary>
        /// Exact file name.
        /// </summary>
        public string ExactFileName { get; set; }
        public bool AddExtension { get; set; }
        public int FilterIndex { get; set; }
        public string Filter { get; set; }
        /// <summary>
        /// Allows multiselect
        /// </summary>
        public bool Multiselect { get; set; }
        /// <summary>
        /// Remember last folder in a group
        /// </summary>
        public string SettingsGroup { get; set; }

        /// <summary>
        /// No extensions and no settings group, just a fresh empty instance.
        /// </summary>
        public static FilePickerOptions Folder() {
            return new FilePickerOptions();
        }
        public static FilePickerOptions BatchExport() {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.Binary);
            picker.Extensions.Add(Ext.Package);
            picker.SettingsGroup = "BatchExport";
            return picker;
        }
        public static FilePickerOptions Batch() {
            // Only Batch turns on Multiselect, and it pairs this with the All filter.
            var picker = new FilePickerOptions { Multiselect = true };
            picker.Extensions.Add(Ext.All);
            return picker;
        }
        public static FilePickerOptions Package() {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.Package);
            picker.Extensions.Add(Ext.World);
            picker.Extensions.Add(Ext.Save);
            picker.SettingsGroup = "PackageOpen";
            return picker;
        }
        /// <summary>
        /// Same extension as ThumbnailFilePicker but with no settings group, so SettingsGroup stays
        /// null.
        /// </summary>
        public static FilePickerOptions PngFilePicker() {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.PNG);
            return picker;
        }
        public static FilePickerOptions ThumbnailFilePicker() {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.PNG);
            picker.SettingsGroup = "Thumbnail";
            return picker;
        }
        /// <summary>
        /// Extensions are added in the order PNG, DDS, JPG.
        /// </summary>
        public static FilePickerOptions TextureFilePicker()
        {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.PNG);
            picker.Extensions.Add(Ext.DDS);
            picker.Extensions.Add(Ext.JPG);
            picker.SettingsGroup = "Texture";
            return picker;
        }
        public static FilePickerOptions Xml() {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.XML);
            return picker;
        }

        public static FilePickerOptions Text() {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.Text);
            // Text, Binary, Html and CSV add the All filter after their own type, so it comes
            // second in the list.
            picker.Extensions.Add(Ext.All);
            return picker;
        }
        public static FilePickerOptions Binary() {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.Binary);
            picker.Extensions.Add(Ext.All);
            picker.SettingsGroup = "Binary";
            return picker;
        }
        public static FilePickerOptions Html() {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.Html);
            picker.Extensions.Add(Ext.All);
            picker.SettingsGroup = "Html";
            return picker;
        }
        public static FilePickerOptions CSV()
        {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.Csv);
            picker.Extensions.Add(Ext.All);
            picker.SettingsGroup = "Spreadsheet";
            return picker;
        }
        public static FilePickerOptions Blender() {
            var picker = new FilePickerOptions();
            picker.Extensions.Add(Ext.Blender);
            return picker;
        }

        /// <summary>
        /// Sets only the exact file name; the extension list stays empty.
        /// </summary>
        public static FilePickerOptions FindFile(string file) {
            return new FilePickerOptions { ExactFileName = file };
        }
        /// <summary>
        /// ext may hold several extensions separated by ';', because ToWindowsFilter splits it; the
        /// new Ext is not one of the shared presets.
        /// </summary>
        public static FilePickerOptions Custom(string ext, string name, string settings_group) {
            var picker = new FilePickerOptions { SettingsGroup = settings_group };
            picker.Extensions.Add(new Ext(ext, name));
            return picker;
        }

    }
}
