/*
 * Decides whether a bitmap has alpha by casting it to MacBitmap, so any other bitmap type makes
 * the cast throw.
 */
namespace SolneNia.Images
{
	public abstract class MacTextureCompress : TC
	{
		public override bool IsAlphaBitmap(IBitmap o)
		{
			return ((MacBitmap)o).HasAlpha();
		}
	}
}
