/*
 * Resampling kernels: each one sets defaultFilterRadius, the point where its weight reaches zero,
 * and GetValue folds negative x onto positive before evaluating a piecewise formula in |x|.
 */
using System;

namespace ResampleTest
{
	internal class CatmullRomFilter : ResamplingFilter
	{
		/// <summary>
		/// Written on every GetValue call, so calls on one instance share it.
		/// </summary>
		private double xSquared;

		public CatmullRomFilter()
		{
			this.defaultFilterRadius = 2.0;
		}

		public override double GetValue(double x)
		{
			if (x < 0.0)
			{
				x = -x;
			}
			this.xSquared = x * x;
			// Gives 1 at x=0, and 0 at both x=1 (1.5-2.5+1) and x=2 (-4+10-8+2).
			if (x <= 1.0)
			{
				return 1.5 * this.xSquared * x - 2.5 * this.xSquared + 1.0;
			}
			if (x <= 2.0)
			{
				return -0.5 * this.xSquared * x + 2.5 * this.xSquared - 4.0 * x + 2.0;
			}
			return 0.0;
		}
	}

	internal class QuadraticFilter : ResamplingFilter
	{
		public QuadraticFilter()
		{
			this.defaultFilterRadius = 1.5;
		}

		public override double GetValue(double x)
		{
			if (x < 0.0)
			{
				x = -x;
			}
			// Both pieces give 0.5 at x=0.5, and the outer piece is 0 at 1.5.
			if (x <= 0.5)
			{
				return -2.0 * x * x + 1.0;
			}
			if (x <= 1.5)
			{
				return x * x - 2.5 * x + 1.5;
			}
			return 0.0;
		}
	}

	internal class QuadraticBSplineFilter : ResamplingFilter
	{
		public QuadraticBSplineFilter()
		{
			this.defaultFilterRadius = 1.5;
		}

		public override double GetValue(double x)
		{
			if (x < 0.0)
			{
				x = -x;
			}
			// Peaks at 0.75 at 0; the two pieces meet at 0.5 with a value of 0.5.
			if (x <= 0.5)
			{
				return -x * x + 0.75;
			}
			if (x <= 1.5)
			{
				return 0.5 * x * x - 1.5 * x + 1.125;
			}
			return 0.0;
		}
	}

	internal class CubicConvolutionFilter : ResamplingFilter
	{
		private double xSquared;

		public CubicConvolutionFilter()
		{
			this.defaultFilterRadius = 3.0;
		}

		public override double GetValue(double x)
		{
			if (x < 0.0)
			{
				x = -x;
			}
			this.xSquared = x * x;
			if (x <= 1.0)
			{
				return 1.3333333730697632 * this.xSquared * x - 2.3333332538604736 * this.xSquared + 1.0;
			}
			if (x <= 2.0)
			{
				return -0.5833333134651184 * this.xSquared * x + 3.0 * this.xSquared - 4.916666507720947 * x + 2.5;
			}
			if (x <= 3.0)
			{
				// At x=3 this gives 2.25-6+5.25-1.5 = 0.
				return 0.0833333358168602 * this.xSquared * x - 0.6666666865348816 * this.xSquared + 1.75 * x - 1.5;
			}
			return 0.0;
		}
	}

	internal class Lanczos8Filter : ResamplingFilter
	{
		public Lanczos8Filter()
		{
			this.defaultFilterRadius = 8.0;
		}

		private double SinC(double x)
		{
			// Returns the limit 1 at 0 instead of dividing 0 by 0.
			if (x != 0.0)
			{
				x *= Math.PI;
				return Math.Sin(x) / x;
			}
			return 1.0;
		}

		public override double GetValue(double x)
		{
			if (x < 0.0)
			{
				x = -x;
			}
			// sinc(x) windowed by sinc(x/8); x = 8 itself returns 0.
			if (x < 8.0)
			{
				return this.SinC(x) * this.SinC(x / 8.0);
			}
			return 0.0;
		}
	}
}
