/*
 * Lists the patch files that appear under a game folder and reports whether any are present.
 * GamePath stores the folder and raises a change notice. PatchFiles rescans the disk on every
 * read, and Patching becomes true at the first match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using SolneNia.Util;

namespace SolneNia.ViewModels
{
	public class EAPatchWatchingViewModel : ViewModelBase, IDisposable
	{
		string bg_path;

		public IEnumerable<String> PatchFiles
		{
			get
			{
				// A folder that is unset or missing yields an empty sequence instead of throwing.
				if (String.IsNullOrEmpty( bg_path ) || !Directory.Exists( bg_path ))
					yield break;
				var files = FileUtil.EnumerateFiles( bg_path, "*" ).ToArray();
				foreach (var file in files)
				{
					// The test lowercases the path and looks for the text anywhere in it, so
					// "x.EAPATCH.tmp" also matches. Results have the folder text removed, which
					// leaves relative paths.
					if (file.ToLower().Contains( ".eapatch" ) || file.ToLower().Contains( ".package_stream" ))
						yield return file.Replace( bg_path, "" );
				}
			}
		}

		public Boolean Patching => PatchFiles.Any();

		public virtual String GamePath
		{
			get { return bg_path; }
			set
			{
				if (string.Equals( bg_path, value, StringComparison.Ordinal ))
					return;
				bg_path = value;
				IsChanged = true;
				OnPropertyChanged( "GamePath" );
			}
		}

		public event EventHandler PatchingStarted;
		protected virtual void OnPatchingStarted()
		{
			PatchingStarted?.Invoke( this, EventArgs.Empty );
		}

		public event EventHandler PatchingStopped;
		protected virtual void OnPatchingStopped()
		{
			PatchingStopped?.Invoke( this, EventArgs.Empty );
		}

		public virtual void Dispose()
		{
		}
	}
}
