using EA.Draneto.Persistence;
using ProtoBuf;
using SolneNia.ViewModels;

namespace EA.Draneto.Network;

/// <summary>
/// Message wrapping a required pelt layer list; replacing the list object is the only change this
/// setter detects.
/// </summary>
[ProtoContract]
public class SetPeltLayers : ViewModelBase, IExtensible
{
   private IExtension __pbn__extensionData;
   private PeltLayerDataList _pelt_layers;

   [ProtoMember(1, IsRequired = true)]
   public PeltLayerDataList pelt_layers
   {
      get => _pelt_layers;
      set
      {
         // Edits made inside the existing list do not pass through here, so they raise no
         // notification.
         if (Equals(_pelt_layers, value))
            return;
         _pelt_layers = value;
         IsChanged = true;
         OnPropertyChanged("pelt_layers");
      }
   }

   IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) =>
      ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
