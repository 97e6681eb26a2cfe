// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNMaterial, SCNMaterialProperty, SCNTransparencyMode.
// Only the members the Mac front end calls. A material keeps its properties' contents (an image, a colour).

using Foundation;
using AppKit;

namespace SceneKit
{
	public partial class SCNMaterial : NSObject
	{
		public SCNMaterial() { }
		public SCNMaterial(IntPtr handle) : base(handle) { }
		protected SCNMaterial(NSObjectFlag t) : base(t) { }
		public SCNMaterial(NSCoder coder) : base(coder) { }

		public static SCNMaterial Create() => new SCNMaterial();

		public virtual SCNMaterialProperty Diffuse { get; } = new SCNMaterialProperty();
		public virtual SCNMaterialProperty Transparent { get; } = new SCNMaterialProperty();
		public virtual SCNTransparencyMode TransparencyMode { get; set; }
		public virtual bool DoubleSided { get; set; }
	}

	public partial class SCNMaterialProperty : NSObject
	{
		public SCNMaterialProperty() { }
		public SCNMaterialProperty(IntPtr handle) : base(handle) { }
		protected SCNMaterialProperty(NSObjectFlag t) : base(t) { }
		public SCNMaterialProperty(NSCoder coder) : base(coder) { }

		/// <summary>What the property shows: an NSImage, an NSColor, or nothing.</summary>
		public virtual NSObject Contents { get; set; }

		public NSImage ContentImage
		{
			get => Contents as NSImage;
			set => Contents = value;
		}

		public NSColor ContentColor
		{
			get => Contents as NSColor;
			set => Contents = value;
		}
	}

	public enum SCNTransparencyMode
	{
		AOne = 0,
		RgbZero = 1,
	}
}
