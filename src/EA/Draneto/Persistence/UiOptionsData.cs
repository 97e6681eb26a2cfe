/*
 * Stores two UI flags for a save as a protobuf-net message, each backed by a nullable field so an
 * absent flag can be told apart from a stored one.
 */
using SolneNia.ViewModels;
using System.ComponentModel;

namespace EA.Draneto.Persistence;

/// <summary>
/// An EA save-data protobuf message.
/// </summary>
[global::ProtoBuf.ProtoContract()]
public class UiOptionsData : ViewModelBase, global::ProtoBuf.IExtensible
{
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private bool? __pbn__is_new_game;
    [global::ProtoBuf.ProtoMember(1)]
    [DefaultValue(true)]
    public bool is_new_game
    {
        // An absent field reads as true, matching DefaultValue(true).
        get => __pbn__is_new_game ?? true;
        set
        {
            // Setting true on an unset field changes nothing and keeps it unwritten; setting false
            // stores it, so ShouldSerializeis_new_game returns true and false is saved.
            if (is_new_game != value)
            {
                __pbn__is_new_game = value;
                IsChanged = true;
                OnPropertyChanged(nameof(is_new_game));
            }
        }
    }
    public bool ShouldSerializeis_new_game() => __pbn__is_new_game != null;
    public void Resetis_new_game() => __pbn__is_new_game = null;

    private bool? __pbn__was_notification_alert_shown;
    [global::ProtoBuf.ProtoMember(2)]
    [DefaultValue(false)]
    public bool was_notification_alert_shown
    {
        // Absent reads as false, so assigning false to an unset flag stores nothing; assigning
        // true stores it and it is written.
        get => __pbn__was_notification_alert_shown ?? default;
        set
        {
            if (was_notification_alert_shown != value)
            {
                __pbn__was_notification_alert_shown = value;
                IsChanged = true;
                OnPropertyChanged(nameof(was_notification_alert_shown));
            }
        }
    }
    public bool ShouldSerializewas_notification_alert_shown() => __pbn__was_notification_alert_shown != null;
    public void Resetwas_notification_alert_shown() => __pbn__was_notification_alert_shown = null;
}
