// Stand-in for Apple's CoreGraphics, which no registry here serves: CGContext, CGBitmapContext, CGBlendMode, CGInterpolationQuality.
// Only the members the Mac front end calls. A plain context (a view's, a layer's) has nothing to show
// and draws nothing; a bitmap context holds real pixels that rectangle fills, images and stroked or
// filled paths change (System.Drawing draws the paths), with CoreGraphics' origin at the bottom left.

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Foundation;

namespace CoreGraphics
{
	public partial class CGContext : IDisposable
	{
		sealed class State
		{
			public CGColor Fill = new CGColor(0, 0, 0, 1);
			public CGColor Stroke = new CGColor(0, 0, 0, 1);
			public nfloat LineWidth = 1;
			public CGInterpolationQuality Interpolation = CGInterpolationQuality.Default;

			public State Copy() => (State)MemberwiseClone();
		}

		State state = new State();
		readonly Stack<State> saved = new Stack<State>();
		// The current path: figures of points in user space, each with whether it was closed.
		readonly List<(List<CGPoint> Points, bool Closed)> path = new List<(List<CGPoint>, bool)>();

		internal CGContext()
		{
		}

		protected CGColor FillColor => state.Fill;
		protected CGColor StrokeColor => state.Stroke;
		protected nfloat LineWidth => state.LineWidth;

		public CGInterpolationQuality InterpolationQuality
		{
			get => state.Interpolation;
			set => state.Interpolation = value;
		}

		public void SaveState() => saved.Push(state.Copy());

		public void RestoreState()
		{
			if (saved.Count > 0)
				state = saved.Pop();
		}

		public void SetFillColor(CGColor color) => state.Fill = color;
		public void SetStrokeColor(CGColor color) => state.Stroke = color;
		public void SetLineWidth(nfloat width) => state.LineWidth = width;
		// Drawing lays colours over what is there (the callers' Normal mode); shadows need a screen.
		public void SetBlendMode(CGBlendMode mode) { }
		public void SetShadow(CGSize offset, nfloat blur) { }

		public void BeginPath() => path.Clear();
		public void MoveTo(nfloat x, nfloat y) => path.Add((new List<CGPoint> { new CGPoint(x, y) }, false));

		public void AddLineToPoint(nfloat x, nfloat y)
		{
			if (path.Count == 0 || path[^1].Closed)
				MoveTo(x, y);
			else
				path[^1].Points.Add(new CGPoint(x, y));
		}

		public void ClosePath()
		{
			if (path.Count > 0)
				path[^1] = (path[^1].Points, true);
		}

		/// <summary>Draws the current path and starts a new one.</summary>
		public void DrawPath(CGPathDrawingMode mode)
		{
			var figures = path.ToArray();
			path.Clear();
			DrawFigures(figures, mode);
		}

		public virtual void FillRect(CGRect rect) { }
		public virtual void ClearRect(CGRect rect) { }
		public virtual void DrawImage(CGRect rect, CGImage image) { }
		protected virtual void DrawFigures((List<CGPoint> Points, bool Closed)[] figures, CGPathDrawingMode mode) { }

		// Gradients only shade what a view or a layer shows: nothing here.
		public void DrawLinearGradient(CGGradient gradient, CGPoint startPoint, CGPoint endPoint, CGGradientDrawingOptions options) { }
		public void DrawRadialGradient(CGGradient gradient, CGPoint startCenter, nfloat startRadius, CGPoint endCenter, nfloat endRadius, CGGradientDrawingOptions options) { }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}

	public partial class CGBitmapContext : CGContext
	{
		readonly Pixels pixels;
		GCHandle pin;

		/// <summary>A context over <paramref name="data"/> (written in place), or over a new zeroed buffer when it is null.</summary>
		public CGBitmapContext(byte[] data, nint width, nint height, nint bitsPerComponent, nint bytesPerRow, CGColorSpace colorSpace, CGImageAlphaInfo bitmapInfo)
		{
			if (bitsPerComponent != 8)
				throw new ArgumentException("Only 8 bits a component are supported.", nameof(bitsPerComponent));
			pixels = new Pixels((int)width, (int)height, (int)(colorSpace?.Components ?? 3), bitmapInfo, (int)bytesPerRow, data);
			pin = GCHandle.Alloc(pixels.Data, GCHandleType.Pinned);
		}

		/// <summary>The address of the pixel buffer, rows top first.</summary>
		public IntPtr Data => pin.AddrOfPinnedObject();
		public nint Width => pixels.Width;
		public nint Height => pixels.Height;

		/// <summary>A copy of the pixels as they are now.</summary>
		public CGImage ToImage() => new CGImage(pixels.Copy());

		public override void FillRect(CGRect rect)
		{
			var color = FillColor.ToDrawing();
			var fill = new byte[4];
			fill[3] = color.A;
			fill[2] = (byte)((color.R * color.A + 127) / 255);
			fill[1] = (byte)((color.G * color.A + 127) / 255);
			fill[0] = (byte)((color.B * color.A + 127) / 255);
			Blend(rect, (x, y) => fill);
		}

		public override void ClearRect(CGRect rect)
		{
			var area = ToPixels(rect);
			var bgra = pixels.ToBgra(true);
			for (int y = area.Top; y < area.Bottom; y++)
				Array.Clear(bgra, (y * pixels.Width + area.Left) * 4, area.Width * 4);
			pixels.FromBgra(bgra, true);
		}

