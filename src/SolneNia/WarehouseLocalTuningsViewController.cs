/*
 * Shows the local tuning instances of a warehouse resource in the view's text view. Only
 * WarehouseResourceViewModel supplies text; other view model types leave it empty.
 */
using System;
using System.Linq;

using AppKit;

using Foundation;

using SolneNia.Util;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia
{
	[Register("WarehouseLocalTuningsViewController")]
	public class WarehouseLocalTuningsViewController : NSViewController
	{
		public WarehouseLocalTuningsViewController(IntPtr handle)
			: base(handle)
		{
		}

		public NSTextView TextView
		{
			// Looked up again on each access: the first NSTextView among the view's subviews, or
			// null if there is none.
			get => View.EnumerateSubviews().OfType<NSTextView>().FirstOrDefault();
		}

		private WarehouseResourceViewModelBase viewModel;
		public WarehouseResourceViewModelBase ViewModel
		{
			get => viewModel;
			set
			{
				// Clear
				if (viewModel != null)
					TextView.Value = string.Empty;

				// Set
				viewModel = value;

				// Text is cleared only when a previous model existed. Setting a non-resource model
				// when none was set before leaves any existing text in place.
				if (viewModel != null && viewModel is WarehouseResourceViewModel resource)
				{
					TextView.Value = resource.LocalTuningInstances;
				}
			}
		}
	}
}
