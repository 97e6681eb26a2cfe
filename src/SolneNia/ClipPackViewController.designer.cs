using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	[Register ("ClipPackViewController")]
	partial class ClipPackViewController
	{
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
