/*
 * Window whose ViewModel is its DataContext; reading it throws if DataContext holds anything but a
 * TuningDocumentModel.
 */
using SolneNia.TuningEditor.Models.Document;
using SolneNia.UI.Core;

namespace SolneNia.TuningEditor.UI
{
    public class TuningEditorWindow : BRADATOWindow
    {
        public TuningEditorWindow()
		{
		}

        public new TuningDocumentModel ViewModel
        {
            get => (TuningDocumentModel)DataContext;
            set => DataContext = value;
        }
    }
}
