/*
 * Opens a window that previews CAS catalog items with single selection; Dispose passes disposal on
 * to the view model when it is disposable.
 */
using SolneNia.ViewModels.CAS;
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.UI.Core;
using SolneNia.ViewModels;

namespace SolneNia.UI.Tools;

public partial class CASPreviewTool : BRADATOWindow, IDisposable
{
	public CASPreviewTool()
	{
		InitializeComponent();
	}

	public CASPreviewTool(IEnumerable<ICatalogItem> vm) : this()
	{
		// Only CASPrototype items are kept; any other catalog item is dropped.
		DataContext = new CASPickerPreviewViewModel(this, [.. vm.OfType<CASPrototype>()], null)
		{
			SelectionMode = AssetPickerSelectionMode.Single
		};
	}

	public void Dispose()
	{
		(DataContext as IDisposable)?.Dispose();
	}
}
