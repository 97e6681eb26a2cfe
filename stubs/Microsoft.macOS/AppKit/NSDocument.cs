// Stand-in for Apple's AppKit, which no registry here serves: NSDocument, NSDocumentController, NSDocumentMoveToUrlCompletionHandler, NSSaveOperationType, NSDocumentChangeType.
// Only the members the Mac front end calls. The document controller opens a document from a URL
// as a Mac does: it makes the application's document class (its NSDocument subclass), which
// reads the file (ReadFromUrl), makes its window controllers and shows their windows. A save
// goes through SaveToUrl and WriteSafelyToUrl, which has the document write a temporary file
// (WriteToUrl) that then replaces the document's file.

using Foundation;
using ObjCRuntime;

namespace AppKit
{
	public partial class NSDocument : NSObject
	{
		public NSDocument() { }
		public NSDocument(IntPtr handle) : base(handle) { }
		protected NSDocument(NSObjectFlag t) : base(t) { }
		public NSDocument(NSCoder coder) : base(coder) { }

		readonly List<NSWindowController> windowControllers = new List<NSWindowController>();
		string displayName;
		bool closing;

		public virtual NSUrl FileUrl { get; set; }

		public virtual string FileType { get; set; }

		/// <summary>The name set, else the file's name, else "Untitled".</summary>
		public virtual string DisplayName
		{
			get => displayName ?? FileUrl?.LastPathComponent ?? "Untitled";
			set => displayName = value;
		}

		public virtual bool IsDocumentEdited { get; private set; }

		public virtual void UpdateChangeCount(NSDocumentChangeType change)
		{
			IsDocumentEdited = change != NSDocumentChangeType.Cleared && change != NSDocumentChangeType.Saved;
		}

		public NSWindowController[] WindowControllers => windowControllers.ToArray();

		public virtual void AddWindowController(NSWindowController windowController)
		{
			if (!windowControllers.Contains(windowController))
				windowControllers.Add(windowController);
			windowController.Document = this;
		}

		public virtual void RemoveWindowController(NSWindowController windowController)
		{
			windowControllers.Remove(windowController);
		}

		public virtual void MakeWindowControllers() { }

		public virtual void ShowWindows()
		{
			foreach (var controller in WindowControllers)
				controller.ShowWindow(this);
		}

		public virtual bool ReadFromUrl(NSUrl url, string typeName, out NSError outError) { outError = null; return false; }
		public virtual bool WriteToUrl(NSUrl url, string typeName, out NSError outError) { outError = null; return false; }

		/// <summary>Writes as a Mac does: the document writes to a new temporary file (WriteToUrl), which
		/// then replaces the file at the URL; a failed write leaves that file as it was.</summary>
		public virtual bool WriteSafelyToUrl(NSUrl url, string typeName, NSSaveOperationType saveOperation, out NSError outError)
		{
			var temporary = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + System.IO.Path.GetExtension(url.Path));
			try
			{
				if (!WriteToUrl(NSUrl.FromFilename(temporary), typeName, out outError))
					return false;
				System.IO.File.Move(temporary, url.Path, true);
				return true;
			}
			finally
			{
				System.IO.File.Delete(temporary);
			}
		}

		/// <summary>Writes the document (WriteSafelyToUrl); a saved document takes the URL and is no longer edited.
		/// The delegate's selector hears (document, didSave, contextInfo).</summary>
		public virtual void SaveToUrl(NSUrl url, string typeName, NSSaveOperationType saveOperation, NSObject delegateObject, Selector didSaveSelector, IntPtr contextInfo)
		{
			var saved = WriteSafelyToUrl(url, typeName, saveOperation, out _);
			if (saved && saveOperation != NSSaveOperationType.SaveTo && saveOperation != NSSaveOperationType.Autosave)
			{
				FileUrl = url;
				FileType = typeName;
				UpdateChangeCount(NSDocumentChangeType.Saved);
			}
			if (didSaveSelector != null)
				Selectors.Invoke(delegateObject, didSaveSelector.Name, null, this, saved, contextInfo);
		}

