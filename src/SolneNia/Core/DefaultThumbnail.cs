/*
 * Loads the embedded INA.png image on the first read of INA, then returns the same cached bitmap
 * on later reads.
 */
using System.IO;
using System.Reflection;

namespace SolneNia.Core
{
    public class DefaultThumbnail
    {
        static IBitmap ina; static Stream ina_stream;
        public static IBitmap INA { get
            {
                // The resource is looked up in the assembly that defines CloneEngine, so the
                // resource name must match that assembly's manifest.
                if(ina == null) { ina_stream = typeof(CloneEngine).Assembly.GetManifestResourceStream("SolneNia.Core.INA.png"); ina_stream.Position = 0; ina = TC.CreateImage(); ina.LoadStream(ina_stream); }
                return ina;
            } }

    }
}
