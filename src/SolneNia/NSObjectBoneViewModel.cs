using Foundation;
using SolneNia.Shared.ViewModels.Objects;

namespace SolneNia
{
    /// <summary>
    /// An NSObject wrapper, because NSOutlineView items must be Objective-C objects.
    /// </summary>
    [Register("NSObjectBoneViewModel")]
    public class NSObjectBoneViewModel : NSObject
    {
		/// <summary>
		/// Holds the bone for one outline row. RigEditorViewController keeps one wrapper per bone;
		/// rows are compared by Bone.
		/// </summary>
		public NSObjectBoneViewModel (ObjectBoneViewModel bone)
        {
            Bone = bone;
        }

        public ObjectBoneViewModel Bone { get; }
    }
}
