/*
 * Keeps a reference to a game resource, stored in Value as type, group and instance in hex
 * separated by colons. The allowed types come from the resource_types attribute and may be tuning
 * types that stand for another resource type. TypeRenames and its reverse translate between the
 * two, so pickers and lookups use resource types while Value keeps a tuning type. Setting
 * SelectedItem from the picker, LoadData or CustomizeCommand rewrites Value, Path and Comment, and
 * Instance, Group and TypeId parse Value back. CustomizeCommand copies the selected resource into
 * the current package under a new name.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.Shared.IO.Audio;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class ResourceKeyReferenceModel : TunableElementModel
    {
        /// <summary>
        /// Allowed types as written in the resource_types attribute, which may be tuning types.
        /// </summary>
        protected uint[] types;

        ResourceKeyReference selectedItem;
        public ResourceKeyReference SelectedItem
        {
            get => selectedItem;
            set
            {
                if (Equals(selectedItem, value))
                    return;

                selectedItem = value;
                IsChanged = true;
                // SelectedItemName depends on Path, which is updated only when the SelectedItem
                // change is handled, so the names are raised again after that.
                OnPropertyChanged(nameof(HasSelectedItem));
                OnPropertyChanged(nameof(SelectedItemName));
                OnPropertyChanged(nameof(CanCustomize));
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        public bool HasSelectedItem => SelectedItem != null;
        /// <summary>
        /// A non-empty Path wins over the item's name, e.g. a/b/icon.png shows as icon.
        /// </summary>
        public string SelectedItemName => SelectedItem != null ? (string.IsNullOrWhiteSpace(Path) ? SelectedItem.Name : System.IO.Path.GetFileNameWithoutExtension(Path)) : "[None]";

        ICommand chooseValueCommand;
        public ICommand ChooseValueCommand
        {
            get => chooseValueCommand;
            protected set
            {
                if (Equals(chooseValueCommand, value))
                    return;

                chooseValueCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ChooseValueCommand));
            }
        }

        ICommand customizeCommand;
        public ICommand CustomizeCommand
        {
            get => customizeCommand;
            protected set
            {
                if (Equals(customizeCommand, value))
                    return;

                customizeCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CustomizeCommand));
            }
        }

        ICommand locateReferenceCommand;
        public ICommand LocateReferenceCommand
        {
            get => locateReferenceCommand;
            protected set
            {
                if (Equals(locateReferenceCommand, value))
                    return;

                locateReferenceCommand = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LocateReferenceCommand));
            }
        }

        public static IDictionary<uint, List<uint>> TypeRenames = new Dictionary<uint, List<uint>>()
        {
            { DSTImageResource.Type, new List<uint>(){DSTImageResource.TuningType, DSTImageResource.TuningType2 } },
            { AudioConfigurationResource.Type, new List<uint>(){AudioConfigurationResource.TuningType } }
        };

        /// <summary>
        /// Inverts TypeRenames so each tuning type maps to its resource type; both image tuning
        /// types map back to the image resource type.
        /// </summary>
        public static IDictionary<uint, uint> TypeRenameReverse = TypeRenames.SelectMany(t => t.Value, (t, tt) => new { k = tt, v = t.Key }).ToDictionary(x => x.k, x => x.v);

        /// <summary>
        /// The resource types that the tuning's types stand for, e.g. an image tuning type gives
        /// the image resource type.
        /// </summary>
        public uint[] RealTypes => types.Select(x => new { v = x, rv = TypeRenameReverse.ContainsKey(x) ? TypeRenameReverse[x] : x }).Select(a => a.rv).ToArray();

        public ResourceKeyReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            // Each comma-separated hex entry has its leading 0 and x characters trimmed, e.g.
            // 0x0000ABCD becomes ABCD and is read as 0xABCD.
            types = xe.Attribute("resource_types").Value.Split(',').Select(x => x.TrimStart('0', 'x')).Select(x => Convert.ToUInt32(x, 16)).ToArray();

            ChooseValueCommand = new GenericAsyncUserCommand(async () =>
            {
                var types = RealTypes;
                var dlg_model = new ResourceKeyPickerViewModel(types);
                if (await Document.Window.PickTuningInstance(dlg_model))
                    SelectedItem = dlg_model.SelectedItem;
            });

            CustomizeCommand = new GenericAsyncUserCommand(async () =>
            {
                var types = RealTypes;

                var currentType = SelectedItem.Type;
                // Global files are searched by resource type, so a selection holding a tuning type
                // is mapped back first.
                var existing = AppModel.Instance.GlobalFiles.Find(TypeRenameReverse.TryGetValue(currentType, out var t) ? t : currentType, ulong.Parse(SelectedItem.Instance));


                if (existing != null)
                {
                    var clsType = WarehouseResourceClassMap.Instance.GetResourceType(existing.Type);
                    var _existing = existing.Data(clsType);

                    var name = "";
                    if (_existing is IDisplayName d_name)
                        name = d_name.DisplayName;
                    // Falls back to the shown name when the resource has no display name.
                    if (string.IsNullOrWhiteSpace(name))
                        name = SelectedItemName;

                    var customName = await Document.Window.GetNewTuningName(name);

                    // A blank name stops here and leaves the selection alone.
                    if (!string.IsNullOrWhiteSpace(customName))
                    {
                        var newPackedResource = _existing.Copy();
                        // The copy keeps type and group and gets a new instance hashed from the
                        // old decimal instance followed by the custom name, e.g. instance 42 and
                        // name Foo hash the text 42Foo.
                        newPackedResource.Key.Set(new ResourceKey(existing.Type, existing.Group, FNV.Hash64(existing.Instance.ToString() + customName)));

                        AppModel.Instance.CurrentDocument.Package.Add(newPackedResource, DBPFCompressionType.Zlib);

                        // The new selection carries the resource type; OnPropertyChanged turns it
                        // back into an allowed tuning type for Value.
                        SelectedItem = new ResourceKeyReference()
                        {
                            Type = newPackedResource.Key.Type,
                            Group = newPackedResource.Key.Group,
                            Instance = newPackedResource.Key.Instance.ToString(),
                            Name = customName,
                        };
                    }
                }
            });
        }

        public ulong Instance
        {
            get
            {
                var split = Value.Split(':');

                // A Value that does not split into exactly three parts gives 0; each part is read
                // as hex.
                return split.Length == 3 ? Convert.ToUInt64(split[2], 16) : 0;
            }
        }

        public uint Group
        {
            get
            {
                var split = Value.Split(':');

                return split.Length == 3 ? Convert.ToUInt32(split[1], 16) : 0;
            }
        }

        public uint TypeId
        {
            get
            {
                var split = Value.Split(':');

                return split.Length == 3 ? Convert.ToUInt32(split[0], 16) : 0;
            }
        }

        public override void OnPropertyChanged(string propertyName)
        {
            // Value and Path are written here, before the base handler runs.
            if (propertyName == nameof(SelectedItem))
            {
                var type = 0U;
                var group = 0U;
                var instance = 0UL;

                if (SelectedItem != null)
                {
                    type = SelectedItem.Type;
                    group = SelectedItem.Group;
                    instance = ulong.Parse(SelectedItem.Instance);
                }

                // A resource type with tuning aliases is written as the first alias this element
                // allows; if none is allowed the result is 0 and the next step applies.
                if (TypeRenames.ContainsKey(type))
                    type = TypeRenames[type].FirstOrDefault(x => types.Contains(x));

                // This also covers no selection: Value then gets the first allowed type with group
                // and instance 0.
                if (type == 0U)
                    type = types.FirstOrDefault();

                // Fixed widths of 8, 8 and 16 upper-case hex digits, e.g. type 0xABCD, group 0 and
                // instance 1 give 0000ABCD:00000000:0000000000000001.
                Value = $"{type:X8}:{group:X8}:{instance:X16}";
                Path = SelectedItem?.Path;
                Comment = SelectedItem != null ? SelectedItem.Name ?? "" : null;


                OnPropertyChanged(nameof(HasSelectedItem));
                OnPropertyChanged(nameof(SelectedItemName));
            }

            base.OnPropertyChanged(propertyName);
        }

        public override XElement EmitClientBinaryData()
        {
            return base.EmitClientBinaryData();
        }

        public override XElement SaveData()
        {
            return base.SaveData();
        }


        protected virtual void OnValueChanged(ResourceKeyReference x)
        {
            if (x == null)
            {
                // A null reference becomes a [None] placeholder with instance 0, which makes
                // CanCustomize false and writes a zero key into Value.
                SelectedItem = new ResourceKeyReference()
                {
                    Name = "[None]",
                    Instance = "0",
                    Type = 0,
                };
            }
            else
            {
                Comment = x == null ? null : x.Name;
                SelectedItem = x;
            }
        }

        public IResourceKeyReferenceRepository ResourceKeyRepository => TuningEditorData.ResourceKeyRepository;
        public IEnumerable<ResourceKeyReference> Values => ResourceKeyRepository.FindAll(RealTypes);
        /// <summary>
        /// False with no selection, for an instance that is not a number, and for instance 0.
        /// </summary>
        public bool CanCustomize => ulong.TryParse(SelectedItem?.Instance, out var instance) && instance != 0;

        public override void LoadData(XElement e)
        {
            base.LoadData(e);

            // Instance is parsed from the Value the base just loaded, and the lookup is limited to
            // the resource types.
            SelectedItem = ResourceKeyRepository.Find(Instance, RealTypes);
        }
    }
}
