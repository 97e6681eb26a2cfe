/*
 * Holds the on/off switches for an object clone operation as a bindable view model that can also
 * be saved and loaded with XmlSerializer. Each public property reads its own backing field. Its
 * setter returns early when the value is unchanged; otherwise it stores the value, marks the
 * instance as changed through IsChanged and raises a property-changed notification for that one
 * property. The constructors write the fields directly, so building an instance raises no
 * notifications. Two switches carry XmlIgnore, so the serializer neither writes nor reads them.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using SolneNia.ViewModels;

namespace SolneNia.Core
{
    /// <summary>
    /// IsChanged and OnPropertyChanged come from ViewModelBase. No property here reads another, so
    /// each setter notifies only its own name and never touches a sibling switch.
    /// </summary>
    public class CloneObjectOptions : ViewModelBase
    {
        /// <summary>
        /// Backing fields, one per property. After construction they change only through the
        /// property setters, which keeps IsChanged and the notifications in step with the stored
        /// values.
        /// </summary>
        private bool _cloneIcon;
        private bool _cloneRig;
        private bool _cloneSlot;
        private bool _cloneModel;
        private bool _cloneFootprint;
        private bool _cloneProductStyle;
        private bool _cloneString;
        private bool _renumber;
        private bool _cloneLite;
        private bool _cloneMtbl;
        private bool _cloneAll;
        private bool _externalize;
        private bool _lowInstance;
        private bool _sequential;
        private bool _cloneTextures;
        private bool _cloneDefinition;
        private bool _cloneCatalog;
        private bool _cloneThumbnails;
        private bool _cloneCutouts;

        /// <summary>
        /// XmlSerializer needs this parameterless form to create an instance before it fills in the
        /// saved properties. Passing true for clone_icon matches that parameter's default, so the
        /// result equals calling the full constructor with no arguments: product style, all,
        /// externalize and low instance are off, and every other switch is on.
        /// </summary>
        public CloneObjectOptions() : this(true) { }

        /// <summary>
        /// Every parameter is optional, so named arguments are the easy way to call this.
        /// Positional callers must follow this order, in which clone_cutouts comes before
        /// clone_thumbnails even though the fields and properties list those two the other way
        /// round.
        /// </summary>
        public CloneObjectOptions(bool clone_icon = true, bool clone_rig = true, bool clone_slot = true, bool clone_model = true, bool clone_footprint = true,
            bool clone_product_style = false, bool clone_string = true, bool renumber = true, bool clone_lite = true, bool clone_mtbl = true, bool clone_all = false,
            bool externalize = false, bool low_instance = false, bool sequential = true, bool clone_textures = true, bool clone_definition = true, bool clone_catalog = true,
            bool clone_cutouts = true, bool clone_thumbnails = true)
        {
            // Fields are assigned directly rather than through the properties, so construction
            // leaves IsChanged as the base class set it and no listener receives a PropertyChanged
            // event.
            _cloneIcon = clone_icon;
            _cloneRig = clone_rig;
            _cloneSlot = clone_slot;
            _cloneModel = clone_model;
            _cloneFootprint = clone_footprint;
            _cloneProductStyle = clone_product_style;
            _cloneString = clone_string;
            _renumber = renumber;
            _cloneLite = clone_lite;
            _cloneMtbl = clone_mtbl;
            _cloneAll = clone_all;
            _externalize = externalize;
            _lowInstance = low_instance;
            _sequential = sequential;
            _cloneTextures = clone_textures;
            _cloneDefinition = clone_definition;
            _cloneCatalog = clone_catalog;
            _cloneCutouts = clone_cutouts;
            _cloneThumbnails = clone_thumbnails;
        }

        public bool CloneThumbnails
        {
            get => _cloneThumbnails;
            set
            {
                // An equal value returns here. Re-assigning the current value, as a two-way
                // binding may do, therefore neither marks the options as changed nor raises an
                // event.
                if (_cloneThumbnails == value) return;
                if (value.Equals(_cloneThumbnails)) return;
                _cloneThumbnails = value;
                // IsChanged is set before the notification, so a PropertyChanged handler that
                // inspects IsChanged already sees true.
                IsChanged = true;
                OnPropertyChanged(nameof(CloneThumbnails));
            }
        }

        public bool CloneCutouts
        {
            get => _cloneCutouts;
            set
            {
                if (_cloneCutouts == value) return;
                if (value.Equals(_cloneCutouts)) return;
                _cloneCutouts = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneCutouts));
            }
        }

        public bool CloneDefinition
        {
            get => _cloneDefinition;
            set
            {
                if (_cloneDefinition == value) return;
                if (value.Equals(_cloneDefinition)) return;
                _cloneDefinition = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneDefinition));
            }
        }

        public bool CloneCatalog
        {
            get => _cloneCatalog;
            set
            {
                if (_cloneCatalog == value) return;
                if (value.Equals(_cloneCatalog)) return;
                _cloneCatalog = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneCatalog));
            }
        }

        public bool CloneTextures
        {
            get => _cloneTextures;
            set
            {
                if (_cloneTextures == value) return;
                if (value.Equals(_cloneTextures)) return;
                _cloneTextures = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneTextures));
            }
        }

        public bool Sequential
        {
            get => _sequential;
            set
            {
                if (_sequential == value) return;
                if (value.Equals(_sequential)) return;
                _sequential = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Sequential));
            }
        }

        public bool LowInstance
        {
            get => _lowInstance;
            set
            {
                if (_lowInstance == value) return;
                if (value.Equals(_lowInstance)) return;
                _lowInstance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LowInstance));
            }
        }

        /// <summary>
        /// XmlIgnore keeps this switch out of the saved XML. After a load it holds the
        /// parameterless constructor's value, false, whatever it was when the options were saved.
        /// </summary>
        [XmlIgnore]
        public bool Externalize
        {
            get => _externalize;
            set
            {
                if (_externalize == value) return;
                if (value.Equals(_externalize)) return;
                _externalize = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Externalize));
            }
        }

        /// <summary>
        /// Changing CloneAll updates only its own field. The individual clone switches keep their
        /// current values whichever way CloneAll is set.
        /// </summary>
        public bool CloneAll
        {
            get => _cloneAll;
            set
            {
                if (_cloneAll == value) return;
                if (value.Equals(_cloneAll)) return;
                _cloneAll = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneAll));
            }
        }

        public bool CloneMtbl
        {
            get => _cloneMtbl;
            set
            {
                if (_cloneMtbl == value) return;
                if (value.Equals(_cloneMtbl)) return;
                _cloneMtbl = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneMtbl));
            }
        }

        public bool Renumber
        {
            get => _renumber;
            set
            {
                if (_renumber == value) return;
                if (value.Equals(_renumber)) return;
                _renumber = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Renumber));
            }
        }

        public bool CloneLite
        {
            get => _cloneLite;
            set
            {
                if (_cloneLite == value) return;
                if (value.Equals(_cloneLite)) return;
                _cloneLite = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneLite));
            }
        }

        public bool CloneString
        {
            get => _cloneString;
            set
            {
                if (_cloneString == value) return;
                if (value.Equals(_cloneString)) return;
                _cloneString = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneString));
            }
        }

        /// <summary>
        /// Also excluded from XML, like Externalize. It comes back as false after a load because
        /// the parameterless constructor leaves clone_product_style at its false default.
        /// </summary>
        [XmlIgnore]
        public bool CloneProductStyle
        {
            get => _cloneProductStyle;
            set
            {
                if (_cloneProductStyle == value) return;
                if (value.Equals(_cloneProductStyle)) return;
                _cloneProductStyle = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneProductStyle));
            }
        }

        public bool CloneFootprint
        {
            get => _cloneFootprint;
            set
            {
                if (_cloneFootprint == value) return;
                if (value.Equals(_cloneFootprint)) return;
                _cloneFootprint = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneFootprint));
            }
        }

        public bool CloneSlot
        {
            get => _cloneSlot;
            set
            {
                if (_cloneSlot == value) return;
                if (value.Equals(_cloneSlot)) return;
                _cloneSlot = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneSlot));
            }
        }

        public bool CloneModel
        {
            get => _cloneModel;
            set
            {
                if (_cloneModel == value) return;
                if (value.Equals(_cloneModel)) return;
                _cloneModel = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneModel));
            }
        }

        public bool CloneRig
        {
            get => _cloneRig;
            set
            {
                if (_cloneRig == value) return;
                if (value.Equals(_cloneRig)) return;
                _cloneRig = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneRig));
            }
        }

        /// <summary>
        /// CloneIcon is the one switch the parameterless constructor sets explicitly. It receives
        /// the same true that its default would give.
        /// </summary>
        public bool CloneIcon
        {
            get => _cloneIcon;
            set
            {
                if (_cloneIcon == value) return;
                if (value.Equals(_cloneIcon)) return;
                _cloneIcon = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CloneIcon));
            }
        }
    }
}
