// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNVector3, SCNQuaternion.
// Only the members the Mac front end calls.

using Foundation;

namespace SceneKit
{
	public struct SCNVector3 : IEquatable<SCNVector3>
	{
		public nfloat X;
		public nfloat Y;
		public nfloat Z;

		public SCNVector3(nfloat x, nfloat y, nfloat z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public SCNVector3(float x, float y, float z) : this((nfloat)x, (nfloat)y, (nfloat)z) { }

		public static SCNVector3 operator +(SCNVector3 a, SCNVector3 b) => new SCNVector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

		public bool Equals(SCNVector3 other) => X == other.X && Y == other.Y && Z == other.Z;
		public override bool Equals(object obj) => obj is SCNVector3 v && Equals(v);
		public override int GetHashCode() => HashCode.Combine(X, Y, Z);
		public static bool operator ==(SCNVector3 a, SCNVector3 b) => a.Equals(b);
		public static bool operator !=(SCNVector3 a, SCNVector3 b) => !a.Equals(b);
		public override string ToString() => $"({X}, {Y}, {Z})";
	}

	public struct SCNQuaternion
	{
		public static readonly SCNQuaternion Identity = new SCNQuaternion(0, 0, 0, 1);

		public nfloat X;
		public nfloat Y;
		public nfloat Z;
		public nfloat W;

		public SCNQuaternion(nfloat x, nfloat y, nfloat z, nfloat w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}

		public override string ToString() => $"({X}, {Y}, {Z}, {W})";
	}
}
