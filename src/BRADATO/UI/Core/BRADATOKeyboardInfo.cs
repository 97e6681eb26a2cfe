/*
 * Plain settable flags that record which modifier keys are held down.
 */
using SolneNia;
namespace BRADATO.UI.Core
{
    public class BRADATOKeyboardInfo : IKeyboard
    {
        public bool IsShiftPressed { get; set; }
        public bool IsCtrlPressed { get; set; }
        public bool IsCommandPressed { get; set; }
        public bool IsAltPressed { get; set; }
    }
}
