/*
 * Loads one package's clips into an ordered list of AnimationContent entries and keeps three
 * things in step as they are edited: the clip resources, one clip header per clip, and, when the
 * package is a pose pack, the PosePackInstance tuning. The constructor reads the tuning first, so
 * each clip can take its pose's string keys, icon and list position. Clips the tuning does not
 * name sort after the ones it lists. Any change to the list fires OnAnimationsChanged, which
 * renumbers the entries and calls SavePosePack. Pack text and icon edits also end in SavePosePack,
 * which rewrites the whole tuning XML and marks the content changed. String keys are hex text in
 * the tuning and uint values here, converted by ParseStringTableKey and FormatStringTableKey.
 */
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.Tuning.Serialization;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.Shared;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml.Linq;
using CloneEngine = SolneNia.Core.CloneEngine;

namespace SolneNia.ViewModels.Animation;

/// <summary>
/// The clips of one package. A package with a PosePackInstance snippet tuning is a pose pack: the
/// tuning lists its clips in order with their name and description string keys and icons, and
/// gives the pack's own name, description, creator and icon. Any other package holds clip
/// overrides. Every clip in the package is kept with a clip header built from it.
/// </summary>
public class AnimationPackCustomContent : Sims4CustomContent
{
    /// <summary>
    /// Snippet tuning class that marks a package as a pose pack; the constructor takes the first
    /// snippet tuning whose Class equals it.
    /// </summary>
    private const string PosePackClass = "PosePackInstance";

    /// <summary>
    /// Replaced once in the constructor by a sorted copy; the change handler is attached only to
    /// that copy.
    /// </summary>
    private readonly ObservableCollection<AnimationContent> animations = new();
    private AnimationContent selectedAnimation;
    private AnimationRigOption selectedRigOption;
    private AnimationExportMode exportMode;
    private DSTImageResource packIcon;
    /// <summary>
    /// Null when the package is not a pose pack, and IsPosePack tests only this field; posePack
    /// holds the deserialized form that SavePosePack serializes back into it.
    /// </summary>
    private TuningResourceBase posePackTuning;
    private PosePackInstance posePack;
    private string newAnimationName;

    public AnimationPackCustomContent(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage)
        : base(window, remoteSource, localPackage, null)
    {
        Localization = new StringTableManager(localPackage);
        RigOptions = new ObservableCollection<AnimationRigOption>(AnimationRigOption.All);

        // FetchResource can give null, so the null-conditional Class test passes over entries that
        // did not load; with no matching snippet the result stays null.
        posePackTuning = localPackage.FindAllByType(SnippetTuningResource.Type)
            .Select(x => localPackage.FetchResource<SnippetTuningResource>(x))
            .FirstOrDefault(x => x?.Class == PosePackClass);
        if (posePackTuning != null)
        {
            posePack = TunableSerializer.Deserialize<PosePackInstance>(posePackTuning.Root);
            packIcon = FindIcon(posePack.Icon);
        }

        foreach (var clip in localPackage.FindAllByType(ClipResource.Type).Select(x => localPackage.FetchResource<ClipResource>(x)).Where(x => x != null))
        {
            var content = new AnimationContent(clip, this);
            // A pose is matched to a clip by PoseName against ClipName; without a pose pack the ??
            // gives -1, so the clip takes the else branch.
            var index = posePack?.PoseList.FindIndex(x => x.PoseName == clip.ClipName) ?? -1;
            if (index >= 0)
            {
                var item = posePack.PoseList[index];
                content.PackNameKey = ParseStringTableKey(item.PoseDisplayName);
                content.PackDescriptionKey = ParseStringTableKey(item.Description);
                content.PackIcon = FindIcon(item.Icon);
                // The pose's position in the tuning becomes the sort key, so the tuning decides
                // the list order.
                content.SortOrder = index;
            }
            else
            {
                // Unlisted clips sort last, and OrderBy is stable, so they keep the package's
                // order among themselves. E.g. poses [B, A] with clips A, C, B in the package give
                // the order B (0), A (1), C (MaxValue).
                content.SortOrder = int.MaxValue;
            }
            animations.Add(content);
        }
        animations = new ObservableCollection<AnimationContent>(animations.OrderBy(x => x.SortOrder));
        // Attached only after sorting, so filling the list triggers no renumbering or
        // SavePosePack.
        animations.CollectionChanged += OnAnimationsChanged;
        selectedAnimation = animations.FirstOrDefault();

        InitCommands();
        // Loading is not counted as an edit.
        IsChanged = false;
    }

