/*
 * Keeps UI layout state that is saved with the settings: column widths and the overall width for a
 * warehouse list, plus the last selected tab and build type. Defaults come from the field
 * initialisers. Each property setter skips equal values, marks IsChanged and raises
 * OnPropertyChanged. That override saves the application settings once Settings.Initialized is
 * true, then raises the base notification.
 */
using SolneNia.ViewModels;
using System;
using SolneNia.Logging;
using SolneNia.Shared;

namespace SolneNia
{
    public class UIState : ViewModelBase
    {
        /// <summary>
        /// Width of the display name column; the other width properties follow the same compare,
        /// mark-changed, notify pattern.
        /// </summary>
        public double WarehouseColumnDisplayNameWidth
        {
            get
            {
                return _warehouseColumnDisplayNameWidth;
            }
            set
            {
                if (_warehouseColumnDisplayNameWidth == value) return;
                _warehouseColumnDisplayNameWidth = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public double WarehouseColumnFilesizeWidth
        {
            get
            {
                return _warehouseColumnFilesizeWidth;
            }
            set
            {
                if (_warehouseColumnFilesizeWidth == value) return;
                _warehouseColumnFilesizeWidth = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public double WarehouseColumnInstanceWidth { 
            get => _warehouseColumnInstanceWidth;
            set
            {
                if (_warehouseColumnInstanceWidth == value) return;
                _warehouseColumnInstanceWidth = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public double WarehouseColumnGroupWidth
        {
            get
            {
                return _warehouseColumnGroupWidth;
            }
            set
            {
                if (_warehouseColumnGroupWidth == value) return;
                _warehouseColumnGroupWidth = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public double WarehouseColumnTypeWidth
        {
            get
            {
                return _warehouseColumnTypeWidth;
            }
            set
            {
                if (_warehouseColumnTypeWidth == value) return;
                _warehouseColumnTypeWidth = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public double WarehouseColumnThumbnailWidth
        {
            get
            {
                return _warehouseColumnThumbnailWidth;
            }
            set
            {
                if (_warehouseColumnThumbnailWidth == value) return;
                _warehouseColumnThumbnailWidth = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public double WarehouseListWidth
        {
            get
            {
                return _warehouseListWidth;
            }
            set
            {
                if (_warehouseListWidth == value) return;
                _warehouseListWidth = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string LastSelectedTab
        {
            get => _lastSelectedTab;
            set
            {
                if (_lastSelectedTab == value) return;
                _lastSelectedTab = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string LastSelectedBuildType
        {
            get => _lastSelectedBuildType;
            set
            {
                if (_lastSelectedBuildType == value) return;
                _lastSelectedBuildType = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Starting values for a new UIState; a loaded settings file can replace them.
        /// </summary>
        private double _warehouseColumnDisplayNameWidth = 180;
        private double _warehouseColumnFilesizeWidth = 60;
        private double _warehouseColumnInstanceWidth = 120;
        private double _warehouseColumnGroupWidth = 60;
        private double _warehouseColumnTypeWidth = 180;
        private double _warehouseColumnThumbnailWidth = 20;
        private double _warehouseListWidth = 500;
        private string _lastSelectedBuildType = "WallPrototype";
        /// <summary>
        /// Starts as null, unlike the build type, so no tab is remembered until one is set.
        /// </summary>
        private string _lastSelectedTab;

        /// <summary>
        /// Saves whatever Settings object AppModel.Instance.Settings returns rather than a
        /// reference held here, so each change writes that full Settings object. The save comes
        /// before the base notification, so listeners run after the write has been attempted.
        /// </summary>
        public override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // While Initialized is false, for example before the first Settings.Default access
            // finishes, changes stay in memory only.
            if (Settings.Initialized)
            {
                // Settings.Save already logs its own errors. This catch also covers failures in
                // reaching AppModel.Instance.Settings, so a failed save never stops the property
                // notification below.
                try
                {
                    AppModel.Instance.Settings.Save();
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                }
            }

            base.OnPropertyChanged(propertyName);
        }
    }



}
