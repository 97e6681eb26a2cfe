/*
 * Shows a tuning document's elements in a tree and treats the DataContext as the document model.
 * It copies tree selection into the model's SelectedElement and opens a combo box's drop-down when
 * the box gets focus.
 */
using System.Windows;
using System.Windows.Controls;
using SolneNia.Core;
using SolneNia.TuningEditor.Data.Interfaces;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia.TuningEditor.UI
{
    /// <summary>
    /// Interaction logic for TuningEditorControl.xaml
    /// </summary>
    public partial class TuningEditorControl
	{
        private TuningDocumentModel viewModel;
        public TuningDocumentModel ViewModel
        {
            get { return viewModel; }
            set 
            {
                // The handler is removed from the old model before the swap, so only the current
                // model's ElementChildrenChanged reaches this control, and an old model no longer
                // holds a reference to it.
                if (viewModel != null) viewModel.ElementChildrenChanged -= ViewModel_ElementChildrenChanged;
                viewModel = value; 
                if (viewModel != null) viewModel.ElementChildrenChanged += ViewModel_ElementChildrenChanged;
                
            }
        }

        private void ViewModel_ElementChildrenChanged(object sender, ElementModelEventArgs e)
        {
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == DataContextProperty)
            {
                // A DataContext that is not a TuningDocumentModel gives null, which detaches the
                // handler from the previous model.
                ViewModel = DataContext as TuningDocumentModel;

            }
        }


        public TuningEditorControl()
		{
			this.InitializeComponent();
		}

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var tree = (TreeView)sender;
            // Selection changes made before a model is attached are ignored.
            if (ViewModel != null)
            {
                ViewModel.SelectedElement = (ElementModel)tree.SelectedItem;
            }
        }

        private void TreeViewItem_Selected(object sender, RoutedEventArgs e)
        {
            var treeViewItem = (TreeViewItem)sender;
            if (!treeViewItem.IsHitTestVisible)
            {
                treeViewItem.BringIntoView();
            }
        }

        private void ValueText_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        private void ValueText_GotFocus(object sender, RoutedEventArgs e)
        {
            // A sender that is not a ComboBox is left alone; a ComboBox opens its drop-down as
            // soon as it gets focus.
            var comboBox = sender as ComboBox;
            if (comboBox != null)
                comboBox.IsDropDownOpen = true;
        }
    }
}
