/*
 * Home window that creates its MainWindowViewModel with itself as the argument, and implements
 * IWindow.Close explicitly by calling its own Close.
 */
using System;

using Foundation;
using AppKit;

using BRADATO;
using BRADATO.UI.Core;
using SolneNia.Shared;

namespace SolneNia
{
	[Register("BRADATOHomeWindow")]
	public partial class BRADATOHomeWindow : BRADATOWindow, IHomeWindow, IWindow
    {
        public BRADATOHomeWindow(IntPtr handle) : base(handle)
        {
            ViewModel = new MainWindowViewModel(this);
        }

        public MainWindowViewModel ViewModel { get; set; }


        void IWindow.Close()
        {
            this.Close();
        }
    }
}
