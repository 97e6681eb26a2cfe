/*
 * Defines a protobuf-net message with one optional signed amount, change-tracked like the other
 * messages.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class SetLoan : ViewModelBase, global::ProtoBuf.IExtensible
    {
        
        private global::ProtoBuf.IExtension __pbn__extensionData;
        /// <summary>
        /// Unset reads as 0, and setting 0 first leaves it unwritten. As a protobuf int32 varint, a
        /// negative amount such as -1 takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1)]
        
        public int amount
        {
          get { return __pbn__amount.GetValueOrDefault(); }
          set { if (amount == value) { return; }; __pbn__amount = value; IsChanged = true; OnPropertyChanged("amount"); }
        }
        public bool ShouldSerializeamount() => __pbn__amount != null;
        public void Resetamount() => __pbn__amount = null;
        private int? __pbn__amount;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }
}
