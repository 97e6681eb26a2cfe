using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	[Register ("BasicBuyBuildEditorViewController")]
	partial class BasicBuyBuildEditorViewController
	{
		void ReleaseDesignerOutlets ()
		{
		}
	}
}