		/// <summary>Saves to the document's URL; a document without one asks for it with a save panel.</summary>
		[Export("saveDocument:")]
		public virtual void SaveDocument(NSObject sender)
		{
			var url = FileUrl;
			if (url == null)
			{
				var panel = NSSavePanel.SavePanel;
				panel.NameFieldStringValue = DisplayName;
				if (panel.RunModal() != (nint)(long)NSModalResponse.OK)
					return;
				url = panel.Url;
			}
			SaveToUrl(url, FileType, FileUrl == null ? NSSaveOperationType.SaveAs : NSSaveOperationType.Save, null, null, IntPtr.Zero);
		}

		public virtual void MoveToUrl(NSUrl url, NSDocumentMoveToUrlCompletionHandler completionHandler)
		{
			var from = FileUrl?.Path;
			if (from != null && url?.Path != null && from != url.Path)
				System.IO.File.Move(from, url.Path);
			FileUrl = url;
			completionHandler?.Invoke(null);
		}

		/// <summary>Closes the document's windows and removes it from the document controller.</summary>
		public virtual void Close()
		{
			if (closing)
				return;
			closing = true;
			foreach (var controller in WindowControllers)
				controller.Close();
			NSDocumentController.SharedDocumentController.RemoveDocument(this);
		}
	}

	public partial class NSDocumentController : NSObject
	{
		public NSDocumentController() { }
		public NSDocumentController(IntPtr handle) : base(handle) { }
		protected NSDocumentController(NSObjectFlag t) : base(t) { }
		public NSDocumentController(NSCoder coder) : base(coder) { }

		readonly List<NSDocument> documents = new List<NSDocument>();

		public static NSDocumentController SharedDocumentController { get; } = new NSDocumentController();

		public NSDocument[] Documents => documents.ToArray();

		public NSDocument CurrentDocument => NSApplication.SharedApplication?.KeyWindow?.WindowController?.Document;

		/// <summary>The application's document class: its (first) NSDocument subclass.</summary>
		public virtual Type DocumentClassForType(string typeName)
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly == typeof(NSDocument).Assembly)
					continue;
				Type[] types;
				try { types = assembly.GetTypes(); }
				catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				var found = types.FirstOrDefault(t => typeof(NSDocument).IsAssignableFrom(t) && !t.IsAbstract);
				if (found != null)
					return found;
			}
			return null;
		}

		public NSDocument DocumentForUrl(NSUrl url) => documents.FirstOrDefault(d => Equals(d.FileUrl, url));

		public virtual void AddDocument(NSDocument document)
		{
			if (!documents.Contains(document))
				documents.Add(document);
		}

		public virtual void RemoveDocument(NSDocument document) => documents.Remove(document);

		/// <summary>Asks for a file with an open panel and opens it.</summary>
		[Export("openDocument:")]
		public virtual void OpenDocument(NSObject sender)
		{
			var panel = NSOpenPanel.OpenPanel;
			if (panel.RunModal() == (nint)(long)NSModalResponse.OK)
				OpenDocument(panel.Url, true, out _);
		}

		/// <summary>Opens the document at the URL (an open one is shown again): the document reads it, and
		/// with <paramref name="displayDocument"/> its windows are made and shown. Null when it cannot be read.</summary>
		public NSDocument OpenDocument(NSUrl url, bool displayDocument, out NSError outError)
		{
			outError = null;
			var document = DocumentForUrl(url);
			if (document == null)
			{
				var typeName = System.IO.Path.GetExtension(url.Path).TrimStart('.');
				var type = DocumentClassForType(typeName);
				if (type == null || !System.IO.File.Exists(url.Path))
				{
					outError = new NSError(new NSString("NSCocoaErrorDomain"), 260);
					return null;
				}
				document = (NSDocument)NibLoader.Create(type);
				document.FileUrl = url;
				document.FileType = typeName;
				if (!document.ReadFromUrl(url, typeName, out outError))
					return null;
				AddDocument(document);
				document.MakeWindowControllers();
			}
			if (displayDocument)
				document.ShowWindows();
			return document;
		}
	}

	public delegate void NSDocumentMoveToUrlCompletionHandler(NSError error);

	public enum NSSaveOperationType
	{
		Save = 0,
		SaveAs = 1,
		SaveTo = 2,
		Autosave = 3,
	}

	public enum NSDocumentChangeType
	{
		Done = 0,
		Undone = 1,
		Cleared = 2,
		Saved = 3,
	}
}
