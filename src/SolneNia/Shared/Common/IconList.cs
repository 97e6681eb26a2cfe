/*
 * Writes an HTML page showing the icons held by IconCache, each with its pack, name and texture
 * details, to a file the user picks. Run asks for the path, then on the loading task fills the
 * icon cache and calls BuildIconHtml. Init must come before GetIcons, which reads the cache it
 * fills. BuildIconHtml makes one CSS class per PackID that carries that pack's icon as an embedded
 * PNG. It then looks up each icon name in the game files as a DST image and emits one card per
 * image it finds that is at most 128 pixels wide.
 */
using Gibbed.Draneto.TextureFormats.DDS;
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode(
    command: "list.icons",
        Flags = CheatCodeFlags.List,
        Description = "Generates a list of icons found in the tuning files.",
        MenuDeprecatedMessage = new[] { "menu_tools_generate_list", "menu_tools_generate_list_icons" }
    )]
    public class IconList : StudioPackageCommand
    {
        override public void Run(StudioDocumentModel d, params string[] args)
        {
            var location = AppModel.Instance.HomeWindow.GetSaveFilepath(FilePickerOptions.Html());
            // A cancelled picker returns before the loading task and cache setup start.
            if (!location.Result)
                return;
            AppModel.Instance.HomeWindow.BeginLoading(Strings.generic_loading, () =>
            {
                // Init fills the cache that GetIcons reads in BuildIconHtml, so the two calls must
                // stay in this order.
                IconCache.Instance.Init();
                BuildIconHtml(location);
            });
        }

        private static void BuildIconHtml(IFilePickerResult location)
        {
            var icons = IconCache.Instance.GetIcons();
            // File.Create replaces any existing file at that path. Disposing the writer at the end
            // of the block flushes the finished page.
            using (var sw = new StreamWriter(File.Create(location.FileName)))
            {
                sw.WriteLine("<!doctype html>");
                // Produces one CSS rule per PackID member, named after the member. For example,
                // BaseGame gives a .BaseGame rule whose background-image is that pack's icon as a
                // base64 PNG. The cards reuse the member name as a class, so the pack icon shows
                // as a background.
                var pack_classes = string.Join(Environment.NewLine,
                            Enum.GetValues(typeof(PackID))
                                .OfType<PackID>()
                                .Select(pid => new { pid, packIcon = Convert.ToBase64String(PackIconCache.GetIcon((int)pid).SaveBytes()) })
                                .Select(a => new
                                {
                                    a,
                                    css = $"\n                                .{a.pid} {{ \n                                    background-image: url('data:image/png;base64,{a.packIcon}'); \n                                }}"
                                }).Select(a => a.css)
                        );

                // The whole page is built as one XElement tree and written as its string form
                // after the doctype line. Icons are sorted by name, and each name is hashed with
                // FNV.Hash64 and looked up as a DSTImageResource. Names with no match are dropped
                // before any decoding. Images are decoded and their headers read before the width
                // filter, which keeps only bitmaps at most 128 pixels wide.
                sw.WriteLine(
                    new XElement(XName.Get("html"),
                        new XElement(XName.Get("head"),
                            new XElement(XName.Get("title"), "Icons"),
                            new XElement(XName.Get("style"),
                                new XAttribute("type", "text/css"),
                                "img { max-width:80px; max-height:80px;}",
                                ".icon-name{\n                                    display: grid;\n                                    height:32px;\n                                    grid-template-columns: 32px auto;\n                                    gap: 1em;\n                                    vertical-align:middle;\n                                }",
                                ".icon-name div{\n                                    margin:auto;\n                                }",
                                ".pack-icon{\n                                    width:32px;\n                                    height:32px;\n                                }",
                                ".icon-item{\n                                    width: 400px\n                                }",
                                ".container {display: flex; flex-wrap: wrap; gap:1em; justify-content: center}",
                                pack_classes
                            )
                        ),
                        new XElement(XName.Get("body"),
                            new XAttribute(XName.Get("background"), "#dddddd"),
                            new XElement(XName.Get("div"),
                                new XAttribute("class", "container"),
                                icons.OrderBy(x => x.name)
                                .Select(a => new { a, img = AppModel.Instance.GameFiles.Find(DSTImageResource.Type, FNV.Hash64(a.name)) }).Where(a => a.img != null)
                                .Select(a => new { a, dst = a.img.Data<DSTImageResource>() })
                                .Select(a => new { a, hdr = a.dst.GetHeader() })
                                .Select(a => new { a, mip = a.hdr.MipMapCount > 1 ? $"MipMaps:{a.hdr.MipMapCount}" : "No Mips" })
                                .Select(a => new { a, cmp = a.a.hdr.PixelFormat.FourCC == 0 ? "Uncompressed" : System.Text.Encoding.ASCII.GetString(BitConverter.GetBytes(a.a.hdr.PixelFormat.FourCC)) })
                                .Where(a => a.a.a.a.dst.Bitmap.Width <= 128).Select(a =>
                                {
                                    // Each Select wraps the previous anonymous object as a, so
                                    // from here a.a holds mip, a.a.a holds hdr, a.a.a.a holds dst
                                    // and a.a.a.a.a.a is the original icon entry. The last line
                                    // reads like "DXT5 (MipMaps:9) 64x64". The FourCC bytes are
                                    // read as ASCII, zero becomes "Uncompressed", and one mip
                                    // level or fewer gives "No Mips".
                                    return new XElement(XName.Get("div"),
                                        new XAttribute("class", "icon-item"),
                                        new XElement(XName.Get("img"), new XAttribute(XName.Get("src"), "data:image/png;base64," + Convert.ToBase64String(a.a.a.a.dst.Bitmap.SaveBytes()))),
                                        new XElement(XName.Get("div"),
                                            new XAttribute("class", "icon-name"),

                                            new XElement(XName.Get("div"),
                                                new XAttribute("class", $"pack-icon {(PackID)a.a.a.a.a.a.packid}"),
                                                new XAttribute("title", Localization.Get($"PackID_{(PackID)a.a.a.a.a.a.packid}")),
                                                " "
                                            ),
                                            new XElement(XName.Get("span"), new XText(a.a.a.a.a.a.name))
                                        ),
                                        new XElement(XName.Get("div"), a.a.a.a.a.a.element_name ?? string.Empty),
                                        new XElement(XName.Get("div"), a.a.a.a.a.a.value),
                                        new XElement(XName.Get("div"), $"{a.cmp} ({a.a.mip}) {a.a.a.hdr.Width}x{a.a.a.hdr.Height}")
                                    );
                                })
                            )
                        )
                    )
                );
            }

        }

    }
}
