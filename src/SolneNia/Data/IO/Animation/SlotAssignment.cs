/*
 * Holds one slot assignment, made of two 16-bit IK chain values and two names. It is stored as
 * those two shorts followed by two ASCII length-prefixed strings. Read fills the fields directly,
 * bypassing the setters, so loading raises no notices and leaves IsChanged untouched. The setters
 * do both only when a value really changes.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation
{
    public class SlotAssignment : Serializable
    {
        private string actor_name;
        private string target_name;
        private short ik_chain_index;
        private short ik_chain_target_sequence;

        public SlotAssignment()
        {
            // New assignments start with actor "x" and an empty target, so both names start
            // non-null.
            this.actor_name = "x";
            this.target_name = "";
            this.ik_chain_index = 0;
            this.ik_chain_target_sequence = 0;
        }

        public string ActorName
        {
            get => this.actor_name;
            set
            {
                // String == compares by value and ordinally, so only a real text change counts.
                if (value == this.actor_name)
                    return;
                this.actor_name = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(ActorName));
            }
        }

        public string TargetName
        {
            get => this.target_name;
            set
            {
                if (value == this.target_name)
                    return;
                this.target_name = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(TargetName));
            }
        }

        public short IkChainIndex
        {
            get => this.ik_chain_index;
            set
            {
                if (value == this.ik_chain_index)
                    return;
                this.ik_chain_index = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(IkChainIndex));
            }
        }

        public short IkChainTargetSequence
        {
            get => this.ik_chain_target_sequence;
            set
            {
                if (value == this.ik_chain_target_sequence)
                    return;
                this.ik_chain_target_sequence = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(IkChainTargetSequence));
            }
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
            this.ik_chain_index = binaryStreamWrapper.ReadInt16();
            this.ik_chain_target_sequence = binaryStreamWrapper.ReadInt16();
            // Names are decoded as ASCII, so non-ASCII characters do not survive a read and write.
            this.actor_name = binaryStreamWrapper.ReadPascalString(32, System.Text.Encoding.ASCII, ByteOrder.LittleEndian);
            this.target_name = binaryStreamWrapper.ReadPascalString(32, System.Text.Encoding.ASCII, ByteOrder.LittleEndian);
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper binaryStreamWrapper = new BinaryStreamWrapper(stream);
            // Same order as Read; both fields are Int16, so each takes two bytes.
            binaryStreamWrapper.Write(this.ik_chain_index);
            binaryStreamWrapper.Write(this.ik_chain_target_sequence);
            binaryStreamWrapper.WritePascalString(this.actor_name, 32, System.Text.Encoding.ASCII, ByteOrder.LittleEndian);
            binaryStreamWrapper.WritePascalString(this.target_name, 32, System.Text.Encoding.ASCII, ByteOrder.LittleEndian);
        }

        public override string ToString()
        {
            // Example: actor x, target b, chain 1, sequence 0 gives "x.b, 1:0".
            return $"{this.ActorName}.{this.TargetName}, {this.IkChainIndex}:{this.IkChainTargetSequence}";
        }
    }
}
