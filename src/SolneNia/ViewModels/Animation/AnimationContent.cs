/*
 * View model for one animation clip inside an animation pack. The import/export and create
 * commands, rig options, export mode, pack strings and pose-pack flag all come from the owning
 * pack, which is read from the base class's Parent. The clip name, sort order and an optional
 * per-clip icon are written here. The constructor subscribes to the clip's property changes and
 * builds the three icon commands. Any clip change other than IsChanged regenerates the pack
 * headers and refreshes DisplayName. The icon commands add to, replace in or remove from the
 * pack's local package and then save the pose pack.
 */
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using CloneEngine = SolneNia.Core.CloneEngine;
using ISims4CustomContent = SolneNia.ViewModels.Generic.ISims4CustomContent;
using Task = System.Threading.Tasks.Task;
#nullable enable
namespace SolneNia.ViewModels.Animation;

public class AnimationContent : Sims4CustomContent
{
    public ICommand ImportAnimation
    {
        get { return Pack.ImportAnimation; }
    }

    public ICommand ExportAnimation
    {
        get { return Pack.ExportAnimation; }
    }

    public ICommand CreateNew
    {
        get { return Pack.CreateNew; }
        set
        {
            // The command is stored on the pack, so replacing it here replaces it for every clip
            // view that reads the same pack.
            if (Equals(CreateNew, value)) return;
            Pack.CreateNew = value;
            IsChanged = true;
            OnPropertyChanged(nameof(CreateNew));
        }
    }

