/*
 * Defines the ProtoBuf message for a bills dialog: three lists, of utility info, line items and
 * due-bill line items, each created empty with the object and exposed without a setter.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;
using ProtoBuf;

namespace EA.Draneto.Network
{
	#region ShowBillsDialog
	[global::ProtoBuf.ProtoContract()]
	public class ShowBillsDialog : ViewModelBase, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }

		private List<BillUtilityInfo> _utility_info = new List<BillUtilityInfo>();
		/// <summary>
		/// Only numbers 3, 7 and 8 are declared; any other field number in received data goes to
		/// the extension data and is kept when the message is written again.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public List<BillUtilityInfo> utility_info { get => _utility_info; }
		private List<BillLineItem> _line_items = new List<BillLineItem>();
		[global::ProtoBuf.ProtoMember(7)]
		public List<BillLineItem> line_items { get => _line_items; }
		private List<BillLineItem> _due_bills_line_items = new List<BillLineItem>();
		[global::ProtoBuf.ProtoMember(8)]
		public List<BillLineItem> due_bills_line_items { get => _due_bills_line_items; }
	}
	#endregion
}
