/*
 * Registers an otherwise empty view controller under its Objective-C name so storyboards can
 * instantiate it; it adds no behaviour to the base.
 */
using System;
using Foundation;
using AppKit;

namespace SolneNia
{
	[Register("CASCategorizationCollectionViewController")]
	public partial class CASCategorizationCollectionViewController : NSViewController
	{
		public CASCategorizationCollectionViewController(IntPtr handle) : base(handle)
		{
		}
	}
}
