/*
 * Edits a list-valued property field in a modal list editor. Execute works out the list's element
 * type, either from the array or from the single generic argument found by walking up the base
 * types. It then decides which concrete item types the editor may create, builds a view model
 * through CreateDataContext, shows the dialog, and writes the result back to the field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using SolneNia.Shared;
using SolneNia.ViewModels.Warehouse;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.BuyBuild.Geometry;
using System.Collections;
using System.Windows;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;

namespace SolneNia.UI.Warehouse
{
	public class EditWarehousePropertyItemsCommand : ICommand
	{
		public event EventHandler CanExecuteChanged;

		public void OnCanExecuteChanged()
		{
			if (CanExecuteChanged != null)
				CanExecuteChanged(this, EventArgs.Empty);
		}

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object obj)
		{
			var f = (PropertyField)obj;
			var v = f.Value;

			// The runtime value's type is preferred, so a null list still yields an element type
			// from the field's declared type.
			var type = v?.GetType() ?? f.Type;

			Type item_type = null;
			var items = (IList)v;

			if (type.IsArray)
				item_type = type.GetElementType();
			else
			{
				var generic_args = type.GetGenericArguments();
				// Walks up the base types until one has exactly one generic argument. For example,
				// a class deriving from List<Bone> with no arguments of its own stops at
				// List<Bone>.
				while (generic_args.Length != 1 && type.BaseType != null)
				{
					type = type.BaseType;
					generic_args = type.GetGenericArguments();
				}
				item_type = generic_args.First();
			}

			var types = new List<Type>();
			// Because && binds tighter than ||, value types and string are wrapped. For example,
			// List<int> gives ValueItem<int> items for the editor.
			if (item_type.IsClass == false && item_type.IsInterface == false || item_type == typeof(string))
				item_type = typeof(ValueItem<>).MakeGenericType(item_type);
			if (item_type.IsAbstract || item_type.IsInterface)
			{
				// IResourceKey offers only ResourceKey. Other abstract types scan their own
				// assembly for concrete assignable types, unless ExternalResource can stand in, in
				// which case it alone is offered.
				if (item_type == typeof(IResourceKey))
					types.Add(typeof(ResourceKey));
				else
				{
					var possible_types = item_type.Assembly.GetTypes().Where(x => !x.IsAbstract && !x.IsInterface && item_type.IsAssignableFrom(x)).ToArray();
					if (item_type.IsAssignableFrom(typeof(ExternalResource)))
						types.Add(typeof(ExternalResource));
					else
						types.AddRange(possible_types);
				}
			}
			else
				types.Add(item_type);

			// The type passed here is the one where the base-type walk stopped, which may differ
			// from f.Type; f.Type is passed separately as the original list type.
			var vm = CreateDataContext(items, type, types.ToArray(), f.Parent?.Value, f.Type);
			var win = new SolneNia.ViewModels.Warehouse.BRADATOListEditor(vm) { Title = Resources.Strings.warehouse_editing_items + " " + f.Name + "..." };
			win.ShowDialog();

			// This is a reference comparison, so the field is reassigned only when the editor
			// produced a different object.
			if (vm.Final != v)
				f.Value = vm.Final;
		}

		protected WarehouseResourceListEditorViewModel CreateDataContext(IList items, Type list_type, Type[] types, object parent_object, Type originalListType)
		{
			// The first offered type chooses the view model, and the items must then be an IList
			// of Bone or ModelMesh respectively.
			var base_type = types.FirstOrDefault();
			if (base_type == typeof(Bone))
				return new WarehouseBoneListEditorViewModel((IList<Bone>)items, types, parent_object, originalListType);
			else if (base_type == typeof(ModelMesh))
				return new WarehouseMeshListEditorViewModel((IList<ModelMesh>)items, types, parent_object, originalListType);
			else
				return (WarehouseResourceListEditorViewModel)Activator.CreateInstance(typeof(WarehouseResourceListEditorViewModel), items, types, parent_object, originalListType);
		}
	}
}
