// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNLight, SCNLightType.
// Only the members the Mac front end calls. A light keeps its type and colour.

using Foundation;

namespace SceneKit
{
	public partial class SCNLight : NSObject
	{
		public SCNLight() { }
		public SCNLight(IntPtr handle) : base(handle) { }
		protected SCNLight(NSObjectFlag t) : base(t) { }
		public SCNLight(NSCoder coder) : base(coder) { }

		public static SCNLight Create() => new SCNLight();

		/// <summary>One of SCNLightType's names.</summary>
		public virtual NSString LightType { get; set; } = SCNLightType.Omni;

		/// <summary>An NSColor (or a CGColor's wrapper), as SceneKit takes any colour object.</summary>
		public virtual NSObject Color { get; set; }
	}

	public static class SCNLightType
	{
		public static NSString Ambient { get; } = new NSString("ambient");
		public static NSString Omni { get; } = new NSString("omni");
		public static NSString Directional { get; } = new NSString("directional");
		public static NSString Spot { get; } = new NSString("spot");
	}
}
