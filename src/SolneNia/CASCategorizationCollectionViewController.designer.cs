using Foundation;

namespace SolneNia
{
	partial class CASCategorizationCollectionViewController
	{
		void ReleaseDesignerOutlets()
		{
		}
	}
}
