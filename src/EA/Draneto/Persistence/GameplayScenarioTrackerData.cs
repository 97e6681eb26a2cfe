/*
 * Wraps the single active scenario as field 1 of a protobuf-net message that also acts as a view
 * model, and marks itself changed when that object is replaced by an unequal one.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace EA.Draneto.Persistence
{

    [global::ProtoBuf.ProtoContract()]
    public class GameplayScenarioTrackerData : SolneNia.ViewModels.ViewModelBase, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [global::ProtoBuf.ProtoMember(1)]
        public GameplayScenarioData active_scenario_data
        {
            get => __pbn__active_scenario_data;
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the held
                // object's Equals. Edits made inside the held scenario never pass through this
                // setter, so they do not mark this tracker changed.
                if (!object.Equals(__pbn__active_scenario_data, value))
                {
                    __pbn__active_scenario_data = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
        }
        private GameplayScenarioData __pbn__active_scenario_data;
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
