namespace ResampleTest
{
	/// <summary>
	/// A resampling kernel: its weight at distance x from the sample, and the distance past which
	/// that weight is zero.
	/// </summary>
	internal abstract class ResamplingFilter
	{
		public double defaultFilterRadius;

		public abstract double GetValue(double x);
	}
}
