// Stand-in for Apple's Foundation, which no registry here serves: NSError.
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

		public string Domain { get; }

		public nint Code { get; }

		public NSDictionary UserInfo { get; }

		public string LocalizedDescription => (UserInfo?["NSLocalizedDescription"] as NSString)?.ToString() ?? $"{Domain} error {Code}";

		public override string ToString() => LocalizedDescription;
	}
}
