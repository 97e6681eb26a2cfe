/*
 * Holds one package file offered in a merge list, with a selection flag and a display name taken
 * from the file name.
 */
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;

namespace SolneNia.ViewModels
{
	public class PackageMergeChoiceViewModel : ViewModelBase
	{
		string filename;
		bool is_selected;

		public PackageMergeChoiceViewModel( string filename )
		{
			this.filename = filename;
		}

		public bool IsSelected
		{
			get => is_selected;
			set
			{
				if (is_selected == value)
					return;
				if (value.Equals( is_selected ))
					return;
				is_selected = value;
				IsChanged = true;
				OnPropertyChanged( nameof( IsSelected ) );
			}
		}

		public string Filename
		{
			get => filename;
			set
			{
				if (value == filename)
					return;
				filename = value;
				IsChanged = true;
				// DisplayName is derived from the filename, so a change of filename must raise its
				// notice too.
				OnPropertyChanged( "DisplayName" );
				OnPropertyChanged( "Filename" );
			}
		}

		public string DisplayName => Path.GetFileName( filename );
	}
}
