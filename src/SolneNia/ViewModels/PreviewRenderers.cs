using System;
using SolneNia.Data;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.CAS;

namespace SolneNia.ViewModels
{
	/// <summary>
	/// Makes the 3D previews that the studios show. The previews are drawn by the front end (the WPF
	/// program sets these when it starts); where none is set, a studio works without its preview.
	/// </summary>
	public static class PreviewRenderers
	{
		public static Func<IResourceProvider, IMannequin> Mannequin { get; set; }

		public static Func<ObjectMeshItem, IMeshRenderer> ObjectMesh { get; set; }

		public static Func<ISlotRenderer> Slot { get; set; }

		public static Func<IWallPreview> Wall { get; set; }

		/// <summary>
		/// The preview object under the mouse, from the viewport's click event.
		/// </summary>
		public static Func<object, object> HitTest { get; set; }
	}
}
