/*
 * Drives the animation project feature: the user picks one of three AnimationProjectOption modes,
 * and a package is filled to match. SelectedOption and three radio-style booleans all read and
 * write one field. BuildItemList feeds the picker the game's animation items sorted by display
 * name, and ShowList hides that list in clip-pack mode. Clone writes to the target package: in
 * clip-pack mode it hands off to the pose-pack command, and otherwise it adds one clip plus a clip
 * header per selected prototype.
 */
using Autofac;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared
{
    public class AnimationFeatureViewModel : FeatureViewModel
    {
        /// <summary>
        /// Passes the main window view model itself as the creator name provider.
        /// </summary>
        public AnimationFeatureViewModel(MainWindowViewModel mwvm) : this(mwvm.Window, mwvm)
        { }

        public AnimationFeatureViewModel(IWindow window, ICreatorNameProvider creator_name_provider) : base(window, creator_name_provider)
        {
        }

        public override AssetPickerSelectionMode SelectionMode { get => AssetPickerSelectionMode.Single; }

        /// <summary>
        /// Single backing field behind SelectedOption and the three boolean properties; a new
        /// instance starts in CAS trait override mode.
        /// </summary>
        AnimationProjectOption option = AnimationProjectOption.CASTraitOverride;
        public AnimationProjectOption SelectedOption
        {
            get => option;
            set
            {
                if (option == value)
                    return;
                option = value;
                IsChanged = true;
                // The three booleans and ShowList are computed from option, so each needs its own
                // notification when option changes.
                OnPropertyChanged(nameof(ClipPackSelected));
                OnPropertyChanged(nameof(ShowList));
                OnPropertyChanged(nameof(OverrideSelected));
                OnPropertyChanged(nameof(CASTraitOverrideSelected));
                OnPropertyChanged(nameof(SelectedOption));
            }
        }

        public bool ClipPackSelected
        {
            get => SelectedOption == AnimationProjectOption.ClipPack;
            set
            {
                if (ClipPackSelected == value)
                    return;
                // Assigning false leaves option untouched, so a mode is left only by selecting
                // another one; the notifications still fire, so bindings re-read the value and
                // show true again.
                if (value)
                    SelectedOption = AnimationProjectOption.ClipPack;
                IsChanged = true;
                OnPropertyChanged(nameof(ShowList));
                OnPropertyChanged(nameof(ClipPackSelected));
            }
        }

        public bool OverrideSelected
        {
            get => SelectedOption == AnimationProjectOption.Override;
            set
            {
                if (OverrideSelected == value)
                    return;
                if (value)
                    SelectedOption = AnimationProjectOption.Override;
                IsChanged = true;
                OnPropertyChanged(nameof(OverrideSelected));
            }
        }

        public bool CASTraitOverrideSelected
        {
            get => SelectedOption == AnimationProjectOption.CASTraitOverride;
            set
            {
                if (CASTraitOverrideSelected == value)
                    return;
                if (value)
                    SelectedOption = AnimationProjectOption.CASTraitOverride;
                IsChanged = true;
                OnPropertyChanged(nameof(CASTraitOverrideSelected));
            }
        }

        public override AssetPickerViewModel GetPicker(IWindow window)
        {
            // The picker is built over the Prototypes the base class keeps for this feature.
            return new AnimationPickerViewModel(window, Prototypes);
        }

        public override IEnumerable<ICatalogItem> BuildItemList()
        {
            return from x in App.GameFileTable.AnimationItems
                   select new AnimationItem(x, App.GlobalFiles) into item
                   orderby item.DisplayName
                   select item;
        }

        public override bool ShowList { get => !ClipPackSelected; }

        protected override void Clone(IDBPFPackage package, string hash, IEnumerable<ICatalogItem> selected_prototypes)
        {
            // In clip-pack mode selected_prototypes is ignored and the package is filled by the
            // pose-pack command instead.
            if (ClipPackSelected)
            {
                var model = new AnimationPackCustomContent(Window, App.GlobalFiles, package);
                model.AddPosePack.Execute(null);
                return;
            }

            foreach (var proto in selected_prototypes)
            {
                // The source clip is found in the global files by the prototype's instance, which
                // covers mods as well as game files.
                var source = App.GlobalFiles.Find(ClipResource.Type, proto.Instance).Data<ClipResource>();
                var clip = source;
                if (CASTraitOverrideSelected)
                {
                    //Create a brand new clip
                    clip = AnimationPackCustomContent.GenerateBlank(App.GlobalFiles, proto.Name.Substring(0, 1));
                    clip.ClipName = source.ClipName;
                    clip.Clip.Name = source.Clip.Name;
                    clip.Clip.SourceAssetName = source.ClipName + ".blend";
                    // The blank clip takes the source's names and a copy of its resource key, so
                    // it is added under the same key as the original clip.
                    clip.Key.Set(new ResourceKey(source.Key));
                }
                package.Add(clip, DBPFCompressionType.Zlib);

                // Every added clip, copied or blank, gets a header built from it, and both are
                // Zlib-compressed.
                var header = new ClipHeaderResource(clip);
                package.Add(header, DBPFCompressionType.Zlib);
            }
        }
    }
}
