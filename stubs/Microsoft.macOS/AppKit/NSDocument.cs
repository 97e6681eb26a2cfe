// Stand-in for Apple's AppKit, which no registry here serves: NSDocument, NSDocumentController, NSDocumentMoveToUrlCompletionHandler, NSSaveOperationType.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSDocument : NSObject
	{
		public NSDocument() { }
		public NSDocument(IntPtr handle) : base(handle) { }
		protected NSDocument(NSObjectFlag t) : base(t) { }
		public NSDocument(NSCoder coder) : base(coder) { }

		public virtual string DisplayName { get; set; }
		public virtual void MakeWindowControllers() { }
		public virtual bool ReadFromUrl(NSUrl url, string typeName, out NSError outError) { outError = null; return false; }
		public virtual bool WriteToUrl(NSUrl url, string typeName, out NSError outError) { outError = null; return false; }
		public virtual bool WriteSafelyToUrl(NSUrl url, string typeName, NSSaveOperationType saveOperation, out NSError outError) => WriteToUrl(url, typeName, out outError);
		public virtual void SaveToUrl(NSUrl url, string typeName, NSSaveOperationType saveOperation, NSObject delegateObject, ObjCRuntime.Selector didSaveSelector, IntPtr contextInfo) { }
		public virtual void MoveToUrl(NSUrl url, NSDocumentMoveToUrlCompletionHandler completionHandler) { }
	}

	public partial class NSDocumentController : NSObject
	{
		public NSDocumentController() { }
		public NSDocumentController(IntPtr handle) : base(handle) { }
		protected NSDocumentController(NSObjectFlag t) : base(t) { }
		public NSDocumentController(NSCoder coder) : base(coder) { }
	}

	public delegate void NSDocumentMoveToUrlCompletionHandler();

	public enum NSSaveOperationType
	{
		Save = 0,
		SaveAs = 1,
		SaveTo = 2,
		Autosave = 3,
	}
}
