/*
 * An NSColorWell subclass registered under StudioColorWell so nibs can create it by that name.
 */
using System;
using AppKit;
using Foundation;
namespace BRADATO {
	[Register("StudioColorWell")]
	public class StudioColorWell : NSColorWell {
		public StudioColorWell (IntPtr handle) : base(handle) {
		}
	}

}
