/*
 * Protobuf message recording a hover tip's creation that also acts as a view model. Each of its
 * two optional flags keeps a nullable backing field, so an unset flag stays distinct from false.
 * Every actual change sets IsChanged and calls OnPropertyChanged.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract()]
	public class HovertipCreated : SolneNia.ViewModels.ViewModelBase, IExtensible
	{
	  private IExtension __pbn__extensionData;
	  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	  {
	    return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	  }

	  private bool? __pbn__is_from_ui;
	  /// <summary>
	  /// Whether this hover tip was coming from UI or not
	  /// </summary>
	  [ProtoMember(1)]
	  public bool is_from_ui
	  {
	    get => __pbn__is_from_ui.GetValueOrDefault();
	    set
	    {
	      // Compares through the getter, so assigning false to an unset flag returns here: the
	      // field stays null and ShouldSerializeis_from_ui stays false.
	      if (is_from_ui == value) return;
	      __pbn__is_from_ui = value;
	      IsChanged = true;
	      OnPropertyChanged("is_from_ui");
	    }
	  }
	  public bool ShouldSerializeis_from_ui()
	  {
	    return __pbn__is_from_ui != null;
	  }
	  public void Resetis_from_ui()
	  {
	    __pbn__is_from_ui = null;
	  }

	  private bool? __pbn__is_success;
	  [ProtoMember(2)]
	  public bool is_success
	  {
	    get => __pbn__is_success.GetValueOrDefault();
	    set
	    {
	      if (is_success == value) return;
	      __pbn__is_success = value;
	      IsChanged = true;
	      OnPropertyChanged("is_success");
	    }
	  }
	  public bool ShouldSerializeis_success()
	  {
	    return __pbn__is_success != null;
	  }
	  public void Resetis_success()
	  {
	    __pbn__is_success = null;
	  }

	}

}
