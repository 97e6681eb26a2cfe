/*
 * Describes one selectable markup option: a required localized name, an optional multiplier and an
 * optional selected flag. Optional values use nullable fields, with getter defaults of 0.0f and
 * false. ShouldSerialize methods report whether a value was stored. Setters skip equal input, then
 * set IsChanged and raise OnPropertyChanged.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class RetailMarkupMultiplierEntry : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private LocalizedString __pbn__name;
        private float? __pbn__multiplier;
        private bool? __pbn__is_selected;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public LocalizedString name
        {
            get => this.__pbn__name;
            set
            {
                if (object.Equals(this.__pbn__name, value))
                    return;
                this.__pbn__name = value;
                IsChanged = true;
                OnPropertyChanged(nameof(name));
            }
        }

        [ProtoMember(2)]
        public float multiplier
        {
            // An unset multiplier reads 0.0f, the same as a stored 0. ShouldSerializemultiplier is
            // the only way to tell them apart.
            get => this.__pbn__multiplier ?? 0.0f;
            set
            {
                // NaN never compares equal, so each NaN assignment is stored and reported.
                if ((double)this.multiplier == (double)value)
                    return;
                this.__pbn__multiplier = new float?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(multiplier));
            }
        }

        public bool ShouldSerializemultiplier() => this.__pbn__multiplier.HasValue;
        public void Resetmultiplier() => this.__pbn__multiplier = new float?();

        [ProtoMember(3)]
        public bool is_selected
        {
            get => this.__pbn__is_selected ?? false;
            set
            {
                // Each entry tracks only its own flag. Nothing in this class clears is_selected on
                // other entries.
                if (this.is_selected == value)
                    return;
                this.__pbn__is_selected = new bool?(value);
                IsChanged = true;
                OnPropertyChanged(nameof(is_selected));
            }
        }

        public bool ShouldSerializeis_selected() => this.__pbn__is_selected.HasValue;
        public void Resetis_selected() => this.__pbn__is_selected = new bool?();
    }
}
