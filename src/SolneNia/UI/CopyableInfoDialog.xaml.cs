using SolneNia.UI.Core;
using System.Windows;

namespace SolneNia.UI;

public partial class CopyableInfoDialog : Window
{
    public CopyableInfoDialog() 
    { 
        InitializeComponent();
    }

    /// <summary>
    /// The header slot takes the optional message and the window title takes header, so a null
    /// message leaves the header text empty.
    /// </summary>
    public static void Show(Window parent, string header, string message_detail, string message = null)
    {
        var infoDialog = new CopyableInfoDialog();

        infoDialog.MessageHeader.Text = message;
        infoDialog.MessageTextBox.Text = message_detail;
        infoDialog.Title = header;

        // Owner is set only for a live BRADATOWindow parent; CenterOwner then has no owner to center
        // on otherwise.
        if (parent is BRADATOWindow w && !w.IsClosed)
            infoDialog.Owner = parent;
        infoDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;

        infoDialog.Show();
    }
}
