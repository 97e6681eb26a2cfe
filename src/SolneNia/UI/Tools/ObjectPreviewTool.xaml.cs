/*
 * Opens a window that previews object catalog items with single selection; Dispose passes disposal
 * on to the view model when it is disposable.
 */
using System;
using System.Collections.Generic;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.UI.Core;
using SolneNia.ViewModels;
using ICatalogItem = SolneNia.ViewModels.ICatalogItem;

namespace SolneNia.UI.Tools;

public partial class ObjectPreviewTool : BRADATOWindow, IDisposable
{
	public ObjectPreviewTool(IEnumerable<ICatalogItem> vm) : this()
	{
		// Unlike the CAS preview, every item is passed on unfiltered.
		DataContext = new ObjectPickerPreviewViewModel(this, [.. vm])
		{
			SelectionMode = AssetPickerSelectionMode.Single
		};
	}

	public ObjectPreviewTool()
	{
		InitializeComponent();
	}

	public void Dispose()
	{
		(DataContext as IDisposable)?.Dispose();
	}
}