    private void InitCommands()
    {
        // Each command's first delegate is its can-execute test: a pose pack can be made only when
        // there is none, and clips can be added or removed only in a pose pack.
        AddPosePack = new GenericUserCommand(() => !IsPosePack, ExecuteAddPosePack);
        AddAnimation = new GenericUserCommand(() => IsPosePack, () => Window.ShowNewAnimationDialog(this));
        ConfirmAddAnimation = new GenericUserCommand(_ => CanConfirmAddAnimation(), ExecuteConfirmAddAnimation);
        RemoveAnimation = new GenericUserCommand(_ => IsPosePack && SelectedAnimation != null, _ => ExecuteRemoveAnimation());
        // Swaps the selected clip for a blank one for the chosen rig, falling back to the prefix
        // "a" when no rig is picked; ReplaceClip keeps the old key and names.
        CreateNew = new GenericUserCommand(_ => SelectedAnimation != null, _ => ReplaceClip(GenerateBlank(GlobalSource, SelectedRigOption?.Prefix ?? "a")));
        ImportAnimation = new GenericAsyncUserCommand(() => Task.FromResult(SelectedAnimation != null), ExecuteImportAnimation);
        // Game mode needs no selection because the clip comes from the picker dialog.
        ExportAnimation = new GenericAsyncUserCommand(() => Task.FromResult(ExportMode == AnimationExportMode.Game || SelectedAnimation != null), ExecuteExportAnimation);
        ImportPackIcon = new GenericAsyncUserCommand(() => Task.FromResult(IsPosePack), ExecuteImportPackIcon);
        ExportPackIcon = new GenericUserCommand(() => PackIcon != null, () => Window.PutDDS(PackIcon.DDS));
        // Removes the icon resource from the package, then writes the tuning again without an icon
        // key.
        ClearPackIcon = new GenericUserCommand(() => PackIcon != null, () =>
        {
            LocalPackage.Remove(PackIcon);
            PackIcon = null;
            SavePosePack();
        });
    }

    #region Properties

    public StringTableManager Localization { get; }

    public ObservableCollection<AnimationContent> Animations => animations;

    public AnimationContent SelectedAnimation
    {
        get => selectedAnimation;
        set
        {
            if (Equals(selectedAnimation, value)) return;
            selectedAnimation = value;
            OnPropertyChanged(nameof(SelectedAnimation));
        }
    }

    public ObservableCollection<AnimationRigOption> RigOptions { get; }

    public AnimationRigOption SelectedRigOption
    {
        get => selectedRigOption;
        set
        {
            if (Equals(selectedRigOption, value)) return;
            selectedRigOption = value;
            OnPropertyChanged(nameof(SelectedRigOption));
        }
    }

    public AnimationExportMode ExportMode
    {
        get => exportMode;
        set
        {
            if (exportMode == value) return;
            exportMode = value;
            OnPropertyChanged(nameof(ExportMode));
        }
    }

    public bool IsPosePack => posePackTuning != null;

    /// <summary>
    /// The name typed in the new animation dialog.
    /// </summary>
    public string NewAnimationName
    {
        get => newAnimationName;
        set
        {
            if (string.Equals(newAnimationName, value, StringComparison.Ordinal)) return;
            newAnimationName = value;
            OnPropertyChanged(nameof(NewAnimationName));
        }
    }

    public string PackName
    {
        // A zero or unparsable key makes GetString return an empty string.
        get => IsPosePack ? GetString(ParseStringTableKey(posePack.DisplayName)) : null;
        set
        {
            // Compares against the current text, so setting the same text writes nothing.
            if (!IsPosePack || string.Equals(PackName, value, StringComparison.Ordinal)) return;
            var key = ParseStringTableKey(posePack.DisplayName);
            // SetString creates a key when the pack has none yet. The possibly new key is then
            // written back in hex form before the tuning is saved.
            SetString(ref key, value);
            posePack.DisplayName = FormatStringTableKey(key);
            SavePosePack();
            OnPropertyChanged(nameof(PackName));
        }
    }

