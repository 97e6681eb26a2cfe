namespace SolneNia.Shared
{
    internal partial class ResourceSerializer
    {
        /// <summary>
        /// A resource written as its key alone.
        /// </summary>
        public class ResourceSerializableBase<T>
        {
            public ResourceSerializableBase()
            {
            }

            public ResourceSerializableBase(T key)
            {
                Key = key;
            }

            public T Key { get; set; }
        }
    }
}
