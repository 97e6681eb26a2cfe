// Stand-in for Apple's CoreGraphics, which no registry here serves: CGRect, CGSize, CGPoint.
// Only the members the Mac front end calls.

using Foundation;

namespace CoreGraphics
{
	public struct CGRect : IEquatable<CGRect>
	{
		/// <summary>
		/// Location and Size are public fields here, so rect.Location.X = 1 changes the rectangle
		/// itself; in the platform's CGRect they are properties, so that assignment would not
		/// compile there.
		/// </summary>
		public CGPoint Location;
		public CGSize Size;

		public CGRect(CGPoint location, CGSize size)
		{
			Location = location;
			Size = size;
		}

		public CGRect(nfloat x, nfloat y, nfloat width, nfloat height) : this(new CGPoint(x, y), new CGSize(width, height)) { }
		public CGRect(double x, double y, double width, double height) : this(new CGPoint(x, y), new CGSize(width, height)) { }
		public CGRect(float x, float y, float width, float height) : this(new CGPoint(x, y), new CGSize(width, height)) { }

		public nfloat X { get => Location.X; set => Location.X = value; }
		public nfloat Y { get => Location.Y; set => Location.Y = value; }
		public nfloat Width { get => Size.Width; set => Size.Width = value; }
		public nfloat Height { get => Size.Height; set => Size.Height = value; }

		public nfloat Left => X;
		public nfloat Top => Y;
		public nfloat Right => X + Width;
		public nfloat Bottom => Y + Height;
		public bool Contains(CGPoint point) => point.X >= Left && point.X < Right && point.Y >= Top && point.Y < Bottom;
		public bool Equals(CGRect other) => Location == other.Location && Size == other.Size;
		public override bool Equals(object obj) => obj is CGRect r && Equals(r);
		public override int GetHashCode() => HashCode.Combine(Location, Size);
		public static bool operator ==(CGRect a, CGRect b) => a.Equals(b);
		public static bool operator !=(CGRect a, CGRect b) => !a.Equals(b);
		public override string ToString() => $"{{{Location}, {Size}}}";
	}

	public struct CGSize : IEquatable<CGSize>
	{
		public nfloat Width;
		public nfloat Height;

		public CGSize(nfloat width, nfloat height)
		{
			Width = width;
			Height = height;
		}

		public CGSize(double width, double height) : this((nfloat)width, (nfloat)height) { }
		public CGSize(float width, float height) : this((nfloat)width, (nfloat)height) { }

		public bool Equals(CGSize other) => Width == other.Width && Height == other.Height;
		public override bool Equals(object obj) => obj is CGSize s && Equals(s);
		public override int GetHashCode() => HashCode.Combine(Width, Height);
		public static bool operator ==(CGSize a, CGSize b) => a.Equals(b);
		public static bool operator !=(CGSize a, CGSize b) => !a.Equals(b);
		public override string ToString() => $"{{{Width}, {Height}}}";
	}

	public struct CGPoint : IEquatable<CGPoint>
	{
		public nfloat X;
		public nfloat Y;

		public CGPoint(nfloat x, nfloat y)
		{
			X = x;
			Y = y;
		}

		public CGPoint(double x, double y) : this((nfloat)x, (nfloat)y) { }
		public CGPoint(float x, float y) : this((nfloat)x, (nfloat)y) { }

		public bool Equals(CGPoint other) => X == other.X && Y == other.Y;
		public override bool Equals(object obj) => obj is CGPoint p && Equals(p);
		public override int GetHashCode() => HashCode.Combine(X, Y);
		public static bool operator ==(CGPoint a, CGPoint b) => a.Equals(b);
		public static bool operator !=(CGPoint a, CGPoint b) => !a.Equals(b);
		public override string ToString() => $"{{{X}, {Y}}}";
	}
}
