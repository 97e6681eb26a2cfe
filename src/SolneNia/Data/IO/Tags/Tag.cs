/*
 * Pairs a tag category with a tag value, serialized as two 16-bit unsigned numbers. Each is
 * offered both as its enum and as a nullable number for editing. Each setter skips a value equal
 * to the current one; otherwise it updates the field, sets IsChanged and notifies under both the
 * enum and the number property names, since both view the same field. TagExtensions searches,
 * removes and adds tags on any list that exposes a Tags collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Tags
{
    public class Tag : Core.Serializable
    {
        private TagCategory category;
        private TagValue tag_value;
        public Tag()
        {
        }

        public Tag(TagCategory category, TagValue tag_value)
        {
            this.category = category;
            this.tag_value = tag_value;
        }
        public TagCategory Category
        {
            get
            {
                return category;
            }
            set
            {
                if (value == category) return;
                category = value;
                IsChanged = true;
                OnPropertyChanged("CategoryNumber");
                OnPropertyChanged("Category");
            }
        }
        public TagValue TagValue
        {
            get
            {
                return tag_value;
            }
            set
            {
                if (value == tag_value) return;
                tag_value = value;
                IsChanged = true;
                OnPropertyChanged("TagValueNumber");
                OnPropertyChanged("TagValue");
            }
        }
        [Description("Tag value as a number.")]
        public uint? TagValueNumber
        {
            get
            {
                return (uint)tag_value;
            }
            set
            {
                // The getter never returns null, so a null assignment passes this check and is
                // stored as 0; setting null while the value is 5 stores tag value 0.
                if (TagValueNumber == value) return;
                var temp = value.GetValueOrDefault();
                if (temp == (uint)tag_value) return;
                tag_value = (TagValue)temp;
                OnPropertyChanged("TagValueNumber");
                OnPropertyChanged("TagValue");
                IsChanged = true;
            }
        }
        [Description("Tag category as a number.")]
        public uint? CategoryNumber
        {
            get
            {
                return (uint)category;
            }
            set
            {
                // As with TagValueNumber, a null assignment is stored as category 0.
                if (CategoryNumber == value) return;
                var temp = value.GetValueOrDefault();
                if (temp == (uint)category) return;
                category = (TagCategory)temp;
                OnPropertyChanged("CategoryNumber");
                OnPropertyChanged("Category");
                IsChanged = true;
            }
        }
        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            category = (TagCategory)s.ReadUInt16();
            tag_value = (TagValue)s.ReadUInt16();
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            // Only the low 16 bits of each number are written, so a CategoryNumber of 65537 goes
            // out as 1.
            s.Write((ushort)category);
            s.Write((ushort)tag_value);
        }

        public override string ToString()
        {
            // TagRepository.Init must have run first, because GetName reads the lookup table that
            // Init builds.
            return $"{Category}: {TagRepository.Instance.GetName(TagValue)}";
        }
    }



    public static class TagExtensions
    {
        public static bool HasTag(this ICASTagList self, params TagValue[] tag)
        {
            // Matches on value alone, ignoring category; an empty argument list gives false.
            return self.Tags.Any(x => tag.Contains(x.TagValue));
        }
        public static bool RemoveTags(this ICASTagList self, params TagValue[] tag)
        {
            // The matches are materialized first so removing from Tags does not disturb a query
            // still enumerating it. Every tag with a listed value is removed, whatever its
            // category.
            var toRemove = self.Tags.Where(x => tag.Contains(x.TagValue)).ToArray();

            if (toRemove.Any())
            {
                foreach (var item in toRemove)
                {
                    self.Tags.Remove(item);
                }
                return true;
            }
            return false;
        }
        public static bool AddTag(this ICASTagList self, TagCategory tagCategory, TagValue tag)
        {
            // A tag counts as present only when both category and value match, so the same value
            // under another category is still added.
            var existing = self.Tags.FirstOrDefault(x => x.Category == tagCategory && x.TagValue == tag);
            if (existing == null)
            {
                self.Tags.Add(new Tag()
                {
                    Category = tagCategory,
                    TagValue = tag
                });
                return true;
            }
            return false;
        }
    }
}
