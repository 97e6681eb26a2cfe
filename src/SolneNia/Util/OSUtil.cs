/*
 * Reads the Windows product name from the registry.
 */
namespace SolneNia.Util
{
    using Microsoft.Win32;

    public static class OSUtil
    {
        public static string GetOSName()
        {
            string osname = "";
            // Any exception, such as a missing key, leaves the empty string; a key without the
            // value yields null.
            try
            {
                osname = (string)Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion").GetValue("productName");
            }
            catch { }

            return osname;
        }
    }
}
