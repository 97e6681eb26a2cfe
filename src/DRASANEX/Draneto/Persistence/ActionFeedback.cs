/*
 * Describes the result of a persistence action as protobuf-net messages. FeedbackContext carries a
 * required response code, the action it answers, a list of ErrorFeedback entries and a list of
 * SourceFunctionFileLine locations. Optional values sit in nullable backing fields so that "never
 * set" stays distinct from a default. Getters turn an unset value into 0 or "", and the
 * ShouldSerialize/Reset pairs let protobuf-net skip unset fields and let callers clear them. Every
 * setter returns early on an equal value; otherwise it stores the value, sets IsChanged and calls
 * OnPropertyChanged with the property name.
 */
using ProtoBuf;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EA.Draneto.Persistence;

namespace DRASANEX.Draneto.Persistence
{
    [ProtoContract]
    public class ErrorFeedback : ViewModelBase, IExtensible
    {
        /// <summary>
        /// Store for wire fields that match no ProtoMember here, created on demand by
        /// GetExtensionObject so they are written back out on the next serialization.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Not nullable, unlike the other backing fields: failure_code is required, so it has no
        /// presence flag and is written even when it holds the enum's zero value.
        /// </summary>
        private ActionFailureCodes __pbn__failure_code;
        private string __pbn__element_name;
        private string __pbn__function;
        private string __pbn__filename;
        /// <summary>
        /// Nullable so that an unset line (null) and an explicit 0 stay different on the wire,
        /// although linenumber reads 0 for both.
        /// </summary>
        private uint? __pbn__linenumber;
        private uint? __pbn__last_error;
        private uint? __pbn__system_error_code;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // With createIfMissing false this returns null until unknown fields have been read;
            // with true it allocates the store into the ref field.
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// IsRequired makes protobuf-net write field 1 on every serialization, including when it
        /// holds its default value.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ActionFailureCodes failure_code
        {
            get { return __pbn__failure_code; }
            set
            {
                if (__pbn__failure_code == value) return;
                __pbn__failure_code = value;
                IsChanged = true;
                OnPropertyChanged("failure_code");
            }
        }

        [ProtoMember(2)]
        [DefaultValue("")]
        public string element_name
        {
            // An unset name (null) reads as "", matching DefaultValue(""), so callers never see
            // null here.
            get { return __pbn__element_name ?? ""; }
            set
            {
                // Compares against the raw field, not the getter. Assigning "" to an unset name
                // stores "" and makes ShouldSerializeelement_name true. Assigning null to a set
                // name clears it like Resetelement_name, but also flags the change.
                if (string.Equals(__pbn__element_name, value, StringComparison.Ordinal)) return;
                __pbn__element_name = value;
                IsChanged = true;
                OnPropertyChanged("element_name");
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether field 2 is written. Only a non-null backing
        /// value counts, so "" is written once it has been explicitly assigned.
        /// </summary>
        public bool ShouldSerializeelement_name() { return __pbn__element_name != null; }
        /// <summary>
        /// Clears presence without setting IsChanged or calling OnPropertyChanged.
        /// </summary>
        public void Resetelement_name() { __pbn__element_name = null; }

        [ProtoMember(3)]
        [DefaultValue("")]
        public string function
        {
            get { return __pbn__function ?? ""; }
            set
            {
                if (string.Equals(__pbn__function, value, StringComparison.Ordinal)) return;
                __pbn__function = value;
                IsChanged = true;
                OnPropertyChanged("function");
            }
        }
        public bool ShouldSerializefunction() { return __pbn__function != null; }
        public void Resetfunction() { __pbn__function = null; }

        [ProtoMember(4)]
        [DefaultValue("")]
        public string filename
        {
            get { return __pbn__filename ?? ""; }
            set
            {
                if (string.Equals(__pbn__filename, value, StringComparison.Ordinal)) return;
                __pbn__filename = value;
                IsChanged = true;
                OnPropertyChanged("filename");
            }
        }
        public bool ShouldSerializefilename() { return __pbn__filename != null; }
        public void Resetfilename() { __pbn__filename = null; }

        [ProtoMember(5)]
        public uint linenumber
        {
            get { return __pbn__linenumber.GetValueOrDefault(); }
            set
            {
                // Compares through the getter, so assigning 0 to an unset line returns here and
                // leaves it absent: ShouldSerializelinenumber stays false and field 5 is not
                // written. Assigning 0 after, say, 42 stores 0 and keeps the field present.
                if (linenumber == value) return;
                __pbn__linenumber = value;
                IsChanged = true;
                OnPropertyChanged("linenumber");
            }
        }
        public bool ShouldSerializelinenumber() { return __pbn__linenumber.HasValue; }
        public void Resetlinenumber() { __pbn__linenumber = null; }

        [ProtoMember(6)]
        public uint last_error
        {
            get { return __pbn__last_error.GetValueOrDefault(); }
            set
            {
                // Same getter-based check as linenumber: a first assignment of 0 is dropped and
                // field 6 stays unwritten.
                if (last_error == value) return;
                __pbn__last_error = value;
                IsChanged = true;
                OnPropertyChanged("last_error");
            }
        }
        public bool ShouldSerializelast_error() { return __pbn__last_error.HasValue; }
        public void Resetlast_error() { __pbn__last_error = null; }

        [ProtoMember(7)]
        public uint system_error_code
        {
            get { return __pbn__system_error_code.GetValueOrDefault(); }
            set
            {
                // Same rule again: 0 on an unset code returns early, so field 7 remains absent.
                if (system_error_code == value) return;
                __pbn__system_error_code = value;
                IsChanged = true;
                OnPropertyChanged("system_error_code");
            }
        }
        public bool ShouldSerializesystem_error_code() { return __pbn__system_error_code.HasValue; }
        public void Resetsystem_error_code() { __pbn__system_error_code = null; }
    }

    /// <summary>
    /// One source location with the same presence rules as the matching ErrorFeedback fields, but
    /// numbered 1 to 3 on the wire rather than 3 to 5.
    /// </summary>
    [ProtoContract]
    public class SourceFunctionFileLine : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        private string __pbn__function;
        private string __pbn__filename;
        private uint? __pbn__linenumber;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        [DefaultValue("")]
        public string function
        {
            get { return __pbn__function ?? ""; }
            set
            {
                if (string.Equals(__pbn__function, value, StringComparison.Ordinal)) return;
                __pbn__function = value;
                IsChanged = true;
                OnPropertyChanged("function");
            }
        }
        public bool ShouldSerializefunction() { return __pbn__function != null; }
        public void Resetfunction() { __pbn__function = null; }

        [ProtoMember(2)]
        [DefaultValue("")]
        public string filename
        {
            get { return __pbn__filename ?? ""; }
            set
            {
                if (string.Equals(__pbn__filename, value, StringComparison.Ordinal)) return;
                __pbn__filename = value;
                IsChanged = true;
                OnPropertyChanged("filename");
            }
        }
        public bool ShouldSerializefilename() { return __pbn__filename != null; }
        public void Resetfilename() { __pbn__filename = null; }

        [ProtoMember(3)]
        public uint linenumber
        {
            get { return __pbn__linenumber.GetValueOrDefault(); }
            set
            {
                // As in ErrorFeedback, 0 assigned to an unset line is ignored and field 3 stays
                // absent.
                if (linenumber == value) return;
                __pbn__linenumber = value;
                IsChanged = true;
                OnPropertyChanged("linenumber");
            }
        }
        public bool ShouldSerializelinenumber() { return __pbn__linenumber.HasValue; }
        public void Resetlinenumber() { __pbn__linenumber = null; }
    }

