/*
 * Holds the fixed 96-byte header at the start of a DBPF package and moves it between a stream and
 * typed fields. Read checks the four-byte "DBPF" tag, then fills the fields in file order. Write
 * emits the same tag and fields in the same order, so a header read and written back gives the
 * same bytes as long as the arrays keep their lengths. Each property setter ignores a value equal
 * to the current one; otherwise it sets IsChanged and raises a notification under the property's
 * name. Read assigns the fields directly, so loading never marks the header changed or notifies.
 */
using System;
using System.IO;
using System.Text;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package
{
    public class DBPFHeader : Serializable
    {
        /// <summary>
        /// A new header starts at file version 2.1; Read replaces these, and Write emits them as
        /// stored.
        /// </summary>
        private uint file_version_major = 2;
        private uint file_version_minor = 1;
        private uint user_version_major;

        private uint user_version_minor;
        private uint unused1;
        private uint creation_time;

        private uint updated_time;
        private uint unused2;
        private uint index_record_entry_count;

        private uint index_record_position_low;
        private uint index_record_size;
        /// <summary>
        /// Defaults to 3 for a new header and is written as-is unless changed.
        /// </summary>
        private uint unused4 = 3;
        private uint index_record_position;
        /// <summary>
        /// The lengths 3 and 7 decide how many words Read consumes for each block, because both
        /// read loops run to the array's Length.
        /// </summary>
        private uint[] unused3 = new uint[3];
        private uint[] unused5 = new uint[7];
        public DBPFHeader()
        {



            file_version_major = 2;
            file_version_minor = 1;
            unused4 = 3;
            unused3 = new uint[3];
            unused5 = new uint[7];
        }

        /// <summary>
        /// Matches the byte count Read and Write handle with the default arrays: 4 for the tag, 11
        /// words (44), 3 words (12), two words (8) and 7 words (28) add up to 96.
        /// </summary>
        public const int Size = 96;

        /// <summary>
        /// Compared as ASCII text against the first four bytes of the stream, and written back the
        /// same way.
        /// </summary>
        private const string Magic = "DBPF";
        public uint[] Unused3
        {
            get { return unused3; }
            set
            {
                // Equals on arrays compares references, so assigning a new array with identical
                // contents still counts as a change. Editing elements of the current array in
                // place sets neither IsChanged nor a notification.
                if (Equals(value, unused3)) return;
                unused3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unused3));
            }
        }
        public uint[] Unused5
        {
            get { return unused5; }
            set
            {
                if (Equals(value, unused5)) return;
                unused5 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unused5));
            }
        }
        public uint FileVersionMajor
        {
            get { return file_version_major; }
            set
            {
                // The early return keeps a same-value assignment from setting IsChanged or raising
                // a notification; the other scalar properties follow the same pattern.
                if (value == file_version_major) return;
                file_version_major = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FileVersionMajor));
            }
        }
        public uint FileVersionMinor
        {
            get { return file_version_minor; }
            set
            {
                if (value == file_version_minor) return;
                file_version_minor = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FileVersionMinor));
            }
        }
        public uint UserVersionMajor
        {
            get { return user_version_major; }
            set
            {
                if (value == user_version_major) return;
                user_version_major = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UserVersionMajor));
            }
        }
        public uint UserVersionMinor
        {
            get { return user_version_minor; }
            set
            {
                if (value == user_version_minor) return;
                user_version_minor = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UserVersionMinor));
            }
        }
        public uint Unused1
        {
            get { return unused1; }
            set
            {
                if (value == unused1) return;
                unused1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unused1));
            }
        }
        public uint CreationTime
        {
            get { return creation_time; }
            set
            {
                if (value == creation_time) return;
                creation_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CreationTime));
            }
        }
        public uint UpdatedTime
        {
            get { return updated_time; }
            set
            {
                if (value == updated_time) return;
                updated_time = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UpdatedTime));
            }
        }
        public uint Unused2
        {
            get { return unused2; }
            set
            {
                if (value == unused2) return;
                unused2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unused2));
            }
        }
        public uint IndexRecordEntryCount
        {
            get { return index_record_entry_count; }
            set
            {
                if (value == index_record_entry_count) return;
                index_record_entry_count = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IndexRecordEntryCount));
            }
        }
        public uint IndexRecordPositionLow
        {
            get { return index_record_position_low; }
            set
            {
                if (value == index_record_position_low) return;
                index_record_position_low = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IndexRecordPositionLow));
            }
        }
        public uint IndexRecordSize
        {
            get { return index_record_size; }
            set
            {
                if (value == index_record_size) return;
                index_record_size = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IndexRecordSize));
            }
        }
        public uint Unused4
        {
            get { return unused4; }
            set
            {
                if (value == unused4) return;
                unused4 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unused4));
            }
        }
        public uint IndexRecordPosition
        {
            get { return index_record_position; }
            set
            {
                if (value == index_record_position) return;
                index_record_position = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IndexRecordPosition));
            }
        }
        public override void Read(Stream stream)
        {
            // The reader is not disposed, since disposing it would close the caller's stream.
            // Reading starts at the stream's current position, which must be the header's first
            // byte.
            BinaryReader reader = new BinaryReader(stream);
            // A stream with fewer than four bytes left gives a shorter string, which also fails
            // the comparison. The throw comes before any field is assigned, so a rejected stream
            // leaves the header untouched.
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != Magic) throw new NotASimsPackageException();
            // BinaryReader reads each word as four little-endian bytes.
            this.file_version_major = reader.ReadUInt32();
            this.file_version_minor = reader.ReadUInt32();
            this.user_version_major = reader.ReadUInt32();
            this.user_version_minor = reader.ReadUInt32();
            this.unused1 = reader.ReadUInt32();
            this.creation_time = reader.ReadUInt32();
            this.updated_time = reader.ReadUInt32();
            this.unused2 = reader.ReadUInt32();
            this.index_record_entry_count = reader.ReadUInt32();
            this.index_record_position_low = reader.ReadUInt32();
            this.index_record_size = reader.ReadUInt32();
            // Fills the existing arrays in place rather than allocating new ones. An array handed
            // in through Unused3 or Unused5 is therefore overwritten, and its length decides how
            // many words are read.
            for (int i = 0; i < unused3.Length; i++)
                this.unused3[i] = reader.ReadUInt32();
            this.unused4 = reader.ReadUInt32();
            this.index_record_position = reader.ReadUInt32();
            for (int i = 0; i < unused5.Length; i++)
                this.unused5[i] = reader.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            // BinaryWriter writes each uint as four little-endian bytes, matching Read. The writer
            // is left undisposed so the stream stays open for the caller.
            BinaryWriter writer = new BinaryWriter(stream);
            // Emits the same four-byte tag that Read checks for.
            writer.Write(Encoding.ASCII.GetBytes(Magic));
            writer.Write(this.file_version_major);
            writer.Write(this.file_version_minor);
            writer.Write(this.user_version_major);
            writer.Write(this.user_version_minor);
            writer.Write(this.unused1);
            writer.Write(this.creation_time);
            writer.Write(this.updated_time);
            writer.Write(this.unused2);
            writer.Write(this.index_record_entry_count);
            writer.Write(this.index_record_position_low);
            writer.Write(this.index_record_size);
            // Writes as many words as each array holds, so an array length other than 3 or 7
            // changes the header's size on disk.
            foreach (var u in unused3)
                writer.Write(u);
            writer.Write(this.unused4);
            writer.Write(this.index_record_position);
            foreach (var u in unused5)
                writer.Write(u);
        }
    }
}
