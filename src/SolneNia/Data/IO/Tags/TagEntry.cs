/*
 * Wraps a single tag value for data binding, exposing it both as the enum and as a nullable
 * number. Either setter updates the one field and notifies under both names, with no IsChanged
 * tracking.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SolneNia.Data.IO.Tags
{
    public class TagEntry : INotifyPropertyChanged
    {
        private TagValue _tag;

        public TagEntry()
        {
        }

        public TagEntry(uint tag) : this((TagValue)tag)
        {
        }

        public TagEntry(TagValue tag)
        {
            Tag = tag;
        }
        public TagValue Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                if (value == _tag) return;
                _tag = value;
                OnPropertyChanged(nameof(Tag));
                OnPropertyChanged(nameof(TagValue));
            }
        }
        public uint? TagValue
        {
            get
            {
                return (uint)_tag;
            }
            set
            {
                // A null assignment passes this check, because the getter never returns null, and
                // is stored as 0.
                if (TagValue == value) return;
                var temp = value.GetValueOrDefault();
                if (temp == (uint)_tag) return;
                _tag = (TagValue)temp;
                OnPropertyChanged(nameof(Tag));
                OnPropertyChanged(nameof(TagValue));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public override string ToString()
        {
            // TagRepository.Init must have run first; values without a name come back as their
            // decimal number.
            return TagRepository.Instance.GetName(Tag);
        }
    }
}
