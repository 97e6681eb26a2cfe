using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SolneNia;

public class DllLoader
{
    // Call SetDllDirectory to add the architecture-specific subfolder
    // to the DLL search path for this process.
    // https://msdn.microsoft.com/en-us/library/windows/desktop/ms686203.aspx
    [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
    private static extern bool SetDllDirectory(string path);

    // Workaround for NativeLibrary.Load() not searching specified dll folder
    static DllLoader ()
    {
        string assemblyPath = Assembly.GetEntryAssembly().Location;
        // For example, with 8-byte pointers this is <exe folder>\Lib\x64.
        string baseDir = Path.Combine(Path.GetDirectoryName(assemblyPath), "Lib", IntPtr.Size == 8 ? "x64" : "x86");

        // Each call replaces the previously set directory. A failure here surfaces as
        // TypeInitializationException, and DllLoader stays unusable for the process.
        // SetDllDirectory is in kernel32 only; elsewhere the runtime finds the library beside the
        // program.
        if (OperatingSystem.IsWindows() && SetDllDirectory(baseDir) == false)
            throw new Win32Exception();
    }

    /// <summary>
    /// Empty; calling it only runs the static constructor once.
    /// </summary>
    public static void Load(string dll)
    {
    }
}
