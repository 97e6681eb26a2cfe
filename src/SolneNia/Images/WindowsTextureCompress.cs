namespace SolneNia.Images
{
	public abstract class WindowsTextureCompress : TC
	{
		public override bool IsAlphaBitmap(IBitmap o)
		{
			// Assumes every bitmap here is a WindowsBitmap; any other type makes the cast throw.
			return ((WindowsBitmap)o).HasAlpha();
		}
	}
}
