/*
 * Contract for any bone slot that exposes a settable Name.
 */
namespace SolneNia.Data.IO.Animation
{
    public interface IBoneSlot
    {
        public string Name { get; set; }
    }
}
