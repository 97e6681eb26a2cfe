/*
 * Tab controller holding the clip pack model shared by its panels. On each appearance it hands
 * itself to every child implementing IClipPackPanel, so the editor panel can fall back to this
 * ViewModel when it has none of its own. It subscribes to language changes while visible and
 * unsubscribes when it disappears.
 */
using System;
using System.Linq;
using Foundation;
using AppKit;
using SolneNia.ViewModels.Animation;
using SolneNia.Shared;

namespace SolneNia
{
  [Register("ClipPackViewController")]
  public partial class ClipPackViewController : NSTabViewController, IStudioViewController
  {
    #region Constructors
    public ClipPackViewController(IntPtr handle) : base(handle)
    {
    }
    #endregion

    public AnimationPackCustomContent ViewModel { get; set; }

    IStudioView IStudioViewController.ViewModel
    {
      get => ViewModel;
      set => ViewModel = (AnimationPackCustomContent)value;
    }

    /// <summary>
    /// Nothing to relabel here; it is still called on appearance and after each language change.
    /// </summary>
    public void TranslateView()
    {
    }

    void Localization_LanguageChanged(object sender, EventArgs e)
    {
      InvokeOnMainThread(TranslateView);
    }

    public override void ViewWillAppear()
    {
      base.ViewWillAppear();

      // Provide root view for children
      foreach (var vc in ChildViewControllers.OfType<IClipPackPanel>())
      {
        vc.RootViewController = this;
      }

      Localization.LanguageChanged += Localization_LanguageChanged;
      TranslateView();
    }

    public override void ViewDidDisappear()
    {
      base.ViewDidDisappear();
      Localization.LanguageChanged -= Localization_LanguageChanged;
    }
  }
}