    public AnimationRigOption SelectedRigOption
    {
        get { return Pack.SelectedRigOption; }
        set
        {
            if (Equals(SelectedRigOption, value)) return;
            Pack.SelectedRigOption = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SelectedRigOption));
        }
    }

    public ObservableCollection<AnimationRigOption> RigOptions
    {
        get { return Pack.RigOptions; }
    }

    public bool ExportPackageClip
    {
        // Both export flags derive from the single ExportMode, so they behave as a radio pair and
        // each setter notifies both.
        get { return Pack.ExportMode == AnimationExportMode.Package; }
        set
        {
            if (ExportPackageClip == value) return;
            Pack.ExportMode = AnimationExportMode.Package;
            OnPropertyChanged(nameof(ExportPackageClip));
            OnPropertyChanged(nameof(ExportGameClip));
            IsChanged = true;
        }
    }

    public bool ExportGameClip
    {
        get { return Pack.ExportMode == AnimationExportMode.Game; }
        set
        {
            if (ExportGameClip == value) return;
            Pack.ExportMode = AnimationExportMode.Game;
            OnPropertyChanged(nameof(ExportPackageClip));
            OnPropertyChanged(nameof(ExportGameClip));
            IsChanged = true;
        }
    }

    public AnimationContent(ClipResource clip, AnimationPackCustomContent pack)
        : base(pack)
    {
        this.clip = clip;
        // The subscription stays attached to this clip until the Clip setter moves it to a new
        // one.
        clip.PropertyChanged += OnClipOnPropertyChanged;
        InitCommands();
    }

    private void InitCommands()
    {
        ImportPackIcon = new GenericUserCommand(
            CanExecuteImportPackIcon,
            ExecuteImportPackIcon
        );

        ExportPackIcon = new GenericUserCommand(
            CanExecuteExportPackIcon,
            ExecuteExportPackIcon
        );

        // Clearing removes the icon resource from the local package before nulling the property.
        // Afterwards DisplayIcon falls back to the pack-level icon.
        ClearPackIcon =
            new GenericUserCommand(
                () => IsPosePack && PackIcon != null,
                () =>
                {
                    if (PackIcon != null)
                    {
                        Pack.LocalPackage.Remove(PackIcon);
                        PackIcon = null;
                        Pack.SavePosePack();
                        OnPropertyChanged(nameof(PackIcon));
                    }
                });
    }
    private void ExecuteExportPackIcon()
    {
        // CanExecuteExportPackIcon guards against a null PackIcon before the command runs.
        Pack.Window.PutDDS(PackIcon.DDS);
    }

    private bool CanExecuteExportPackIcon()
    {
        return IsPosePack && PackIcon != null;
    }

    /// <summary>
    /// The window returns null when no image is chosen, and then nothing changes. An existing icon
    /// keeps its key and only its DDS is replaced.
    /// </summary>
    private async void ExecuteImportPackIcon()
    {
        var dds = await Pack.Window.GetDDS(false);

        if (dds == null)
            return;

        if (PackIcon == null)
        {
            // A new icon gets group 0 and an instance equal to the 64-bit FNV hash of a timestamp
            // for the current UTC time. It is then added to the local package with zlib
            // compression.
            var key = new ResourceKey(DSTImageResource.Type, 0u, FNV.Hash64(CloneEngine.GetTimestamp(DateTime.UtcNow)));
            PackIcon = new DSTImageResource(key);
            Pack.LocalPackage.Add(PackIcon, DBPFCompressionType.Zlib);
        }

        PackIcon.DDS = dds;
        Pack.SavePosePack();

        OnPropertyChanged(nameof(PackIcon));
        OnPropertyChanged(nameof(DisplayIcon));
    }

    private bool CanExecuteImportPackIcon()
    {
        return IsPosePack;
    }

    private void OnClipOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
        // A save clears the clip's IsChanged; that is no edit, and the package is being written then.
        if (args.PropertyName == nameof(IsChanged)) return;
        // Header generation failures are shown in the window rather than propagated back into the
        // clip's property setter.
        try
        {
            Pack.GenerateHeaders();
        }
        catch (Exception ex)
        {
            Pack.Window.ShowException(ex);
        }

        OnPropertyChanged(nameof(DisplayName));
    }

    /// <summary>
    /// The three command properties are assigned only in InitCommands. Their setters still mark the
    /// content as changed.
    /// </summary>
    public ICommand ImportPackIcon
    {
        get { return importPackIcon; }
        private set
        {
            if (Equals(importPackIcon, value)) return;
            importPackIcon = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ImportPackIcon));
        }
    }

    public ICommand ExportPackIcon
    {
        get { return exportPackIcon; }
        private set
        {
            if (Equals(exportPackIcon, value)) return;
            exportPackIcon = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ExportPackIcon));
        }
    }

    public ICommand ClearPackIcon
    {
        get { return clearPackIcon; }
        private set
        {
            if (Equals(clearPackIcon, value)) return;
            clearPackIcon = value;
            IsChanged = true;
            OnPropertyChanged(nameof(ClearPackIcon));
        }
    }

    /// <summary>
    /// This is null when Parent is not an animation pack. Most members here dereference it without
    /// a check.
    /// </summary>
    public AnimationPackCustomContent? Pack => Parent as AnimationPackCustomContent;

    public ClipResource Clip
    {
        get { return clip; }
        set
        {
            if (Equals(clip, value)) return;
            // The handler is moved from the old clip to the new one, so only the current clip
            // drives header regeneration. Name and FileName are re-announced because both read
            // from the clip.
            clip.PropertyChanged -= OnClipOnPropertyChanged;
            clip = value;
            clip.PropertyChanged += OnClipOnPropertyChanged;
            IsChanged = true;
            OnPropertyChanged("Name");
            OnPropertyChanged("FileName");
            OnPropertyChanged(nameof(Clip));
        }
    }

    public string Name
    {
        get { return Clip.ClipName; }
        set
        {
            if (string.Equals(Name, value, StringComparison.Ordinal)) return;
            // Renaming also re-keys the resource: its instance becomes the 64-bit FNV hash of the
            // new name. Two clips given the same name therefore get the same instance.
            clip.Key.Instance = FNV.Hash64(value);
            clip.ClipName = value;
            clip.Clip.Name = value;
            OnPropertyChanged(nameof(Name));
            OnPropertyChanged(nameof(DisplayName));
            // The pose pack is saved only for pose packs.
            if (IsPosePack) Pack.SavePosePack();
            IsChanged = true;
        }
    }

    /// <summary>
    /// This is a key into the pack's string table. It is passed by ref to SetString, which may
    /// update it.
    /// </summary>
    public uint PackNameKey;

    public string PackName
    {
        get { return Pack.GetString(PackNameKey); }
        set
        {
            if (string.Equals(PackName, value, StringComparison.Ordinal)) return;
            Pack.SetString(ref PackNameKey, value);
            OnPropertyChanged(nameof(PackName));
            OnPropertyChanged(nameof(DisplayName));
            IsChanged = true;
        }
    }

    public uint PackDescriptionKey;

    public string PackDescription
    {
        get { return Pack.GetString(PackDescriptionKey); }
        set
        {
            if (string.Equals(PackDescription, value, StringComparison.Ordinal)) return;
            Pack.SetString(ref PackDescriptionKey, value);
            OnPropertyChanged(nameof(PackDescription));
            IsChanged = true;
        }
    }

    public DSTImageResource? PackIcon
    {
        get { return _packIcon; }
        set
        {
            if (Equals(_packIcon, value)) return;
            _packIcon = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PackIcon));
            OnPropertyChanged(nameof(DisplayIcon));
        }
    }

    /// <summary>
    /// The clip's own icon wins, otherwise the pack's icon is shown.
    /// </summary>
    public DSTImageResource? DisplayIcon => PackIcon ?? Pack.PackIcon;

    public bool IsPosePack => Pack.IsPosePack;

    /// <summary>
    /// The index is 1-based. A clip missing from Animations gets IndexOf = -1, so its Index is 0.
    /// </summary>
    public int Index => Pack.Animations.IndexOf(this) + 1;

    /// <summary>
    /// Index is computed and raises no notification of its own. Call this after the pack's list is
    /// reordered.
    /// </summary>
    public void RefreshIndex()
    {
        OnPropertyChanged(nameof(Index));
    }

    public int SortOrder
    {
        get { return _sortOrder; }
        set
        {
            if (_sortOrder == value) return;
            _sortOrder = value;
            IsChanged = true;
            OnPropertyChanged(nameof(SortOrder));
        }
    }

    public override string ToString()
    {
        return Name;
    }

    public string FileName
    {
        get
        {
            // Falls back to the localized blank-clip text when the clip has no source asset name.
            var sourceAssetName = clip.Clip.SourceAssetName;

            if (!string.IsNullOrEmpty(sourceAssetName))
                return sourceAssetName;

            return Strings.animation_export_blank_clip;
        }
    }

    /// <summary>
    /// Mirrors PackName, which is why the PackName setter also notifies DisplayName.
    /// </summary>
    public string DisplayName => PackName;

    private ClipResource clip;
    private ICommand importPackIcon;
    private ICommand exportPackIcon;
    private ICommand clearPackIcon;
    private DSTImageResource? _packIcon;
    private int _sortOrder;
}