    /// <summary>
    /// Top-level feedback message. Its two lists are filled by protobuf-net appending one element
    /// per repeated entry, in wire order.
    /// </summary>
    [ProtoContract]
    public class FeedbackContext : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Required and non-nullable, so it is always written; a fresh instance sends 0.
        /// </summary>
        private uint __pbn__action_response_code;
        private PersistenceActions? __pbn__source_action;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1, IsRequired = true)]
        public uint action_response_code
        {
            get { return __pbn__action_response_code; }
            set
            {
                if (__pbn__action_response_code == value) return;
                __pbn__action_response_code = value;
                IsChanged = true;
                OnPropertyChanged("action_response_code");
            }
        }

        /// <summary>
        /// Get-only and created with the object, so deserialization appends to this list. Adding or
        /// removing entries never sets IsChanged or calls OnPropertyChanged, since no setter runs.
        /// </summary>
        [ProtoMember(2)]
        public List<ErrorFeedback> error_list { get; } = new List<ErrorFeedback>();

        /// <summary>
        /// When unset, the getter returns the enum's zero value through GetValueOrDefault.
        /// Presence, not the DefaultValue attribute, is what ShouldSerializesource_action reports.
        /// </summary>
        [ProtoMember(3)]
        [DefaultValue(PersistenceActions.BASE_ACTION)]
        public PersistenceActions source_action
        {
            get { return __pbn__source_action.GetValueOrDefault(); }
            set
            {
                // Compared through the getter, so assigning the enum's zero value while the field
                // is unset leaves it absent.
                if (source_action == value) return;
                __pbn__source_action = value;
                IsChanged = true;
                OnPropertyChanged("source_action");
            }
        }
        public bool ShouldSerializesource_action() { return __pbn__source_action.HasValue; }
        /// <summary>
        /// Clears presence silently; a later read returns the enum's zero value again.
        /// </summary>
        public void Resetsource_action() { __pbn__source_action = null; }

        /// <summary>
        /// Same append-on-read, no-notification behaviour as error_list.
        /// </summary>
        [ProtoMember(4)]
        public List<SourceFunctionFileLine> source_lines { get; } = new List<SourceFunctionFileLine>();
    }
}