		/// <summary>Scales the whole image into the rectangle and lays it over the pixels there.</summary>
		public override void DrawImage(CGRect rect, CGImage image)
		{
			if (image == null)
				return;
			var source = image.Pixels.ToBgra(true);
			int sourceWidth = image.Pixels.Width;
			var area = ToPixels(rect);
			var columns = Weights(sourceWidth, area.Width);
			var rows = Weights(image.Pixels.Height, area.Height);
			var sum = new double[4];
			var result = new byte[4];
			Blend(rect, (x, y) =>
			{
				Array.Clear(sum);
				foreach (var (row, wy) in rows[y - area.Top])
				{
					foreach (var (column, wx) in columns[x - area.Left])
					{
						int at = (row * sourceWidth + column) * 4;
						for (int i = 0; i < 4; i++)
							sum[i] += source[at + i] * wx * wy;
					}
				}
				for (int i = 0; i < 4; i++)
					result[i] = (byte)Math.Clamp(Math.Round(sum[i]), 0, 255);
				return result;
			});
		}

		/// <summary>
		/// For each of <paramref name="to"/> pixels along one axis, the source pixels that make it and their
		/// weights: the covered area when shrinking, the two nearest when enlarging, the nearest one without
		/// interpolation.
		/// </summary>
		(int Index, double Weight)[][] Weights(int from, int to)
		{
			var weights = new (int, double)[to][];
			double scale = from / (double)to;
			for (int d = 0; d < to; d++)
			{
				if (InterpolationQuality == CGInterpolationQuality.None)
					weights[d] = new[] { (Math.Min(from - 1, (int)((d + 0.5) * scale)), 1.0) };
				else if (scale >= 1)
				{
					double start = d * scale, end = start + scale;
					var list = new List<(int, double)>();
					for (int s = (int)start; s < end && s < from; s++)
						list.Add((s, (Math.Min(end, s + 1) - Math.Max(start, s)) / scale));
					weights[d] = list.ToArray();
				}
				else
				{
					double center = (d + 0.5) * scale - 0.5;
					int low = (int)Math.Floor(center);
					double t = center - low;
					weights[d] = new[] { (Math.Clamp(low, 0, from - 1), 1 - t), (Math.Clamp(low + 1, 0, from - 1), t) };
				}
			}
			return weights;
		}

		/// <summary>Lays premultiplied B, G, R, A from <paramref name="source"/> over each pixel of the rectangle (source over).</summary>
		void Blend(CGRect rect, Func<int, int, byte[]> source)
		{
			var area = ToPixels(rect);
			var bgra = pixels.ToBgra(true);
			for (int y = Math.Max(0, area.Top); y < Math.Min(pixels.Height, area.Bottom); y++)
			{
				for (int x = Math.Max(0, area.Left); x < Math.Min(pixels.Width, area.Right); x++)
				{
					var top = source(x, y);
					int at = (y * pixels.Width + x) * 4;
					int keep = 255 - top[3];
					for (int i = 0; i < 4; i++)
						bgra[at + i] = (byte)Math.Min(255, top[i] + (bgra[at + i] * keep + 127) / 255);
				}
			}
			pixels.FromBgra(bgra, true);
		}

		/// <summary>The rectangle in whole buffer pixels (rows counted from the top).</summary>
		Rectangle ToPixels(CGRect rect) => Rectangle.Round(ToDevice(rect));

		protected override void DrawFigures((List<CGPoint> Points, bool Closed)[] figures, CGPathDrawingMode mode)
		{
			using (var gp = new GraphicsPath(mode == CGPathDrawingMode.EOFill ? FillMode.Alternate : FillMode.Winding))
			{
				foreach (var (points, closed) in figures)
				{
					gp.StartFigure();
					if (points.Count > 1)
						gp.AddLines(points.Select(ToDevice).ToArray());
					if (closed)
						gp.CloseFigure();
				}
				// System.Drawing draws the path on a copy of the pixels, which then takes the result back.
				using (var bitmap = pixels.ToBitmap())
				{
					using (var g = Graphics.FromImage(bitmap))
					{
						g.SmoothingMode = SmoothingMode.AntiAlias;
						if (mode != CGPathDrawingMode.Stroke)
						{
							using (var brush = new SolidBrush(FillColor.ToDrawing()))
								g.FillPath(brush, gp);
						}
						if (mode == CGPathDrawingMode.Stroke || mode == CGPathDrawingMode.FillStroke)
						{
							using (var pen = new Pen(StrokeColor.ToDrawing(), (float)LineWidth))
								g.DrawPath(pen, gp);
						}
					}
					pixels.ReadBitmap(bitmap);
				}
			}
		}

		// CoreGraphics counts y up from the bottom row; the buffer's rows go down from the top.
		RectangleF ToDevice(CGRect rect) => new RectangleF((float)rect.X, (float)(pixels.Height - rect.Y - rect.Height), (float)rect.Width, (float)rect.Height);
		PointF ToDevice(CGPoint point) => new PointF((float)point.X, (float)(pixels.Height - point.Y));

		protected override void Dispose(bool disposing)
		{
			if (pin.IsAllocated)
				pin.Free();
			base.Dispose(disposing);
		}
	}

	public enum CGBlendMode
	{
		Normal = 0,
		Multiply = 1,
	}

	public enum CGInterpolationQuality
	{
		Default = 0,
		None = 1,
		Low = 2,
		High = 3,
		Medium = 4,
	}
}
