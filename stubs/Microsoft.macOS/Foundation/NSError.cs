// Stand-in for Apple's Foundation, which no registry here serves: NSError, NSCocoaError.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSError : NSObject
	{
		public NSError() { }
		public NSError(IntPtr handle) : base(handle) { }
		protected NSError(NSObjectFlag t) : base(t) { }
		public NSError(NSCoder coder) : base(coder) { }

		public NSError(NSString domain, nint code, NSDictionary userInfo = null)
		{
			Domain = (string)domain;
			Code = code;
			UserInfo = userInfo ?? new NSDictionary();
		}

		public static NSString CocoaErrorDomain => new NSString("NSCocoaErrorDomain");

		public static NSError FromDomain(NSString domain, nint code, NSDictionary userInfo = null) => new NSError(domain, code, userInfo);

		public string Domain { get; }

		public nint Code { get; }

		public NSDictionary UserInfo { get; }

		/// <summary>
		/// Without an NSLocalizedDescription entry this gives just "NSCocoaErrorDomain error 4",
		/// where Cocoa wraps it as "The operation couldn’t be completed. (NSCocoaErrorDomain error
		/// 4.)".
		/// </summary>
		public string LocalizedDescription => (UserInfo?["NSLocalizedDescription"] as NSString)?.ToString() ?? $"{Domain} error {Code}";

		public override string ToString() => LocalizedDescription;
	}

	public enum NSCocoaError
	{
		FileReadUnknown = 256,
	}
}
