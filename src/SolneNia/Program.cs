/*
 * Picks between command-line and windowed mode at startup. Any arguments, except a single path to
 * an existing file, run the command-line tool with a console attached.
 */
using System;
using System.IO;
using SolneNia.Shared;
using System.Runtime.InteropServices;

namespace SolneNia
{
    public class Program
    {
        [DllImport("kernel32.dll")]
        private static extern bool AllocConsole(int processId);

        [DllImport("kernel32.dll")]
        private static extern bool AttachConsole(int processId);

        [DllImport("kernel32.dll")]
        private static extern bool FreeConsole();

        [STAThread]
        public static void Main(string[] args)
        {
            // With one argument that names an existing file, or with no arguments, the GUI starts
            // instead.
            if (args.Length > 0 && (args.Length != 1 || !File.Exists(args[0])))
            {
                bool cli = false;
                try
                {
                    // -1 attaches to the parent process's console; only when that succeeds is the
                    // console released afterwards.
                    if (AttachConsole(-1))
                        cli = true;
                    else
                        AllocConsole(-1);

                    S4SCLI.Run(args);
                }
                finally
                {
                    if (cli)
                        FreeConsole();
                }
            }
            else
            {
                App app = new();
                app.InitializeComponent();
                app.Run();
            }
        }
    }
}
