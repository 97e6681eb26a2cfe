/*
 * Declares the scholarship-letter component, which pairs an applicant sim id with a scholarship
 * id. It is attached to PersistenceMaster.PersistableData as extension tag 21056 through its
 * nested Extensions class.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.ViewModels;
namespace EA.Draneto.Persistence
{
    [ProtoContract()]
    public class PersistableScholarshipLetterComponent : ViewModelBase, global::ProtoBuf.IExtensible
    {
        [ProtoMember(1)]
        public ulong applicant_sim_id
        {
            get
            {
                return this.__pbn__applicant_sim_id.GetValueOrDefault();
            }
            set
            {
                // The comparison is against the getter, which yields 0 when unset. Assigning 0 on
                // a fresh object is therefore a no-op that leaves the field absent and IsChanged
                // untouched, and only a non-zero value makes it persist.
                if (object.Equals(this.applicant_sim_id, value)) return; __pbn__applicant_sim_id = value;
                this.IsChanged = true;
                OnPropertyChanged("applicant_sim_id");
            }
        }
        /// <summary>
        /// True only when the backing field holds a value; protobuf-net checks this to decide
        /// whether to write tag 1, so a reset field is left out of the save.
        /// </summary>
        public bool ShouldSerializeapplicant_sim_id()
        {
            return this.__pbn__applicant_sim_id != null;
        }
        /// <summary>
        /// Clears presence without setting IsChanged or calling OnPropertyChanged.
        /// </summary>
        public void Resetapplicant_sim_id()
        {
            this.__pbn__applicant_sim_id = null;
        }
        [ProtoMember(2)]
        public ulong scholarship_id
        {
            get
            {
                return this.__pbn__scholarship_id.GetValueOrDefault();
            }
            set
            {
                if (object.Equals(this.scholarship_id, value)) return; __pbn__scholarship_id = value;
                this.IsChanged = true;
                OnPropertyChanged("scholarship_id");
            }
        }
        public bool ShouldSerializescholarship_id()
        {
            return this.__pbn__scholarship_id != null;
        }
        public void Resetscholarship_id()
        {
            this.__pbn__scholarship_id = null;
        }

        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        ulong? __pbn__applicant_sim_id;

        ulong? __pbn__scholarship_id;

        public static class Extensions
        {
            /// <summary>
            /// Returns null instead of reading when obj is null; otherwise it looks up tag 21056,
            /// which must stay in step with the setter below.
            /// </summary>
            public static PersistableScholarshipLetterComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null) return global::ProtoBuf.Extensible.GetValue<PersistableScholarshipLetterComponent>(obj, 21056);
                return null;
            }
            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableScholarshipLetterComponent value)
            {
                // Appends instead of replacing, so each call adds one more occurrence of tag 21056
                // to obj.
                global::ProtoBuf.Extensible.AppendValue<PersistableScholarshipLetterComponent>(obj, 21056, value);
            }
        }
    }
}
