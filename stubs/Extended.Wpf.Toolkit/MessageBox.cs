// Stand-in for Extended.Wpf.Toolkit's MessageBox (not served here): shows WPF's own message box.
#if WINDOWS
using System.Windows;

namespace Xceed.Wpf.Toolkit;

public static class MessageBox
{
    public static MessageBoxResult Show(Window owner, string messageText)
    {
        return System.Windows.MessageBox.Show(owner, messageText);
    }
}
#endif
