using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// Where the tuning descriptions come from: the folders and zip files on offer and the one in use.
    /// </summary>
    public interface ITDescSource
    {
        IEnumerable<string> Sources { get; }

        string SourcePath { get; set; }

        TDescRepository Repository { get; }
    }
}