    public string PackDescription
    {
        get => IsPosePack ? GetString(ParseStringTableKey(posePack.Description)) : null;
        set
        {
            if (!IsPosePack || string.Equals(PackDescription, value, StringComparison.Ordinal)) return;
            var key = ParseStringTableKey(posePack.Description);
            SetString(ref key, value);
            posePack.Description = FormatStringTableKey(key);
            SavePosePack();
            OnPropertyChanged(nameof(PackDescription));
        }
    }

    public string PackCreatorName
    {
        get => posePack?.CreatorName;
        set
        {
            if (!IsPosePack || string.Equals(PackCreatorName, value, StringComparison.Ordinal)) return;
            posePack.CreatorName = value;
            SavePosePack();
            OnPropertyChanged(nameof(PackCreatorName));
        }
    }

    public DSTImageResource PackIcon
    {
        get => packIcon;
        set
        {
            // This setter marks the content changed but does not rewrite the tuning; callers that
            // change the icon call SavePosePack themselves.
            if (Equals(packIcon, value)) return;
            packIcon = value;
            IsChanged = true;
            OnPropertyChanged(nameof(PackIcon));
            // Each clip entry is told to re-read DisplayIcon after the pack icon changes.
            foreach (var a in Animations) a.OnPropertyChanged(nameof(AnimationContent.DisplayIcon));
        }
    }

    #endregion

    #region Commands

    public ICommand AddPosePack { get; private set; }
    public ICommand AddAnimation { get; private set; }
    public ICommand ConfirmAddAnimation { get; private set; }
    public ICommand RemoveAnimation { get; private set; }
    public ICommand CreateNew { get; set; }
    public ICommand ImportAnimation { get; private set; }
    public ICommand ExportAnimation { get; private set; }
    public ICommand ImportPackIcon { get; private set; }
    public ICommand ExportPackIcon { get; private set; }
    public ICommand ClearPackIcon { get; private set; }

    /// <summary>
    /// Makes the package a pose pack: a new snippet tuning named after the creator and the time,
    /// with the clips already in the package as its poses.
    /// </summary>
    private void ExecuteAddPosePack()
    {
        var creator = AppModel.Instance.Settings.CreatorName;
        var tuning = new SnippetTuningResource(new ResourceKey(SnippetTuningResource.Type));
        posePack = new PosePackInstance
        {
            Name = $"{creator}:PosePack_{CloneEngine.GetTimestamp(DateTime.UtcNow)}",
            CreatorName = creator,
        };
        // Sets the top bit on the 64-bit FNV hash of the name, and the same value becomes the
        // tuning's instance, so the tuning id and resource key match.
        posePack.Id = FNV.Hash64(posePack.Name) | 0x8000_0000_0000_0000;
        tuning.Key.Instance = posePack.Id;
        posePackTuning = tuning;
        LocalPackage.Add(tuning, DBPFCompressionType.Zlib);
        // Fills the new tuning with the clips already in the list, as poses in list order.
        SavePosePack();
        OnPropertyChanged(nameof(IsPosePack));
        OnPropertyChanged(nameof(PackName));
        OnPropertyChanged(nameof(PackCreatorName));
    }

    private bool CanConfirmAddAnimation()
    {
        // The name must be non-blank and differ from every existing clip name, compared exactly,
        // so no two added clips share a name or the instance hashed from it.
        return !string.IsNullOrWhiteSpace(NewAnimationName) && Animations.All(x => x.Name != NewAnimationName);
    }

    /// <summary>
    /// Adds a blank clip for the selected rig under the typed name, then closes the dialog passed
    /// as the command parameter.
    /// </summary>
    private void ExecuteConfirmAddAnimation(object parameter)
    {
        var clip = GenerateBlank(GlobalSource, SelectedRigOption?.Prefix ?? "a");
        clip.ClipName = NewAnimationName;
        clip.Clip.Name = NewAnimationName;
        // The instance is the plain 64-bit FNV hash of the name, without the top bit that the pack
        // tuning's id gets.
        clip.Key.Instance = FNV.Hash64(NewAnimationName);
        LocalPackage.Add(clip, DBPFCompressionType.Zlib);

        // SortOrder is the new end of the list. Adding fires OnAnimationsChanged, which saves the
        // pack with this clip as its last pose.
        var content = new AnimationContent(clip, this) { SortOrder = Animations.Count };
        Animations.Add(content);
        SelectedAnimation = content;
        NewAnimationName = null;
        // Headers are rebuilt after the add so the new clip gets one.
        GenerateHeaders();

        (parameter as INewAnimationDialog)?.Window.Close();
    }

