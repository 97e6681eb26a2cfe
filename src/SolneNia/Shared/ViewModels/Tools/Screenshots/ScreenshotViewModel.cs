/*
 * Presents one screenshot PNG file, whose path is held in f, as an item of a manager's list. It
 * reads the screenshot's properties from the file's "prOP" chunk on first use. It builds a
 * thumbnail on demand and offers commands to toggle memory state and to delete the file. Changes
 * to comment, type_id or memory_id on the loaded properties trigger Save, which rewrites the whole
 * PNG with the updated chunk. The manager is held through a WeakReference, so ScreenshotManager
 * returns null once the manager has been collected. Dispose unhooks the properties handler and
 * releases the thumbnail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using SolneNia.Resources;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Tools.Screenshots
{
    public class ScreenshotViewModel : ViewModelBase, IDisposable
    {
        private string f;
        private WeakReference _ScreenshotManager;
        public ScreenshotManagerViewModel ScreenshotManager => (_ScreenshotManager.Target as ScreenshotManagerViewModel);
        public ScreenshotViewModel(ScreenshotManagerViewModel manager, string f)
        {
            this.f = f;
            this._ScreenshotManager = new WeakReference(manager);
            // Clearing sets memory_id to 0. Otherwise the lowest positive id not used by any
            // screenshot in the manager is picked. For example, ids {1, 2, 4} in use gives 3.
            ToggleMemory = new GenericUserCommand(() =>
            {
                if (Properties.memory_id != 0)
                {
                    Properties.memory_id = 0;
                }
                else
                {
                    var ids = new HashSet<int>(ScreenshotManager.Screenshots.Where(x => x.Properties.memory_id != 0).Select(x => x.Properties.memory_id));

                    int id = 1;
                    while (ids.Contains(id)) { id++; }

                    // A memory needs a type, so a screenshot with none is given Happy before the
                    // id is set. Each of these two field changes saves the file on its own.
                    if (Properties.type_id == MemoryUID.None)
                    {
                        Properties.type_id = MemoryUID.Happy;
                    }
                    // This raises the properties' change notice, and Properties_PropertyChanged
                    // then rewrites the file immediately.
                    Properties.memory_id = id;
                }
                // The OnPropertyChanged override chains the IsMemory notice to
                // ToggleMemoryCommandText.
                OnPropertyChanged(nameof(IsMemory));
                OnPropertyChanged(nameof(IsNotMemory));
            });
            DeleteCommand = new GenericUserCommand(() =>
            {
                // If the file is already gone, the item is simply dropped from the list. If
                // Bin.Throw throws, the error is logged and shown, and the item stays listed.
                if (ScreenshotManager.Window.Confirm(Strings.tools_screenshot_manager_delete_screenshot_confirm_message, Strings.editor_delete))
                {
                    if (File.Exists(this.f))
                    {
                        try
                        {
                            Bin.Throw(this.f);
                        }
                        catch (Exception e)
                        {
                            SolneNia.Logging.BRADATOLog.Instance.Log(e);
                            ScreenshotManager.Window.Alert(Strings.tools_screenshot_manager_error_unable_to_delete, null);
                            return;
                        }
                    }
                    // The item is removed before Dispose so the list no longer shows an item whose
                    // handler and image are released.
                    ScreenshotManager.Screenshots.Remove(this);
                    Dispose();
                }
            });
        }

        public List<ScreenshotMemoryTypeViewModel> MemoryTypes => ScreenshotManager.MemoryTypes;

        ScreenshotMemoryTypeViewModel selected_memory_type;
        public ScreenshotMemoryTypeViewModel SelectedMemoryType
        {
            get
            {
                if (selected_memory_type == null)
                {
                    // On first read, picks the entry matching the stored type_id, falling back to
                    // the first entry. First throws if MemoryTypes is empty.
                    selected_memory_type = MemoryTypes.FirstOrDefault(x => x.Value == Properties?.type_id) ?? MemoryTypes.First();
                }
                return selected_memory_type;
            }
            set
            {
                if (object.Equals(selected_memory_type, value))
                {
                    return;
                }
                // The notice raised below reaches the override, which writes the choice into
                // Properties.type_id, and that change saves the file.
                selected_memory_type = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedMemoryType));
            }
        }
        public string ToggleMemoryCommandText => IsMemory ? "Remove Memory" : "Make Memory";
        /// <summary>
        /// A lifted comparison, so a null Properties gives false rather than throwing.
        /// </summary>
        public bool IsMemory => Properties?.memory_id > 0;
        public bool IsNotMemory => !IsMemory;
        ICommand toggleMemoryCommand;
        public ICommand ToggleMemory
        {
            get => toggleMemoryCommand;
            set
            {
                if (object.Equals(toggleMemoryCommand, value))
                {
                    return;
                }
                toggleMemoryCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ToggleMemory));
            }
        }
        ICommand deleteCommand;
        public ICommand DeleteCommand
        {
            get => deleteCommand;
            set
            {
                if (object.Equals(deleteCommand, value))
                {
                    return;
                }
                deleteCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DeleteCommand));
            }
        }

        /// <summary>
        /// Adds dependent work to notices. IsMemory also refreshes the button text.
        /// SelectedMemoryType is written back to the stored type_id, with a null selection stored
        /// as MemoryUID.None.
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(IsMemory):
                    OnPropertyChanged(nameof(ToggleMemoryCommandText));
                    break;
                case nameof(SelectedMemoryType):
                    Properties.type_id = this.SelectedMemoryType?.Value ?? MemoryUID.None;
                    break;
            }
        }
        public string CommentText
        {
            get => Properties?.comment;
            // Writing through to Properties.comment raises its change notice, which saves the
            // file.
            set
            {
                if (string.Equals(CommentText, value, StringComparison.Ordinal))
                {
                    return;
                }
                if (Properties != null && Properties.comment != value)
                {
                    Properties.comment = value;
                }
                IsChanged = true;
                OnPropertyChanged(nameof(CommentText));
            }
        }
        /// <summary>
        /// Only these three fields save on change. like_count, share, favorite and Version changes
        /// do not reach Save from here.
        /// </summary>
        void Properties_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Sims4ScreenshotProperties.comment):
                case nameof(Sims4ScreenshotProperties.type_id):
                case nameof(Sims4ScreenshotProperties.memory_id):
                    Save();
                    break;
            }
        }
        /// <summary>
        /// Writes the new PNG to a temp file first and then copies it over the original, because
        /// the original is open for reading while the output is produced.
        /// </summary>
        public void Save()
        {
            var tf = Path.GetTempFileName();
            using (var bit = File.OpenWrite(tf))
            using (var fs = File.OpenRead(this.f))
            {
                TC.CreateImage().LoadStream(fs);
                var parser = new PNGParser(fs);
                // Reuses the existing properties chunk or creates one, so the file never ends up
                // with two.
                var chunk_properties = parser.Chunks.FirstOrDefault(x => x.Type == "prOP");
                if (chunk_properties == null)
                {
                    chunk_properties = new PNGChunk()
                    {
                        Type = "prOP"
                    };
                    parser.Chunks.Insert(parser.Chunks.Count - 1, chunk_properties); // Insert before IEND chunk
                }
                using (var ms = new MemoryStream())
                {
                    // The whole property block is serialized into the chunk's data, replacing what
                    // it held before.
                    Properties.Write(ms);
                    ms.Flush();
                    ms.Position = 0;
                    chunk_properties.Data = ms.ToArray();
                }
                parser.Save(bit);
            }
            File.Copy(tf, this.f, true);
            File.Delete(tf);
        }

        IBitmap _image;
        /// <summary>
        /// After Dispose, reading Properties again reloads it from the file and rehooks the
        /// handler.
        /// </summary>
        public void Dispose()
        {
            if (_properties != null)
            {
                _properties.PropertyChanged -= Properties_PropertyChanged;
                _properties = null;
            }
            _image?.Dispose();
            _image = null;
        }
        public bool HasChanges => Properties.IsChanged;
        /// <summary>
        /// Cached thumbnail. The full-size image is loaded, resized to 180, and then disposed, so
        /// only the small copy stays in memory.
        /// </summary>
        public IBitmap Image
        {
            get
            {
                if (_image == null)
                {
                    using (var fs = File.OpenRead(this.f))
                    {
                        using (var im = TC.CreateImage())
                        {
                            im.LoadStream(fs);
                            _image = im.Resize(180);
                        }
                    }
                }
                return _image;
            }
        }
        /// <summary>
        /// Loads a new full-size image on every access and does not cache or dispose it, so the
        /// caller owns the result.
        /// </summary>
        public IBitmap ImageFull
        {
            get
            {
                using (var fs = File.OpenRead(this.f))
                {
                    var im = TC.CreateImage();
                    im.LoadStream(fs);
                    return im;
                }
            }
        }
        Sims4ScreenshotProperties _properties;
        /// <summary>
        /// Loaded lazily from the file. When there is no prOP chunk, the constructor defaults
        /// remain: version 4 and no entries.
        /// </summary>
        public Sims4ScreenshotProperties Properties
        {
            get
            {
                if (_properties == null)
                {
                    _properties = new Sims4ScreenshotProperties();
                    using (var fs = File.OpenRead(this.f))
                    {
                        var parser = new PNGParser(fs);
                        var chunk_properties = parser.Chunks.FirstOrDefault(x => x.Type == "prOP");
                        if (chunk_properties?.Data != null)
                        {
                            using (var ms = new MemoryStream(chunk_properties.Data))
                            {
                                _properties.Read(ms);
                            }
                        }
                        // The handler is attached only after Read, so filling the object from the
                        // file does not trigger saves.
                        _properties.PropertyChanged += Properties_PropertyChanged;
                    }
                    // _properties is already assigned at this point, so Save's use of Properties
                    // returns this instance instead of loading it again.
                    if (_properties.Version == 0)
                    {
                        _properties.Version = 4;
                        Save();
                    }
                }
                return _properties;
            }
        }
    }
}
