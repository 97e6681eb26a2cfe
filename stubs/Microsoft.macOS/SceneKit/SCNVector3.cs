// Stand-in for Apple's SceneKit (a node tree with its geometry; nothing is drawn), which no registry here serves: SCNVector3, SCNQuaternion.
// Only the members the Mac front end calls.

using Foundation;
using AppKit;

namespace SceneKit
{
	public struct SCNVector3
	{
	}

	public struct SCNQuaternion
	{
	}
}
