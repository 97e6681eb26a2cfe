/*
 * Chooses the template for each list-editor item. Items whose Data is a Color get
 * ColorListItemEditor; every other item, including null or non-view-model items, gets
 * ObjectListItemEditor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

using SolneNia.Shared;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.UI.Warehouse
{
	public class ListItemDataTemplateSelector  : DataTemplateSelector
	{
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			var i = item as WarehouseResourceListItemViewModel;
			var f = (FrameworkElement)container;

			if (i?.Data is Color)
				return f.TryFindResource("ColorListItemEditor") as DataTemplate;
			else
				return f.TryFindResource("ObjectListItemEditor") as DataTemplate;
		}
	}
}
