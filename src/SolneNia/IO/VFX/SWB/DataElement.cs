using System.IO;
using SolneNia.ViewModels;

namespace SolneNia.IO.VFX.SWB
{
    /// <summary>
    /// A piece of a visual-effect block that reads and writes itself and remembers whether it was
    /// changed since it was read.
    /// </summary>
    public abstract class DataElement : ViewModelBase
    {
        public abstract void Read(Stream stream);

        public abstract void Write(Stream stream);
    }

    /// <summary>
    /// An element that holds one value.
    /// </summary>
    public abstract class ValueElement<T> : DataElement
    {
        protected T mData;
    }
}
