/*
 * Describes wall heights and the wall material entries of a wall swatch. WallHeightSize.Lookup
 * gives each supported height an actual texture size and a stored size, and
 * WallEntry.LocalizedWallHeights maps the same heights to localization keys. WallEntry wraps one
 * material entry and loads its MaterialDefinition on demand from the swatch's global source. It
 * raises LocalizedName changes when the height changes or the language switches, and it finds its
 * textures by filtering the swatch's WallTexture list. Dispose must run to unhook the static
 * language event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public struct WallHeightSize
    {
        public int ActualWidth { get; set; }
        public int ActualHeight { get; set; }
        public int StoredWidth { get; set; }
        public int StoredHeight { get; set; }
        /// <summary>
        /// Width is 256 for every height, and the actual height exceeds the stored height: 768
        /// versus 512 for height 3, 1024 versus 512 for height 4, and 1280 versus 1024 for height
        /// 5.
        /// </summary>
        public static Dictionary<int, WallHeightSize> Lookup = new Dictionary<int, WallHeightSize>()
        {
            {
                3, new WallHeightSize()
                {
                    ActualWidth = 256,
                    ActualHeight = 512 + 256,
                    StoredWidth = 256,
                    StoredHeight = 512,
                }
            },
            {
                4, new WallHeightSize()
                {
                    ActualWidth = 256,
                    ActualHeight = 512 + (2 * 256),
                    StoredWidth = 256,
                    StoredHeight = 512,
                }
            },
            {
                5, new WallHeightSize()
                {
                    ActualWidth = 256,
                    ActualHeight = 1024 + 256,
                    StoredWidth = 256,
                    StoredHeight = 1024,
                }
            },
        };
    }

    public class WallEntry : Sims4CustomContent
    {
        public WallSwatchContent Swatch => Parent as WallSwatchContent;
        private WallResource.WallMaterialEntry model;
        public static Dictionary<int, string> LocalizedWallHeights = new Dictionary<int, string>()
        {
            {3, "editor_wall_short"},
            {4, "editor_wall_medium"},
            {5, "editor_wall_tall"},
        };
        private MaterialDefinition material_definition;

        public MaterialDefinition MaterialDefinition
        {
            get
            {
                // The result is cached only when it is found; a missing key leaves the field null,
                // so each later read searches again.
                if (material_definition == null)
                {
                    material_definition = Swatch.GlobalSource.Find(model.Material.Key)?.Data<MaterialDefinition>();
                }

                return material_definition;
            }
        }

        public WallEntry(WallSwatchContent swatch, WallResource.WallMaterialEntry model) : base(swatch)
        {
            this.model = model;
            // The handler is on a static event, so this entry stays reachable until Dispose
            // removes it.
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

        private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
        {
            OnPropertyChanged(nameof(LocalizedName));
        }

        public byte Height
        {
            get => model.WallHeight;
            set
            {
                // Returning early on an equal value avoids marking the item changed when nothing
                // differs. A new height also renames the entry, which is why LocalizedName is
                // raised.
                if (Height == value)
                    return;
                model.WallHeight = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LocalizedName));
                OnPropertyChanged(nameof(Height));
            }
        }

        public string LocalizedName
        {
            get
            {
                // A height outside the map is shown as the raw number, for example 6 displays as
                // "6".
                if (!LocalizedWallHeights.ContainsKey(Height))
                    return Height.ToString();
                return Localization.Get(LocalizedWallHeights[Height]);
            }
        }

        /// <summary>
        /// Evaluated again on each enumeration, and it compares each texture's WallEntry to this
        /// entry by reference.
        /// </summary>
        public IEnumerable<WallTexture> Textures =>
            Swatch.Textures.OfType<WallTexture>().Where(x => x.WallEntry == this);

        public override string ToString()
        {
            return LocalizedName;
        }

        public override void Dispose()
        {
            base.Dispose();
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;
        }
    }
}
