/*
 * Answers modifier-key queries by polling WPF keyboard state on every read, so nothing is cached.
 */
using System.Windows.Input;

namespace SolneNia.UI.Core;

public class BRADATOKeyboardAttributes : IKeyboard
{
    public bool IsShiftPressed => Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);

    public bool IsCtrlPressed => Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);

    /// <summary>
    /// Command is read from the left or right Windows key.
    /// </summary>
    public bool IsCommandPressed => Keyboard.IsKeyDown(Key.LWin) || Keyboard.IsKeyDown(Key.RWin);
    
    public bool IsAltPressed => Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt);
}
