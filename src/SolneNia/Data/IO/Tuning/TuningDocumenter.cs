using SolneNia.Shared;

namespace SolneNia.Data.IO.Tuning
{
    /// <summary>
    /// Comments tuning resources against the game's tuning and strings (see
    /// CombinedTuning.DocumentInstanceNode).
    /// </summary>
    public class TuningDocumenter
    {
        public bool IncludeTuningClass { get; set; }

        public void DocumentInstanceNode(TuningResourceBase[] resources)
        {
            CombinedTuning.DocumentInstanceNode(AppModel.Instance.GlobalFiles, AppModel.Instance.GameFileTable, resources, IncludeTuningClass);
        }
    }
}