    private void ExecuteRemoveAnimation()
    {
        var content = SelectedAnimation;
        LocalPackage.Remove(content.Clip);
        // The header shares the clip's group and instance, so removing by that key drops the
        // header built for this clip.
        LocalPackage.Remove(new ResourceKey(ClipHeaderResource.Type, content.Clip.Key.Group, content.Clip.Key.Instance));
        if (content.PackIcon != null) LocalPackage.Remove(content.PackIcon);
        // Removing fires OnAnimationsChanged, which drops the pose from the tuning.
        Animations.Remove(content);
        SelectedAnimation = Animations.FirstOrDefault();
    }

    /// <summary>
    /// Reads a clip file over the selected clip; the clip keeps its key and names.
    /// </summary>
    private async Task ExecuteImportAnimation()
    {
        var result = Window.GetOpenFilepath(FilePickerOptions.Binary());
        // A cancelled picker ends here with nothing changed.
        if (!result.Result) return;

        var clip = new ClipResource();
        // The file is read inside the loading wrapper, and ReplaceClip runs only after that read
        // completes.
        await Window.BeginLoading(Strings.animation_importing, () =>
        {
            using var stream = File.OpenRead(result.FileName);
            clip.Read(stream);
        });
        ReplaceClip(clip);
    }

    /// <summary>
    /// Writes the selected clip to a file, or in game mode the clip picked from the game's clips.
    /// </summary>
    private Task ExecuteExportAnimation()
    {
        if (ExportMode == AnimationExportMode.Game)
        {
            // Each clip in the game file table becomes an item. The chosen one is looked up by
            // instance in the global source and passed to ExportClip, which returns at once when
            // the lookup gives null.
            var items = AppModel.Instance.GameFileTable.AnimationItems.Select(x => new AnimationItem(x, AppModel.Instance.GlobalFiles));
            Window.ShowClipExtractorDialog(items, item => ExportClip(GlobalSource.Find(ClipResource.Type, item.Instance)?.Data<ClipResource>()));
            return Task.CompletedTask;
        }
        return ExportClip(SelectedAnimation.Clip);
    }

    private async Task ExportClip(ClipResource clip)
    {
        if (clip == null) return;
        var result = Window.GetSaveFilepath(FilePickerOptions.Binary());
        if (!result.Result) return;

        await Window.BeginLoading(Strings.animation_exporting, () =>
        {
            using var stream = File.Create(result.FileName);
            clip.Write(stream);
        });
    }

    private async Task ExecuteImportPackIcon()
    {
        var dds = await Window.GetDDS(false);
        if (dds == null) return;

        if (PackIcon == null)
        {
            // A new icon gets group 0 and the FNV hash of the current timestamp as its instance.
            // The backing field is set directly, so the notifications below are raised once.
            var icon = new DSTImageResource(new ResourceKey(DSTImageResource.Type, 0u, FNV.Hash64(CloneEngine.GetTimestamp(DateTime.UtcNow))));
            LocalPackage.Add(icon, DBPFCompressionType.Zlib);
            packIcon = icon;
        }
        // The image goes into the icon whether it was just made or already existed.
        PackIcon.DDS = dds;
        SavePosePack();
        OnPropertyChanged(nameof(PackIcon));
        foreach (var a in Animations) a.OnPropertyChanged(nameof(AnimationContent.DisplayIcon));
    }

    #endregion

    #region Methods

    /// <summary>
    /// Puts the clip in place of the selected one under the same key and names.
    /// </summary>
    private void ReplaceClip(ClipResource clip)
    {
        var old = SelectedAnimation.Clip;
        // Group, instance and both names come from the old clip, so the key stays the same, and so
        // does the name that the pose list matches on.
        clip.Key.Group = old.Key.Group;
        clip.Key.Instance = old.Key.Instance;
        clip.ClipName = old.ClipName;
        clip.Clip.Name = old.Clip.Name;
        LocalPackage.Remove(old);
        LocalPackage.Add(clip, DBPFCompressionType.Zlib);
        SelectedAnimation.Clip = clip;
        // The replaced clip needs a new header built from its new content.
        GenerateHeaders();
    }

