/*
 * Runs a sheet that lists the model's filtered clips, filters them from the search field and runs
 * the model's export command. Items caches a copy of FilteredClips, which
 * ViewModel_PropertyChanged discards when that list changes before reloading the table on the main
 * thread. Button and search handlers are hooked in ViewWillAppear and removed in ViewDidDisappear.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;

namespace SolneNia
{
  [Register("ExportEAClipViewController")]
  public partial class ExportEAClipViewController : NSViewController, IExportEAClipWindow, IClipPickerViewController
  {
    AnimationItem[] items;
    ExportEAClipView viewModel;

    public ExportEAClipViewController(IntPtr handle) : base(handle)
    {

    }

    public override void ViewDidLoad()
    {
      base.ViewDidLoad();

      // Configure View
      ClipTableView.Delegate = new ClipListTableDelegate(this);
      ClipTableView.DataSource = new ClipListTableSource(this);
    }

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

      SearchField.Activated += SearchField_Activated;
      ExportButton.Activated += Handle_ExportButton_Activated;
      CancelButton.Activated += CancelButton_Activated;

      // Add event handlers.
      Localization.LanguageChanged += Localization_LanguageChanged;
      TranslateView();
    }

    public override void ViewDidDisappear()
    {
      base.ViewDidDisappear();
      ExportButton.Activated -= Handle_ExportButton_Activated;
      SearchField.Activated -= SearchField_Activated;
      CancelButton.Activated -= CancelButton_Activated;

      // Remove event handlers.
      Localization.LanguageChanged -= Localization_LanguageChanged;
    }

    /// <summary>
    /// The export command runs before the sheet ends with OK and its window is ordered out.
    /// </summary>
    void Handle_ExportButton_Activated(object arg1, EventArgs arg2)
    {
      ViewModel.ExportClip.Execute(null);
      View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
      View.Window.OrderOut(View.Window.SheetParent);
    }

    /// <summary>
    /// Closes the sheet with Cancel without touching the model.
    /// </summary>
    void CancelButton_Activated(object sender, EventArgs e)
    {
      View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
      View.Window.OrderOut(View.Window.SheetParent);
    }

    /// <summary>
    /// Filled from ViewModel.FilteredClips on the first read after a reset, so a ViewModel must be
    /// set by then; ToArray copies the sequence, so filter changes show only once items is cleared.
    /// </summary>
    public AnimationItem[] Items
    {
      get
      {
        if (items == null)
          items = ViewModel.FilteredClips.ToArray();

        return items;
      }
      set => items = value;
    }

    public ExportEAClipView ViewModel
    {
      get => viewModel;
      set
      {
        // Detatch Events
        if (viewModel != null)
        {
          viewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        viewModel = value;

        // Attach Events
        if (viewModel != null)
        {
          viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }
      }
    }

    /// <summary>
    /// Selection is stored in the model rather than in this controller.
    /// </summary>
    public AnimationItem SelectedClip
    {
      get => ViewModel.SelectedClip;
      set => ViewModel.SelectedClip = value;
    }

    /// <summary>
    /// The filter is applied only when the search field is activated; the table refreshes when the
    /// model reports a FilteredClips change.
    /// </summary>
    void SearchField_Activated(object sender, EventArgs e)
    {
      ViewModel.Filter = SearchField.StringValue;
    }

    void DoneButton_Activated(object sender, EventArgs e)
    {
      View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
    }

    /// <summary>
    /// Clearing items first makes the next Items read take a fresh copy; the reload is posted to
    /// the main thread and skipped when the table outlet is null.
    /// </summary>
    void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if (e.PropertyName == nameof(ExportEAClipView.FilteredClips))
      {
        items = null;
        this.BeginInvokeOnMainThread(() => ClipTableView?.ReloadData());
      }
    }
  }
}
