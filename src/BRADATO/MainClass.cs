/*
 * Starts the Cocoa application loop, and any exception that escapes it is shown in an error dialog
 * over the key window.
 */
using System;
using AppKit;
using Foundation;
using Serilog;
using Serilog.Core;

namespace BRADATO
{
	static class MainClass
	{
		static void Main(string[] args)
		{
			try
			{
				NSApplication.Init();
				NSApplication.Main(args);
			}
			catch (Exception e)
			{
				ErrorMessageViewController.Show(NSApplication.SharedApplication.KeyWindow, e, true);
			}
		}
	}
}