    /// <summary>
    /// Rebuilds the clip headers from the clips as they are now, so a renamed clip leaves no header
    /// under its old key.
    /// </summary>
    public void GenerateHeaders()
    {
        // ToArray copies the keys first, so removing does not alter the sequence being walked.
        foreach (var key in LocalPackage.FindAllByType(ClipHeaderResource.Type).ToArray())
            LocalPackage.Remove(key);
        // Adds one header per listed clip, so the headers follow the list exactly.
        foreach (var content in Animations)
            LocalPackage.Add(new ClipHeaderResource(content.Clip), DBPFCompressionType.Zlib);
    }

    /// <summary>
    /// Writes the pack and its poses, in list order, back into the pose pack tuning.
    /// </summary>
    public void SavePosePack()
    {
        if (!IsPosePack) return;
        // The pose list is rebuilt from scratch on every call, so it mirrors Animations in order
        // and content. A zero string key gives a null field, and a missing icon gives a null key.
        posePack.Icon = PackIcon == null ? null : new ResourceKey(PackIcon.Key);
        posePack.PoseList = Animations.Select(x => new PosePackItem
        {
            PoseName = x.Name,
            PoseDisplayName = FormatStringTableKey(x.PackNameKey),
            Description = FormatStringTableKey(x.PackDescriptionKey),
            Icon = x.PackIcon == null ? null : new ResourceKey(x.PackIcon.Key),
        }).ToList();
        // The whole tuning text is regenerated from posePack each time.
        posePackTuning.XmlText = new XDocument(TunableSerializer.Serialize(posePack)).ToString();
        IsChanged = true;
    }

    private void OnAnimationsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Every entry refreshes its index, since any add or remove can shift the others.
        foreach (var a in Animations) a.RefreshIndex();
        SavePosePack();
    }

    private DSTImageResource FindIcon(IResourceKey key)
    {
        return key == null ? null : LocalPackage.FetchResource<DSTImageResource>(key);
    }

    /// <summary>
    /// Text of the package's string tables, or of the game's when the package has none for the key.
    /// </summary>
    public string GetString(uint key)
    {
        // Key 0 means no string and gives an empty text without a lookup.
        if (key == 0) return string.Empty;
        if (Localization.ContainsString(key)) return Localization.LocalizeString(key);
        return AppModel.Instance.GlobalStringTable.GetValue(key);
    }

    /// <summary>
    /// Sets the text in every language of the package; a key of 0 first gets a new key.
    /// </summary>
    public void SetString(ref uint key, string value)
    {
        // A zero key is replaced through ref, so the caller receives the created key and must
        // store it.
        if (key == 0) key = Localization.CreateKey();
        Localization.SetString(key, value);
        SavePosePack();
    }

    /// <summary>
    /// A string key as tuning writes it, such as "0x0000ABCD"; plain decimal is read too. Anything
    /// else gives 0.
    /// </summary>
    public static uint ParseStringTableKey(string value)
    {
        // Null, empty or blank text gives 0. E.g. "0x0000ABCD" drops its prefix, and "0000ABCD"
        // parses as hex to 43981.
        if (string.IsNullOrWhiteSpace(value)) return 0;
        value = value.Trim();
        if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            return uint.TryParse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var hex) ? hex : 0;
        // NumberStyles.None accepts digits only, so "-1", "1,000" or hex without the prefix gives
        // 0. A value above the uint range also fails TryParse and gives 0.
        return uint.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out var dec) ? dec : 0;
    }

    /// <summary>
    /// Zero gives null; other keys are padded to eight hex digits, e.g. 43981 gives "0x0000ABCD",
    /// which ParseStringTableKey reads back to 43981.
    /// </summary>
    private static string FormatStringTableKey(uint key) => key == 0 ? null : $"0x{key:X8}";

    /// <summary>
    /// A clip with no channels and no events for the rig whose code starts with the prefix, played
    /// by the actor "x".
    /// </summary>
    public static ClipResource GenerateBlank(IResourceProvider resources, string prefix)
    {
        // The prefix serves as both the clip's name and its inner name until a caller renames
        // them.
        var clip = new ClipResource
        {
            ClipName = prefix,
            ActorName = "x",
        };
        clip.Clip.Name = prefix;
        clip.Clip.Version = 2;
        // The tick length is 1/30, about 0.0333.
        clip.Clip.TickLength = 1f / 30f;
        return clip;
    }

    #endregion
}
