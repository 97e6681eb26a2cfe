/*
 * Shows one clip's name, description and icon in a table row and redraws whenever the bound clip
 * raises PropertyChanged. The editor's table delegate binds a clip when the row is made and clears
 * it when the row is removed.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.ViewModels.Animation;

namespace SolneNia
{
  [Register("ClipPackTableItemView")]
  public partial class ClipPackTableItemView : NSView
  {
    AnimationContent viewModel;

    #region Constructors
    public ClipPackTableItemView(IntPtr handle) : base(handle)
    {
    }
    #endregion

    public AnimationContent ViewModel
    {
      get => viewModel;
      // The old clip is unhooked before the new one is displayed and hooked, so a reused row view
      // follows only its current clip; a null clip shows empty text and no image.
      set
      {
        if (viewModel != null)
        {
          viewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        viewModel = value;
        UpdateView();

        if (viewModel != null)
        {
          viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }
      }
    }

    private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      UpdateView();
    }

    private void UpdateView()
    {
      // Populate
      NameLabel.StringValue = ViewModel?.PackName?.ToString() ?? String.Empty;
      DescriptionLabel.StringValue = ViewModel?.PackDescription?.ToString() ?? String.Empty;
      ImageView.Image?.Dispose();
      ImageView.Image = ViewModel?.DisplayIcon?.Bitmap?.ToNSImage();
    }
  }
}
