/*
 * Names one sim in a protobuf-net message that carries nothing else, exposed as a bindable view
 * model property.
 */
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class InteractionsRemoveAll : ViewModelBase, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong _SimId;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Written even when the id is zero because the member is required.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return _SimId;
			}
			set
			{
				if (_SimId != value)
				{
					_SimId = value;
					IsChanged = true;
					OnPropertyChanged("sim_id");
				}
			}
		}
	}
}
