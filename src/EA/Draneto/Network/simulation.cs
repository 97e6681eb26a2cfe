/*
 * Protocol-buffer message types for weather, lunar tooltip and vehicle data, serialized by
 * protobuf-net and also usable as view models through ViewModelBase. Scalar and array properties
 * route writes through setters that return early on equal values and otherwise set IsChanged and
 * raise OnPropertyChanged, so bindings see only real changes. List properties are get-only
 * collections filled in place. Each type keeps an extension object so that fields it does not
 * declare survive a read and re-write.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System.Collections.Generic;

namespace EA.Draneto.Network;

[ProtoContract]
public class SeasonWeatherInterpolations : ViewModelBase, IExtensible
{
    /// <summary>
    /// Holds field data read from the wire that no member maps to. protobuf-net reaches it through
    /// GetExtensionObject, which creates it on demand only when createIfMissing is true.
    /// </summary>
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Get-only and created up front, so the deserializer appends repeated field 1 entries into
    /// this list. Adding or removing items raises no property change and leaves IsChanged
    /// untouched.
    /// </summary>
    [ProtoMember(1)]
    public List<SeasonWeatherInterpolationMessage> season_weather_interlops { get; } = new();
}
[ProtoContract]
public class PersistableWeatherService : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public List<RegionWeather> region_weathers { get; } = new();
}
[ProtoContract]
public class UiWeatherUpdate : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private long[] _weather_type_enums;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public long[] weather_type_enums
        {
            get => this._weather_type_enums;
            set
            {
                // object.Equals on arrays compares references, so assigning a new array with the
                // same contents still counts as a change and notifies. Changing elements of the
                // current array in place notifies nothing.
                if (object.Equals(this._weather_type_enums, value))
                    return;
                this._weather_type_enums = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof (weather_type_enums));
            }
        }
}
[ProtoContract]
public class UiWeatherForecastUpdate : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong[] _forecast_instance_ids;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong[] forecast_instance_ids
        {
            get => this._forecast_instance_ids;
            set
            {
                if (object.Equals(this._forecast_instance_ids, value))
                    return;
                this._forecast_instance_ids = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof (forecast_instance_ids));
            }
        }
}
[ProtoContract]
public class UiLunarEffectTooltipUpdate : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;
    private uint _current_moon_phase;
    private LocalizedString _tooltip_text;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0, the default that would
        /// otherwise be left out.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public uint current_moon_phase
        {
            get => this._current_moon_phase;
            set
            {
                if (this._current_moon_phase == value)
                    return;
                this._current_moon_phase = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof (current_moon_phase));
            }
        }

        [ProtoMember(2)]
        public LocalizedString tooltip_text
        {
            get => this._tooltip_text;
            set
            {
                if (object.Equals(this._tooltip_text, value))
                    return;
                this._tooltip_text = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof (tooltip_text));
            }
        }
}
[ProtoContract]
public class VehicleData : ViewModelBase, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public List<VehicleControl> controls { get; } = new();
}
