/*
 * Clip event of type Script that reads and writes only the common header.
 */
namespace SolneNia.Data.IO.Animation
{
    public class ScriptEvent : ClipEvent
    {
        public ScriptEvent(ClipResource clip)
            : base(ClipEventType.Script, clip)
        {

        }
    }
}
