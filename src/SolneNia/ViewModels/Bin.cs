/*
 * Sends an existing file to the Recycle Bin, and a path with no file is silently ignored.
 */
using Microsoft.VisualBasic.FileIO;
using System.IO;

namespace SolneNia.Shared
{
    public class Bin
    {
        public static void Throw(string path)
        {
            if (!File.Exists(path))
                return;

            FileSystem.DeleteFile(path, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
        }
    }
}
