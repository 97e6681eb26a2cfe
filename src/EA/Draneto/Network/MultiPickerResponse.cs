/*
 * Carries the answers from a multi-picker as a protobuf-net message: a list of per-picker response
 * items plus an optional free-text value. The list is created once and exposed without a setter,
 * so protobuf-net fills it by adding items. text_input follows the same set-tracking and
 * change-notification pattern as the other messages.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class MultiPickerResponse : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        /// <summary>
        /// The list is readonly and never replaced. Adding or removing items bypasses IsChanged and
        /// OnPropertyChanged, because only property setters touch those.
        /// </summary>
        private readonly global::System.Collections.Generic.List<EA.Draneto.Network.MultiPickerResponseItem> _picker_responses = new global::System.Collections.Generic.List<EA.Draneto.Network.MultiPickerResponseItem>();
        [global::ProtoBuf.ProtoMember(1, Name = @"picker_responses")]
        public List<EA.Draneto.Network.MultiPickerResponseItem> picker_responses {
            get { return _picker_responses; } 
        }

        private string __pbn__text_input;
        [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue("")]
        public string text_input
        {
            get { return __pbn__text_input ?? ""; }
            set 
            {
                // The getter turns null into an empty string, but this check compares the raw
                // field by ordinal comparison. Assigning an empty string to an unset field
                // therefore counts as a change: it stores the value and makes
                // ShouldSerializetext_input true.
                if (!string.Equals(__pbn__text_input, value, global::System.StringComparison.Ordinal))
                {
                    __pbn__text_input = value;
                    IsChanged = true;
                    OnPropertyChanged("text_input");
                }
            }
        }
        public bool ShouldSerializetext_input() => __pbn__text_input != null;
        /// <summary>
        /// Clears the field without setting IsChanged or calling OnPropertyChanged.
        /// </summary>
        public void Resettext_input() => __pbn__text_input = null;
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
