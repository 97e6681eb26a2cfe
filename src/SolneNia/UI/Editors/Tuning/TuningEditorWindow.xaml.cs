using SolneNia.UI.Core;

namespace SolneNia.UI.Editors.Tuning;

public partial class TuningEditorWindow : BRADATOWindow
{
    
}
