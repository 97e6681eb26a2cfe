using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace SolneNia.Util
{
	/// <summary>
	/// File and folder helpers shared by the studio.
	/// </summary>
	public static class FileUtil
	{
		public static void CreateDirectory(string path)
		{
			Directory.CreateDirectory(path);
		}

		/// <summary>
		/// Every file under the folder and its subfolders that fits the pattern; folders that can't
		/// be read are passed over.
		/// </summary>
		public static IEnumerable<string> EnumerateFiles(string folder, string pattern)
		{
			if (!Directory.Exists(folder))
				return Enumerable.Empty<string>();
			return Directory.EnumerateFiles(folder, pattern, new EnumerationOptions { RecurseSubdirectories = true, IgnoreInaccessible = true });
		}

		/// <summary>
		/// Whether the file lies in the folder or one of its subfolders.
		/// </summary>
		public static bool IsSubfileOf(string file, string folder)
		{
			var full_folder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			return Path.GetFullPath(file).StartsWith(full_folder, OperatingSystem.IsWindows() ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		/// <summary>
		/// Replaces the user's home folder in a text (a path, an error report) so it does not name
		/// the user.
		/// </summary>
		public static string HideUserFolder(this string text)
		{
			var home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(home))
				return text;
			return text.Replace(home, "%USERPROFILE%", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Shows the file in the system's file browser, or opens the folder that holds it.
		/// </summary>
		public static void ShowFile(string path, bool openFolder = false)
		{
			if (string.IsNullOrEmpty(path))
				return;
			var target = openFolder && !Directory.Exists(path) ? Path.GetDirectoryName(path) : path;
			if (OperatingSystem.IsWindows() && !openFolder && File.Exists(path))
				Process.Start("explorer.exe", $"/select,\"{path}\"");
			else
				Process.Start(new ProcessStartInfo(target) { UseShellExecute = true });
		}

		/// <summary>
		/// Whether the exception says that another process holds the file.
		/// </summary>
		public static bool IsFileLocked(Exception e)
		{
			// ERROR_SHARING_VIOLATION and ERROR_LOCK_VIOLATION in the low word of the HRESULT.
			var code = e.HResult & 0xFFFF;
			return e is IOException && (code == 32 || code == 33);
		}

		/// <summary>
		/// The processes that hold the file open, found through /proc where the system has it (else none).
		/// </summary>
		public static List<Process> WhoIsLocking(string path)
		{
			var full = string.IsNullOrEmpty(path) ? null : Path.GetFullPath(path);
			var holders = new List<Process>();
			if (full == null || !Directory.Exists("/proc"))
				return holders;
			foreach (var process in Process.GetProcesses())
			{
				try
				{
					if (new DirectoryInfo($"/proc/{process.Id}/fd").EnumerateFileSystemInfos().Any(fd => fd.LinkTarget == full))
						holders.Add(process);
				}
				catch (Exception)
				{
					// Another user's process: its open files cannot be read.
				}
			}
			return holders;
		}

		/// <summary>
		/// The size as people read it: bytes, or KB, MB, GB with one decimal.
		/// </summary>
		public static string GetBytesReadable(long bytes)
		{
			string[] units = { "KB", "MB", "GB" };
			if (Math.Abs(bytes) < 1024)
				return $"{bytes} B";
			double size = bytes;
			int unit = -1;
			while (Math.Abs(size) >= 1024 && unit < units.Length - 1)
			{
				size /= 1024;
				unit++;
			}
			return $"{size:0.#} {units[unit]}";
		}

		public static bool CanReadFile(string path)
		{
			try
			{
				using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Waits until the file can be opened for reading, for a file that is still being copied in.
		/// Gives up after about ten seconds.
		/// </summary>
		public static void WaitFile(string path)
		{
			for (int i = 0; i < 100 && File.Exists(path) && !CanReadFile(path); i++)
				Thread.Sleep(100);
		}

		/// <summary>
		/// Replaces every character that a file name may not hold.
		/// </summary>
		public static string CleanFileName(string name, string replacement)
		{
			return string.Join(replacement, name.Split(Path.GetInvalidFileNameChars()));
		}

		/// <summary>
		/// Makes a file name valid in place, replacing what a file name may not hold with '_'.
		/// </summary>
		public static void MakeValid(ref string filename)
		{
			filename = CleanFileName(filename, "_");
		}

		public static void CopyStream(Stream input, Stream output, int count)
		{
			var buffer = new byte[81920];
			while (count > 0)
			{
				int read = input.Read(buffer, 0, Math.Min(buffer.Length, count));
				if (read == 0)
					throw new EndOfStreamException();
				output.Write(buffer, 0, read);
				count -= read;
			}
		}

		/// <summary>
		/// The first folder that fits a path in which "{0}" stands for any text, e.g. the game's
		/// documents folder whose name is translated; empty when none exists (as its caller saves it).
		/// </summary>
		public static string FindPath(string pattern)
		{
			var parent = Path.GetDirectoryName(pattern);
			if (parent == null || !Directory.Exists(parent))
				return string.Empty;
			var name = Path.GetFileName(pattern).Replace("{0}", "*");
			return Directory.EnumerateDirectories(parent, name).FirstOrDefault() ?? string.Empty;
		}
	}
}
