/*
 * Defines protobuf-net message types for a customer's business data and for an employee record,
 * which nests employee, uniform and payroll messages. Each type derives from ViewModelBase, so
 * every assignment that changes a value sets IsChanged and raises a notification named after the
 * property. protobuf-net reads and writes the types through their ProtoMember tag numbers. Scalars
 * sit in nullable backing fields, so the ShouldSerialize methods can tell an unset field from one
 * set to its default, and only scalars holding a value are written. EmployeeBusinessData holds
 * lists of its nested types, and BusinessDataPayroll in turn holds a list of
 * BusinessDataPayrollEntry.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Xml.Serialization;
using ProtoBuf;
using SolneNia.ViewModels;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class CustomerBusinessData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds wire fields whose tags this type does not declare. protobuf-net creates it lazily
        /// through GetExtensionObject when createIfMissing is true, so it stays null for messages
        /// without unknown fields. Rewriting the object emits those kept fields again.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


        /// <summary>
        /// Null means never set, or cleared by Resetcustomer_id. The getter maps null to 0, so
        /// callers can tell unset from zero only through ShouldSerializecustomer_id.
        /// </summary>
        private ulong? __pbn__customer_id;
        /// <summary>
        /// FixedSize writes this ulong as 8 bytes rather than a varint, so even an id of 1 takes 8
        /// bytes. Changing the format or tag 1 breaks reading data already written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong customer_id
        {
            get { return __pbn__customer_id ?? default(ulong); }
            set
            {
                // Compares against the getter rather than the backing field. Assigning 0 to an
                // unset id therefore returns here: the field stays null, IsChanged is untouched
                // and nothing is serialized.
                if (customer_id == value) return;
                __pbn__customer_id = value;
                // Marks the object dirty for ViewModelBase; nothing in these types clears the flag
                // again.
                IsChanged = true;
                // The string must match the property name exactly, or listeners watching
                // customer_id are not told of the change.
                OnPropertyChanged("customer_id");
            }
        }
        /// <summary>
        /// protobuf-net finds this method by naming convention and skips writing tag 1 when it
        /// returns false.
        /// </summary>
        public bool ShouldSerializecustomer_id() => __pbn__customer_id != null;
        /// <summary>
        /// Clears the field to unset without touching IsChanged or raising a notification. The
        /// getter then returns 0, but listeners are not told.
        /// </summary>
        public void Resetcustomer_id() => __pbn__customer_id = null;

        private ulong[] __pbn__customer_buffs;
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] customer_buffs
        {
            get { return __pbn__customer_buffs; }
            set
            {
                // object.Equals compares arrays by reference. A new array with equal contents
                // still counts as a change, while editing elements of the current array in place
                // raises nothing.
                if (object.Equals(__pbn__customer_buffs, value)) return;
                __pbn__customer_buffs = value;
                IsChanged = true;
                OnPropertyChanged("customer_buffs");
            }
        }

        /// <summary>
        /// Get-only list that protobuf-net fills in place when reading. Adding or removing items
        /// neither sets IsChanged nor raises a notification.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public List<BusinessBuffBucketTotal> buff_bucket_totals { get; } = new List<BusinessBuffBucketTotal>();

        private ulong? __pbn__last_buff_id;
        [global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong last_buff_id
        {
            get { return __pbn__last_buff_id ?? default(ulong); }
            set
            {
                // Same unset-versus-zero rule as customer_id: assigning 0 before any other value
                // is a no-op, and tag 4 stays unwritten.
                if (last_buff_id == value) return;
                __pbn__last_buff_id = value;
                IsChanged = true;
                OnPropertyChanged("last_buff_id");
            }
        }
        public bool ShouldSerializelast_buff_id() => __pbn__last_buff_id != null;
        public void Resetlast_buff_id() => __pbn__last_buff_id = null;

    }

    [global::ProtoBuf.ProtoContract()]
    public class EmployeeBusinessData : ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


        [global::ProtoBuf.ProtoContract()]
        public class EmployeeData : ViewModelBase, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


            private ulong? __pbn__employee_type;
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong employee_type
            {
                get { return __pbn__employee_type ?? default(ulong); }
                set
                {
                    // Assigning 0 to an unset employee_type returns early, so it is neither stored
                    // nor written.
                    if (employee_type == value) return;
                    __pbn__employee_type = value;
                    IsChanged = true;
                    OnPropertyChanged("employee_type");
                }
            }
            public bool ShouldSerializeemployee_type() => __pbn__employee_type != null;
            public void Resetemployee_type() => __pbn__employee_type = null;

            private ulong? __pbn__employee_id;
            [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong employee_id
            {
                get { return __pbn__employee_id ?? default(ulong); }
                set
                {
                    if (employee_id == value) return;
                    __pbn__employee_id = value;
                    IsChanged = true;
                    OnPropertyChanged("employee_id");
                }
            }
            public bool ShouldSerializeemployee_id() => __pbn__employee_id != null;
            public void Resetemployee_id() => __pbn__employee_id = null;

        }
        [global::ProtoBuf.ProtoContract()]
        public class BusinessUniformData : ViewModelBase, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private ulong? __pbn__employee_type;
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong employee_type
            {
                get { return __pbn__employee_type ?? default(ulong); }
                set
                {
                    if (employee_type == value) return;
                    __pbn__employee_type = value;
                    IsChanged = true;
                    OnPropertyChanged("employee_type");
                }
            }
            public bool ShouldSerializeemployee_type() => __pbn__employee_type != null;
            public void Resetemployee_type() => __pbn__employee_type = null;

            /// <summary>
            /// Reference-typed member with no ShouldSerialize method; a null value is simply not
            /// written.
            /// </summary>
            private EA.Draneto.Persistence.MannequinSimData __pbn__employee_uniform_data;
            [global::ProtoBuf.ProtoMember(2)]
            public EA.Draneto.Persistence.MannequinSimData employee_uniform_data
            {
                get { return __pbn__employee_uniform_data; }
                set
                {
                    // object.Equals defers to MannequinSimData's own Equals. Without an override
                    // that is reference identity, so a different instance with the same contents
                    // still marks the uniform changed.
                    if (object.Equals(__pbn__employee_uniform_data, value)) return;
                    __pbn__employee_uniform_data = value;
                    IsChanged = true;
                    OnPropertyChanged("employee_uniform_data");
                }
            }

        }

        [global::ProtoBuf.ProtoContract()]
        public class BusinessDataPayroll : ViewModelBase, global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension __pbn__extensionData;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

            private ulong? __pbn__sim_id;
            [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
            public ulong sim_id
            {
                get { return __pbn__sim_id ?? default(ulong); }
                set
                {
                    // Same early return as the other ulong setters: 0 on an unset sim_id is
                    // ignored.
                    if (sim_id == value) return;
                    __pbn__sim_id = value;
                    IsChanged = true;
                    OnPropertyChanged("sim_id");
                }
            }
            public bool ShouldSerializesim_id() => __pbn__sim_id != null;
            public void Resetsim_id() => __pbn__sim_id = null;

            /// <summary>
            /// Declared before clock_in_time but carries tag 3. The tag numbers, not the order of
            /// members, fix each field's identity on the wire.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3)]
            public List<EmployeeBusinessData.BusinessDataPayroll.BusinessDataPayrollEntry> payroll_data { get; } = new List<EmployeeBusinessData.BusinessDataPayroll.BusinessDataPayrollEntry>();

            private ulong? __pbn__clock_in_time;
            /// <summary>
            /// Unlike sim_id, this ulong has no FixedSize, so it is varint-encoded: values below
            /// 128 take 1 byte, while the largest take 10.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2)]
            public ulong clock_in_time
            {
                get { return __pbn__clock_in_time ?? default(ulong); }
                set
                {
                    if (clock_in_time == value) return;
                    __pbn__clock_in_time = value;
                    IsChanged = true;
                    OnPropertyChanged("clock_in_time");
                }
            }
            public bool ShouldSerializeclock_in_time() => __pbn__clock_in_time != null;
            public void Resetclock_in_time() => __pbn__clock_in_time = null;

            [global::ProtoBuf.ProtoContract()]
            public class BusinessDataPayrollEntry : ViewModelBase, global::ProtoBuf.IExtensible
            {
                private global::ProtoBuf.IExtension __pbn__extensionData;
                global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                    => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);


                private ulong? __pbn__career_level_guid;
                /// <summary>
                /// Another 8-byte fixed ulong, like sim_id and employee_id.
                /// </summary>
                [global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
                public ulong career_level_guid
                {
                    get { return __pbn__career_level_guid ?? default(ulong); }
                    set
                    {
                        if (career_level_guid == value) return;
                        __pbn__career_level_guid = value;
                        IsChanged = true;
                        OnPropertyChanged("career_level_guid");
                    }
                }
                public bool ShouldSerializecareer_level_guid() => __pbn__career_level_guid != null;
                public void Resetcareer_level_guid() => __pbn__career_level_guid = null;

                private float? __pbn__hours_worked;
                [global::ProtoBuf.ProtoMember(2)]
                public float hours_worked
                {
                    get { return __pbn__hours_worked ?? default(float); }
                    set
                    {
                        // Plain float equality: assigning NaN never matches the current value, so
                        // it always stores and raises a change, even when NaN is already held.
                        if (hours_worked == value) return;
                        __pbn__hours_worked = value;
                        IsChanged = true;
                        OnPropertyChanged("hours_worked");
                    }
                }
                public bool ShouldSerializehours_worked() => __pbn__hours_worked != null;
                public void Resethours_worked() => __pbn__hours_worked = null;

            }
        }

        /// <summary>
        /// Tag 1 of the outer message; each entry is an independent EmployeeData, and nothing here
        /// prevents repeated employee_id values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        public List<EmployeeBusinessData.EmployeeData> employee_data { get; } = new List<EmployeeBusinessData.EmployeeData>();

        /// <summary>
        /// Male and female uniforms are separate lists of the same type under tags 3 and 4.
        /// Swapping the tags would swap the two lists when reading existing data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public List<EmployeeBusinessData.BusinessUniformData> employee_uniforms_male { get; } = new List<EmployeeBusinessData.BusinessUniformData>();

        [global::ProtoBuf.ProtoMember(4)]
        public List<EmployeeBusinessData.BusinessUniformData> employee_uniforms_female { get; } = new List<EmployeeBusinessData.BusinessUniformData>();

        /// <summary>
        /// Tag 5; each payroll entry carries its own nested list of BusinessDataPayrollEntry
        /// values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5)]
        public List<EmployeeBusinessData.BusinessDataPayroll> employee_payroll { get; } = new List<EmployeeBusinessData.BusinessDataPayroll>();

        private int? __pbn__daily_employee_wages;
        /// <summary>
        /// Tag 2 sits between list tags 1 and 3. An int is written as a varint, so a negative wage
        /// takes 10 bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public int daily_employee_wages
        {
            get { return __pbn__daily_employee_wages ?? default(int); }
            set
            {
                if (daily_employee_wages == value) return;
                __pbn__daily_employee_wages = value;
                IsChanged = true;
                OnPropertyChanged("daily_employee_wages");
            }
        }
        public bool ShouldSerializedaily_employee_wages() => __pbn__daily_employee_wages != null;
        public void Resetdaily_employee_wages() => __pbn__daily_employee_wages = null;

    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
