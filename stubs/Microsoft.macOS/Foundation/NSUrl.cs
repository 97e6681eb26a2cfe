// Stand-in for Apple's Foundation, which no registry here serves: NSUrl, NSUrlRequest.
// Only the members the Mac front end calls. An NSUrl holds a System.Uri (one made from a string
// keeps its text, as written); file URLs are made from full paths.

namespace Foundation
{
	public partial class NSUrl : NSObject
	{
		public NSUrl() { }
		public NSUrl(IntPtr handle) : base(handle) { }
		protected NSUrl(NSObjectFlag t) : base(t) { }
		public NSUrl(NSCoder coder) : base(coder) { }

		public NSUrl(string urlString)
		{
			uri = new Uri(urlString, UriKind.Absolute);
		}

		Uri uri;

		/// <summary>A file URL for the path (made absolute); null for no path.</summary>
		public static NSUrl FromFilename(string path)
		{
			if (string.IsNullOrEmpty(path))
				return null;
			return new NSUrl { uri = new Uri(System.IO.Path.GetFullPath(path)) };
		}

		/// <summary>The text of a URL made from a string, which it keeps as written.</summary>
		string text;

		/// <summary>The URL the text spells, or null when it is not a valid absolute URL (a URL of a
		/// scheme whose part after it System.Uri does not take, such as percent-escapes there, is kept
		/// as written).</summary>
		public static NSUrl FromString(string url)
		{
			if (Uri.TryCreate(url, UriKind.Absolute, out var parsed))
				return new NSUrl { uri = parsed, text = url };
			return url != null && System.Text.RegularExpressions.Regex.IsMatch(url, @"^[A-Za-z][A-Za-z0-9+.-]*:\S*$") ? new NSUrl { text = url } : null;
		}

		public string AbsoluteString => text ?? uri?.AbsoluteUri;

		public bool IsFileUrl => uri != null && uri.IsFile;

		/// <summary>The file path of a file URL, else the URL's unescaped path.</summary>
		public string Path => uri == null ? null : uri.IsFile ? uri.LocalPath : Uri.UnescapeDataString(uri.AbsolutePath);

		public NSUrl FilePathUrl => IsFileUrl ? this : null;

		public string LastPathComponent => System.IO.Path.GetFileName(Path?.TrimEnd('/'));

		public override string ToString() => AbsoluteString ?? string.Empty;

		public override bool Equals(object obj) => obj is NSUrl other && other.AbsoluteString == AbsoluteString;

		public override int GetHashCode() => AbsoluteString?.GetHashCode() ?? 0;
	}

	public partial class NSUrlRequest : NSObject
	{
		public NSUrlRequest() { }
		public NSUrlRequest(IntPtr handle) : base(handle) { }
		protected NSUrlRequest(NSObjectFlag t) : base(t) { }
		public NSUrlRequest(NSCoder coder) : base(coder) { }

		public NSUrlRequest(NSUrl url)
		{
			Url = url;
		}

		public static NSUrlRequest FromUrl(NSUrl url) => new NSUrlRequest(url);

		public NSUrl Url { get; }
	}
}
