/*
 * Provides a single logger, created by the static constructor, that writes through Serilog to one
 * file per day in a Logs folder under the studio app folder. When the logger is created, it
 * deletes log files in that folder dated more than seven days back. Each entry carries the time,
 * the app version, the level and the calling class, method and line. Any failure while writing is
 * rethrown as BRADATOLogException.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Serilog;
using SolneNia.Core;
using SolneNia.Util;
using SolneNia.Shared;

namespace SolneNia.Logging {
	public class BRADATOLog {

		public static string StudioLogsFolder;
		static BRADATOLog() {
			StudioLogsFolder = Path.Combine(AppGlobals.StudioAppFolder, "Logs");
			// The folder has to be set before Instance is built, because the constructor reads it.
			Instance = new BRADATOLog();
		}
	
		public static BRADATOLog Instance;
		private string log_name;
		private Serilog.Core.Logger logger;
		private string version;
		private BRADATOLog() {

			version = AppModel.Instance.Version;

			if (!Directory.Exists(StudioLogsFolder)) {
				FileUtil.CreateDirectory(StudioLogsFolder);
			}

			// The name is fixed when the logger is built, so a process that runs past midnight
			// keeps writing to the file for the day it started.
			log_name = $"Log_{ DateTime.Now.ToString("yyyy-M-d") }.txt";

			logger = new LoggerConfiguration()
				.WriteTo.File(Path.Combine(StudioLogsFolder,log_name))
				.CreateLogger();

			// Delete old log files.
			foreach (var file in Directory.EnumerateFiles(StudioLogsFolder).ToArray()) {
				if (Path.GetFileName(file) == log_name) { continue; }
				// Only names of the form prefix_date with a parseable date are candidates. The
				// date parses to midnight, so a file dated seven days back gives Days = 7 and is
				// kept, while one dated eight days back gives Days = 8 and is deleted.
				var split = Path.GetFileNameWithoutExtension(file).Split('_');
				if (split.Length != 2) { continue; }
				if (!DateTime.TryParse(split[1],out DateTime date)) { continue; }
				if (date >= DateTime.Now) { continue; }
				if (DateTime.Now.Subtract(date).Days <= 7) { continue; }
				try { File.Delete(file); }
				catch (Exception) {
					// An old file that cannot be deleted now is left for a later run.
					continue;
				}
			}
		}

		/// <summary>
		/// Level counts frames upwards from this method: 0 is calling_name, 1 is the Log method and
		/// 2 is its caller. The line is 0 when no symbol information is available.
		/// </summary>
		private string calling_name(int level = 2) {
			var frame = new StackFrame(level, true);
			var methodBase = frame.GetMethod();
			var className = methodBase.DeclaringType.Name;
			var methodName = methodBase.Name;
			var line = frame.GetFileLineNumber();
			return $"{className}.{methodName}:{line}";
		}
		private Serilog.Events.LogEventLevel bradatoToSerilog(LogLevel bradato) {
			switch (bradato) {
				case LogLevel.Debug: return Serilog.Events.LogEventLevel.Debug;
				case LogLevel.Error: return Serilog.Events.LogEventLevel.Error;
				case LogLevel.Fatal: return Serilog.Events.LogEventLevel.Fatal;
				case LogLevel.Info: return Serilog.Events.LogEventLevel.Information;
				case LogLevel.Trace: return Serilog.Events.LogEventLevel.Verbose;
				// Trace and any level not listed map to Verbose.
				default: return Serilog.Events.LogEventLevel.Verbose;	
			}
		}
		public void Log(LogLevel level, string text) {
			try {
				// hh is a 12-hour clock with no AM or PM marker.
				string line = $"[{DateTime.Now.ToString("hh:mm:ss")}] [v{ version }] { level.ToString() } [{ calling_name(2) }] { text }";
				logger.Write(bradatoToSerilog(level), line);
			} catch (Exception ex) {
				throw new BRADATOLogException("Failed to write to log file.",ex);
			}
		}
		public void Log(Exception ex) {
			try {
				string line = $"[{DateTime.Now.ToString("hh:mm:ss")}] [v{ version }] { LogLevel.Error } [{ calling_name(3) }]\r\n { ex.ToString().HideUserFolder() }";
				// The exception is passed to Serilog as well as being embedded in the text.
				logger.Write(bradatoToSerilog(LogLevel.Error), ex, line);
			} catch (Exception fileEx) {
				throw new BRADATOLogException("Failed to write to log file.",fileEx);
			}
		}
	}
}
