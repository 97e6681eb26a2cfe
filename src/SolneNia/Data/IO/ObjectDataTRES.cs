/*
 * Entry tagged TRES with no payload: Read consumes nothing and Write emits nothing.
 */
using System.IO;

namespace SolneNia.Data.IO
{
    public class ObjectDataTRES : ObjectData
    {
        public override void Read(Stream stream)
        {
            
        }

        public override void Write(Stream stream)
        {
            
        }

        public override string Tag => "TRES";
    }
}
