/*
 * Holds the application's user preferences as one shared Settings object saved as XML at
 * AppGlobals.StudioSettingsPath, plus the nested TuningPreferences class. The Default getter loads
 * that file on first use. If it can't, it falls back to a new default object and writes that out,
 * then sets the static Initialized flag. Each property setter ignores equal values; otherwise it
 * marks IsChanged and raises OnPropertyChanged. In this class only the two model viewer properties
 * and SetFileTypePreference write to disk, while UIState changes save through their own override.
 * Save writes only when the settings file can be read, and it logs failures instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.Util.Xml;
using SolneNia.Logging;
using SolneNia.ViewModels;
using System.IO;
using SolneNia.Blender;
using SolneNia.Data.IO.Animation;
using SolneNia.Util;

namespace SolneNia
{
    public class Settings : ViewModelBase
    {
        /// <summary>
        /// Assigned only by the Default getter and never reset afterwards, so later accesses reuse
        /// the same object.
        /// </summary>
        private static Settings instance;

        /// <summary>
        /// The first access decides where the settings come from: either an existing file that
        /// deserialises, or new defaults that are saved. A file that exists but fails to load is
        /// logged and then overwritten with defaults, so its contents are lost.
        /// </summary>
        public static Settings Default
        {
            get
            {
                if (instance == null)
                {
                    // A missing file skips loading entirely and goes straight to defaults.
                    if (File.Exists(AppGlobals.StudioSettingsPath))
                    {
                        try
                        {
                            instance = AppGlobals.StudioSettingsPath.LoadXml<Settings>();
                        }
                        catch (Exception e)
                        {
                            // The exception is swallowed after logging, and instance stays null,
                            // so the block below replaces the file.
                            BRADATOLog.Instance.Log(e);
                        }
                    }

                    // Also reached when LoadXml returns null without throwing.
                    if (instance == null)
                    {
                        instance = new Settings();
                        // Saving happens before Initialized is set, so this write does not
                        // re-enter through OnPropertyChanged. On a first start the folder is new.
                        FileUtil.CreateDirectory(Path.GetDirectoryName(AppGlobals.StudioSettingsPath));
                        AppGlobals.StudioSettingsPath.SaveXml(instance);
                    }
                }

                // Runs on every access, not just the first. Because instance is non-null by now,
                // Initialized becomes true and stays true. Any setter that runs before this point
                // sees Initialized false and does not save.
                Initialized = instance != null;

                return instance;
            }
        }

        /// <summary>
        /// Sets the defaults a new settings file gets. Properties not assigned here keep their type
        /// defaults: false for LoadSDX and RememberWindowSize, 0 for the window size and position,
        /// and null for ObjectCustomCloneOptions and the path strings.
        /// </summary>
        public Settings()
        {
            ShowFileInExplorer = true;
            // Runs the Blender lookup each time a Settings object is constructed, so construction
            // includes that search.
            BlenderPath = BlenderUtilities.LocateBlenderPath();
            LastBoneTransformOption = "Offset";
            AutoFootprintHeight = true;
            HidePackIconForStandalones = true;
            FileTypePreferences = new List<FilePickerSavePreference>();
            AutoresizeWallTextures = true;
            ShowSwatchNumbers = true;
            EnableDragAndDropSwatchReordering = true;
            // Only stored here; nothing in this class trims RecentProjects to this count.
            NumberOfRecentProjects = 5;
            RecentProjects = new List<string>();
            SelectiveCloneOptions = new CloneObjectOptions();
            ModelViewerBackgroundColor = "#6495ED";
            WindowsTheme = "Classic";

            ModelViewerShowGridLines = true;

            // The nested preference objects are created here, so a new instance never hands out
            // null for UIState or TuningPreferences.
            UIState = new UIState();
            TuningPreferences = new TuningPreferences();
        }

        /// <summary>
        /// One of the two properties whose change saves the file immediately, through the
        /// OnPropertyChanged override below.
        /// </summary>
        public bool ModelViewerShowGridLines
        {
            get => modelViewerShowGridLines;
            set
            {
                if (modelViewerShowGridLines == value) return;
                modelViewerShowGridLines = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string ModelViewerBackgroundColor
        {
            get => modelViewerBackgroundColor;
            set
            {
                if (modelViewerBackgroundColor == value) return;
                modelViewerBackgroundColor = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Runs for every property raised on this object, after the base notification. It writes to
        /// disk only for the two model viewer names and only once Initialized is true, so changes
        /// made during construction or the first load are not written.
        /// </summary>
        public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // The first name is a string literal and the second uses nameof. Renaming
            // ModelViewerShowGridLines without updating the literal would silently stop its
            // automatic save.
            if (propertyName == "ModelViewerShowGridLines" || propertyName == nameof(ModelViewerBackgroundColor))
            {
                if (Initialized)
                {
                    Save();
                }
            }
        }

        /// <summary>
        /// Looks up the saved extension for a file picker group and takes the first match. For
        /// example, with an entry of group "A" and extension ".x", passing "A" returns ".x". A null
        /// or empty group, or a group with no entry, returns null.
        /// </summary>
        public string GetFileTypePreference(string settings_group)
        {
            if (string.IsNullOrEmpty(settings_group))
                return null;

            return FileTypePreferences.Where(x => x.SettingsGroup == settings_group).Select(x => x.Extension).FirstOrDefault();
        }

        /// <summary>
        /// Replaces the group's preference and saves immediately, without checking Initialized. A
        /// null or empty group does nothing, not even a save.
        /// </summary>
        public void SetFileTypePreference(string settings_group, string extension)
        {
            if (string.IsNullOrEmpty(settings_group))
                return;

            // Removing every entry for the group first keeps at most one preference per group, so
            // the first match in GetFileTypePreference is the only one.
            FileTypePreferences.RemoveAll(x => x.SettingsGroup == settings_group);

            // A null or empty extension leaves the group with no entry, which clears the
            // preference.
            if (!string.IsNullOrEmpty(extension))
            {
                // The list is changed in place, so the FileTypePreferences setter does not run,
                // and neither IsChanged nor a property notification is raised.
                FileTypePreferences.Add(new FilePickerSavePreference()
                                        { SettingsGroup = settings_group, Extension = extension });
            }

            Save();
        }

        /// <summary>
        /// The setter compares by reference, so only assigning a different list counts as a change;
        /// edits to the current list do not.
        /// </summary>
        public List<FilePickerSavePreference> FileTypePreferences
        {
            get
            {
                return fileTypePreferences;
            }
            set
            {
                if (fileTypePreferences == value) return;
                fileTypePreferences = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string SimsDocumentsPath
        {
            get
            {
                return simsDocumentsPath;
            }
            set
            {
                if (simsDocumentsPath == value) return;
                simsDocumentsPath = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string SimsScreenshotsPath
        {
            get
            {
                return simsScreenshotsPath;
            }
            set
            {
                if (simsScreenshotsPath == value) return;
                simsScreenshotsPath = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShowFileInExplorer
        {
            get
            {
                return showFileInExplorer;
            }
            set
            {
                if (showFileInExplorer == value) return;
                showFileInExplorer = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool LoadSDX
        {
            get
            {
                return loadSDX;
            }
            set
            {
                if (loadSDX == value) return;
                loadSDX = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string LastBoneTransformOption
        {
            get
            {
                return lastBoneTransformOption;
            }
            set
            {
                if (lastBoneTransformOption == value) return;
                lastBoneTransformOption = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string CreatorName
        {
            get
            {
                return creatorName;
            }
            set
            {
                if (creatorName == value) return;
                creatorName = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string BlenderPath
        {
            get
            {
                return blenderPath;
            }
            set
            {
                if (blenderPath == value) return;
                blenderPath = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string GamePath
        {
            get
            {
                return gamePath;
            }
            set
            {
                if (gamePath == value) return;
                gamePath = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read by Localization.LoadCultureSettings to choose resource strings. Empty means no UI
        /// culture is applied, and an unknown name is cleared and saved there.
        /// </summary>
        public string UICulture
        {
            get
            {
                return uiCulture;
            }
            set
            {
                if (uiCulture == value) return;
                uiCulture = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read by Localization.LoadCultureSettings for number and date formatting. Empty leaves
        /// the localization engine on the invariant culture.
        /// </summary>
        public string Culture
        {
            get
            {
                return culture;
            }
            set
            {
                if (culture == value) return;
                culture = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool AutoFootprintHeight
        {
            get
            {
                return autoFootprintHeight;
            }
            set
            {
                if (autoFootprintHeight == value) return;
                autoFootprintHeight = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public CloneObjectOptions SelectiveCloneOptions
        {
            get
            {
                return selectiveCloneOptions;
            }
            set
            {
                if (selectiveCloneOptions == value) return;
                selectiveCloneOptions = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool EnableHardwareRendering
        {
            get
            {
                return enableHardwareRendering;
            }
            set
            {
                if (enableHardwareRendering == value) return;
                enableHardwareRendering = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public int NumberOfRecentProjects
        {
            get
            {
                return numberOfRecentProjects;
            }
            set
            {
                if (numberOfRecentProjects == value) return;
                numberOfRecentProjects = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool RememberWindowSize
        {
            get
            {
                return rememberWindowSize;
            }
            set
            {
                if (rememberWindowSize == value) return;
                rememberWindowSize = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool AutoresizeWallTextures
        {
            get
            {
                return autoresizeWallTextures;
            }
            set
            {
                if (autoresizeWallTextures == value) return;
                autoresizeWallTextures = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Uses the same reference check as FileTypePreferences, so adding or removing entries in
        /// the existing list raises no notification.
        /// </summary>
        public List<string> RecentProjects
        {
            get
            {
                return recentProjects;
            }
            set
            {
                if (recentProjects == value) return;
                recentProjects = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The window size and position doubles use exact equality, so any different value counts
        /// as a change, however small the difference.
        /// </summary>
        public double MainWindowHeight
        {
            get
            {
                return mainWindowHeight;
            }
            set
            {
                if (mainWindowHeight == value) return;
                mainWindowHeight = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public double MainWindowWidth
        {
            get
            {
                return mainWindowWidth;
            }
            set
            {
                if (mainWindowWidth == value) return;
                mainWindowWidth = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string WindowState
        {
            get
            {
                return windowState;
            }
            set
            {
                if (windowState == value) return;
                windowState = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public double MainWindowLeft
        {
            get
            {
                return mainWindowLeft;
            }
            set
            {
                if (mainWindowLeft == value) return;
                mainWindowLeft = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public double MainWindowTop
        {
            get
            {
                return mainWindowTop;
            }
            set
            {
                if (mainWindowTop == value) return;
                mainWindowTop = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unlike SelectiveCloneOptions, the constructor leaves this null, so readers get null
        /// until a value is loaded or assigned.
        /// </summary>
        public CloneObjectOptions ObjectCustomCloneOptions
        {
            get
            {
                return objectCustomCloneOptions;
            }
            set
            {
                if (objectCustomCloneOptions == value) return;
                objectCustomCloneOptions = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool HidePackIconForStandalones
        {
            get
            {
                return hidePackIconForStandalones;
            }
            set
            {
                if (hidePackIconForStandalones == value) return;
                hidePackIconForStandalones = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ShowSwatchNumbers
        {
            get
            {
                return showSwatchNumbers;
            }
            set
            {
                if (showSwatchNumbers == value) return;
                showSwatchNumbers = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool EnableDragAndDropSwatchReordering
        {
            get
            {
                return enableDragAndDropSwatchReordering;
            }
            set
            {
                if (enableDragAndDropSwatchReordering == value) return;
                enableDragAndDropSwatchReordering = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }



        public string SimsTrayFolder
        {
            get => simsTrayFolder;
            set
            {
                if (simsTrayFolder == value) return;
                simsTrayFolder = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string PackageUnmergeOutputFolder
        {
            get => packageUnmergeOutputFolder;
            set
            {
                if (packageUnmergeOutputFolder == value) return;
                packageUnmergeOutputFolder = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string PackageUnmergeStartFolder
        {
            get => packageUnmergeStartFolder;
            set
            {
                if (packageUnmergeStartFolder == value) return;
                packageUnmergeStartFolder = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string WindowsTheme
        {
            get => windowsTheme;
            set
            {
                if (windowsTheme == value) return;
                windowsTheme = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts at the enum's default value, since the constructor does not set it.
        /// </summary>
        public BoneRotationMode BoneRotationMode
        {
            get
            {
                return boneRotationMode;
            }
            set
            {
                if (boneRotationMode == value) return;
                boneRotationMode = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Writes this instance to the settings path only when FileUtil.CanReadFile accepts it;
        /// otherwise nothing is written and nothing is reported. Any exception is logged rather
        /// than rethrown, so callers cannot tell whether the save happened. The first file is
        /// created by the direct SaveXml call in the Default getter, not through this method.
        /// </summary>
        public void Save()
        {
            try
            {
                if (FileUtil.CanReadFile(AppGlobals.StudioSettingsPath))
                    AppGlobals.StudioSettingsPath.SaveXml(this);
            }
            catch (Exception e)
            {
                BRADATOLog.Instance.Log(e);
            }
        }

        /// <summary>
        /// Changes inside UIState save on their own through its override; this setter only reacts
        /// when a different UIState object is assigned.
        /// </summary>
        public UIState UIState
        {
            get => uiState;
            set
            {
                if (uiState == value) return;
                uiState = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// As with UIState, only assigning a new object is seen here. TuningPreferences does not
        /// override OnPropertyChanged, so its flags reach disk only when something else calls Save.
        /// </summary>
        public TuningPreferences TuningPreferences
        {
            get => tuningPreferences; set
            {
                if (tuningPreferences == value) return;
                tuningPreferences = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Static, so it is shared by all Settings instances and also read by UIState. It gates
        /// every automatic save and is set by the Default getter.
        /// </summary>
        public static bool Initialized;
        private bool modelViewerShowGridLines;
        private string modelViewerBackgroundColor;
        private List<FilePickerSavePreference> fileTypePreferences;
        private string simsDocumentsPath;
        private string simsScreenshotsPath;
        private bool showFileInExplorer;
        private bool loadSDX;
        private string lastBoneTransformOption;
        private string creatorName;
        private string blenderPath;
        private string gamePath;
        private string uiCulture;
        private string culture;
        private bool autoFootprintHeight;
        private CloneObjectOptions selectiveCloneOptions;
        private bool enableHardwareRendering;
        private int numberOfRecentProjects;
        private bool rememberWindowSize;
        private bool autoresizeWallTextures;
        private List<string> recentProjects;
        private double mainWindowHeight;
        private double mainWindowWidth;
        private string windowState;
        private double mainWindowLeft;
        private double mainWindowTop;
        private CloneObjectOptions objectCustomCloneOptions;
        private bool hidePackIconForStandalones;
        private bool showSwatchNumbers;
        private bool enableDragAndDropSwatchReordering;
        private string simsTrayFolder;
        private string packageUnmergeOutputFolder;
        private string packageUnmergeStartFolder;
        private string windowsTheme;
        private BoneRotationMode boneRotationMode;
        private UIState uiState;
        private TuningPreferences tuningPreferences;
    }

    /// <summary>
    /// Groups three on/off tuning options. Each setter follows the same compare, mark-changed,
    /// notify pattern as Settings.
    /// </summary>
    public class TuningPreferences : ViewModelBase
    {
        private bool includeClassNamesInComments;
        private bool extractUseEANaming;
        private bool extractUseSubfolders;

        public bool IncludeClassNamesInComments
        {
            get => includeClassNamesInComments;
            set
            {
                if (includeClassNamesInComments == value) return;
                includeClassNamesInComments = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ExtractUseEANaming
        {
            get => extractUseEANaming;
            set
            {
                if (extractUseEANaming == value) return;
                extractUseEANaming = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public bool ExtractUseSubfolders
        {
            get => extractUseSubfolders;
            set
            {
                if (extractUseSubfolders == value) return;
                extractUseSubfolders = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
    }
}
