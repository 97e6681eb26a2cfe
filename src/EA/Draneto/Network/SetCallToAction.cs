/*
 * Call-to-action visual settings: four required fields, color, opacity, speed and thickness,
 * written on every serialization, plus an optional localized tutorial text that protobuf-net omits
 * while null. Each setter returns on an equal value; otherwise it marks the object changed and
 * raises a property notification.
 */
using System.Runtime.CompilerServices;
using System;
using ProtoBuf;
using System.Windows;
using ProtoBuf.Meta;
using System.IO.Compression;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class SetCallToAction : ViewModelBase, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public Vector3 color
        {
            get => _color;
            set
            {
                if (object.Equals(_color, value))
                    return;
                _color = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private Vector3 _color;

        [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
        public float opacity
        {
            get => _opacity;
            set
            {
                // Compared with ==, so NaN never matches and always triggers a notification, while
                // 0 and -0 count as equal.
                if (_opacity == value)
                    return;
                _opacity = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private float _opacity;

        /// <summary>
        /// Required, so 0 is still written; the setter has no lower or upper bound and stores
        /// negative values as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public float speed
        {
            get => _speed;
            set
            {
                if (_speed == value)
                    return;
                _speed = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private float _speed;

        [global::ProtoBuf.ProtoMember(4, IsRequired = true)]
        public float thickness
        {
            get => _thickness;
            set
            {
                if (_thickness == value)
                    return;
                _thickness = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private float _thickness;

        /// <summary>
        /// Optional field backed by a plain reference rather than a nullable, so absence is
        /// represented by null and no ShouldSerialize method is needed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public LocalizedString tutorial_text
        {
            get => _tutorialText;
            set
            {
                if (object.Equals(_tutorialText, value))
                    return;
                _tutorialText = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        private LocalizedString _tutorialText;
    }
}
