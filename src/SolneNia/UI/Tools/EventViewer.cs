/*
 * Shows the event viewer window; its constructor only loads the markup-defined content.
 */
using SolneNia.Core;
using SolneNia.Logging;
using SolneNia.UI.Core;

namespace SolneNia.UI.Tools
{
    /// <summary>
    /// Interaction logic for EventViewer.xaml
    /// </summary>
    public partial class EventViewer : BRADATOWindow
    {
        public EventViewer()
        {
            InitializeComponent();
        }
    }
}
