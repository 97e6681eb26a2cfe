/*
 * Shows an exception report to the user in a modal window that holds the application's full name
 * and the exception text, with a button to copy that text and a link to AppGlobals.BugForumThread.
 * Show is the entry point. It first checks for a locked file, and when the locking processes are
 * known it raises only a plain alert. Otherwise it logs the exception and either appends it to an
 * error window already open on the parent or opens a new one. The view lifecycle methods attach
 * event handlers in ViewWillAppear and remove them in ViewDidDisappear, and ViewDidAppear copies
 * ErrorText into the text view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using AppKit;

using Foundation;

using SolneNia;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Util;

namespace BRADATO
{
	[Register("ErrorMessageViewController")]
	public class ErrorMessageViewController : NSViewController
	{
		public ErrorMessageViewController(IntPtr handle)
			: base(handle)
		{
		}

		public override void ViewDidAppear()
		{
			base.ViewDidAppear();
			description_label.StringValue = Strings.error_report_text;
			copy_button.Title = Strings.error_report_copy_button;
			// Show sets ErrorText before the window runs, so the text view is filled from it each
			// time the view appears.
			error_text_view.Value = ErrorText;
		}

		private void Localization_LanguageChanged(object sender, EventArgs e)
		{
			// UpdateLabels touches AppKit views, so it is queued on the main thread rather than
			// run on whichever thread raised the event.
			BeginInvokeOnMainThread(UpdateLabels);
		}

		public void UpdateLabels()
		{
			copy_button.Title = Strings.error_report_copy_button;
			description_label.StringValue = Strings.error_report_text;

			Title = Strings.error_report_title;
			if (View?.Window is NSWindow window)
			{
				window.Title = Title;
			}

			// The link text and target are rebuilt on each call, so a language change relocalizes
			// the hyperlink as well.
			report_link.AttributedStringValue = MonoMacExtensions.HyperlinkString(Strings.error_report_navigate_button, new NSUrl(AppGlobals.BugForumThread));
		}

		public override void ViewDidLoad()
		{
			base.ViewDidLoad();

			// An NSTextField renders and follows link attributes only when it allows editing text
			// attributes and is selectable.
			report_link.AllowsEditingTextAttributes = true;
			report_link.Selectable = true;
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			Localization.LanguageChanged += Localization_LanguageChanged;
			copy_button.Activated += CopyButtonClicked;
			UpdateLabels();
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			Localization.LanguageChanged -= Localization_LanguageChanged;
			copy_button.Activated -= CopyButtonClicked;
		}

		public void CopyButtonClicked(object sender, EventArgs e)
		{
			NSPasteboard pasteboard = NSPasteboard.GeneralPasteboard;
			pasteboard.DeclareTypes(new[] { NSPasteboard.NSStringType }, null);
			// Copies the text view's current contents, which include any reports appended after
			// the window opened, not just ErrorText.
			pasteboard.SetStringForType(error_text_view.Value, NSPasteboard.NSStringType);
		}

		public string ErrorText { get; set; }

		public static void Show(NSWindow parent_window , Exception ex , bool background = true )
		{
			Exception file_exception = ex;
			// Walks down the InnerException chain until it reaches an IOException or the end of
			// the chain; if the top-level exception has no inner exception, only that exception is
			// checked.
			while (file_exception != null && !(file_exception is IOException) && ex.InnerException != null)
			{
				file_exception = file_exception.InnerException;
			}

			if (file_exception is IOException && FileUtil.IsFileLocked(file_exception))
			{
				// Takes the text between the first two single quotes of the message: "The process
				// cannot access the file 'C:\data\a.db' because it is being used by another
				// process." yields C:\data\a.db, and a message with no quote yields null.
				string filename = file_exception.Message.Split('\'').Skip(1).FirstOrDefault();
				List<System.Diagnostics.Process> locks = FileUtil.WhoIsLocking(filename);
				if (locks.Any())
				{
					string msg = string.Format(Strings.error_used_by_another_process, filename, string.Join(",\r\n", locks.Select(x => x.ProcessName)));
					// The locking process names are wrapped around the original exception so the
					// log keeps both; this path ends with a plain alert and opens no report
					// window.
					ex = new Exception(msg, ex);

					BRADATOLog.Instance.Log(ex);

					new NSAlert()
					{
						MessageText = msg
					}.RunModal();

					return;
				}
			}

			// Exceptions of type BRADATOLogException are not logged again, and a failure while logging
			// must not stop the report from showing.
			if (!(ex is BRADATOLogException))
			{
				try
				{
					BRADATOLog.Instance.Log(ex);
				}
				catch (Exception)
				{
				}
			}

			// A further error while a report window is open on parent_window is appended below a
			// separator line in that window instead of opening another window.
			if (parent_window?.ContentViewController is ErrorMessageViewController existing)
			{
				parent_window.BeginInvokeOnMainThread(() =>
				{
					existing.error_text_view.Value = existing.error_text_view.Value + "===========================================================" + Environment.NewLine + ex.ToString();
				});
				return;
			}

			var message = new StringBuilder();
			message.AppendLine(SolneNia.Shared.AppModel.Instance.FullName);
			message.AppendLine(FileUtil.HideUserFolder(ex.ToString()));

			var storyboard = NSStoryboard.FromName("Main", null);
			var errorController = (ErrorMessageViewController)storyboard.InstantiateControllerWithIdentifier("Error");
			errorController.ErrorText = message.ToString();
			var window = new UI.Core.BRADATOWindow();
			window.ContentViewController = errorController;
			window.StyleMask = NSWindowStyle.Closable
				| NSWindowStyle.Miniaturizable
				| NSWindowStyle.Resizable
				| NSWindowStyle.Titled;
			window.Title = "Error";
			window.PreventsApplicationTerminationWhenModal = false;
			window.IsModal = true;

			// Perform queues the modal loop on the main run loop, so Show returns before the
			// window starts running modally.
			NSRunLoop.Main.Perform(() => { NSApplication.SharedApplication.RunModalForWindow(window); });
		}
		#region Views

		[Outlet]
		AppKit.NSButton copy_button { get; set; }

		[Outlet]
		AppKit.NSTextField description_label { get; set; }

		[Outlet]
		AppKit.NSTextView error_text_view { get; set; }

		[Outlet]
		AppKit.NSTextField report_link { get; set; }

		#endregion

		private void ReleaseDesignerOutlets()
		{
			if (description_label != null)
			{
				description_label.Dispose();
				description_label = null;
			}
			if (error_text_view != null)
			{
				error_text_view.Dispose();
				error_text_view = null;
			}
			if (copy_button != null)
			{
				copy_button.Dispose();
				copy_button = null;
			}
			if (report_link != null)
			{
				report_link.Dispose();
				report_link = null;
			}
		}
	}
}
