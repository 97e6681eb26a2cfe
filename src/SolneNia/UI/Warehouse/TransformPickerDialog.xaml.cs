/*
 * Modal dialog for choosing a transform mode and optional X/Y/Z position. All instances share one
 * static view model, so entered positions persist between openings. Each activation re-checks the
 * radio button whose Tag matches the saved LastBoneTransformOption, and confirming saves the
 * checked Tag back to that setting.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SolneNia.UI.Core;
using SolneNia.Util;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.UI.Warehouse
{
	public partial class TransformPickerDialog : BRADATOWindow, ITransformDialog, IHasWindow
	{

		public static TransformPickerDialogViewModel StaticModel = new TransformPickerDialogViewModel();

		public TransformPickerDialogViewModel Model { get; set; }

		/// <summary>
		/// Requires a checked radio button; the first checked button's Tag is the mode.
		/// </summary>
		public string Mode { get { return WPFUtil.FindVisualChildren<RadioButton>(this).FirstOrDefault(x => x.IsChecked == true).Tag.ToString(); } }

		public float? PosX { get { return Model.PosX; } set { Model.PosX = value; } }
		public float? PosY { get { return Model.PosY; } set { Model.PosY = value; } }
		public float? PosZ { get { return Model.PosZ; } set { Model.PosZ = value; } }

		public IWindow Window { get { return this; } }

		public TransformPickerDialog()
		{
			// The model is assigned before InitializeComponent, so bindings created there see it.
			Model = StaticModel;
			this.DataContext = Model;
			InitializeComponent();
			this.Activated += TransformPickerDialog_Activated;
		}

		void TransformPickerDialog_Activated(object sender, EventArgs e)
		{
			// This runs on every activation, so returning to the window resets the selection to
			// the saved option.
			foreach (var item in WPFUtil.FindVisualChildren<RadioButton>(this))
				(item as RadioButton).IsChecked = (string)item.Tag == Settings.Default.LastBoneTransformOption;
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			switch (e.Key)
			{
				case Key.Enter:
					// Enter goes through the same path as the button: it saves the mode and closes
					// with true.
					ButtonBase_OnClick(this, new RoutedEventArgs());
					break;
				case Key.Escape:
					DialogResult = false;
					Close();
					break;
				default:
					break;
			}
		}

		private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
		{
			// The mode is persisted before closing, so the next opening preselects it.
			SolneNia.Settings.Default.LastBoneTransformOption = Mode;
			SolneNia.Settings.Default.Save();
			DialogResult = true;
			Close();
		}
	}
}
