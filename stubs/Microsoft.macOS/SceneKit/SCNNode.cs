// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNNode.
// Only the members the Mac front end calls. A node keeps its children, parent, geometry, camera,
// light and placement.

using System.Collections;
using Foundation;

namespace SceneKit
{
	public partial class SCNNode : NSObject, IEnumerable<SCNNode>
	{
		readonly List<SCNNode> children = new List<SCNNode>();

		public SCNNode() { }
		public SCNNode(IntPtr handle) : base(handle) { }
		protected SCNNode(NSObjectFlag t) : base(t) { }
		public SCNNode(NSCoder coder) : base(coder) { }

		public static SCNNode Create() => new SCNNode();
		public static SCNNode FromGeometry(SCNGeometry geometry) => new SCNNode { Geometry = geometry };

		public virtual SCNGeometry Geometry { get; set; }
		public virtual SCNCamera Camera { get; set; }
		public virtual SCNLight Light { get; set; }
		public virtual SCNVector3 Position { get; set; }
		public virtual SCNQuaternion Orientation { get; set; } = SCNQuaternion.Identity;
		public virtual bool Hidden { get; set; }
		public virtual SCNNode ParentNode { get; private set; }

		/// <summary>A copy of the children, so a caller may remove them while it walks the array.</summary>
		public virtual SCNNode[] ChildNodes => children.ToArray();

		public virtual void AddChildNode(SCNNode child)
		{
			child.RemoveFromParentNode();
			children.Add(child);
			child.ParentNode = this;
		}

		public void Add(SCNNode child) => AddChildNode(child);

		public virtual void RemoveFromParentNode()
		{
			ParentNode?.children.Remove(this);
			ParentNode = null;
		}

		/// <summary>Moves the node along its own axes: here its orientation is not applied, only the offset.</summary>
		public virtual void LocalTranslate(SCNVector3 translation) => Position += translation;

		public IEnumerator<SCNNode> GetEnumerator() => ((IEnumerable<SCNNode>)ChildNodes).GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
