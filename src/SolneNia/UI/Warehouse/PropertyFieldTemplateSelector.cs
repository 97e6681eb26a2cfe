/*
 * Picks a property field's editor template from a key built from its type name. Lists go to
 * PropertyFieldList, enums to the tag or enum template, and other types to PropertyField plus the
 * key, then the base key, then PropertyFieldDefault. Results are kept in a static cache shared by
 * all instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

using SolneNia.Data.IO.Tags;
using System.Reflection;
using SolneNia.Resources;

namespace SolneNia.UI.Warehouse
{
	public class PropertyFieldTemplateSelector : DataTemplateSelector
	{
		private static Dictionary<string, DataTemplate> map = new Dictionary<string, DataTemplate>();

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			var field = (PropertyField)item;

			// An indexed field is a list element, so its element Type is used; otherwise the
			// declared property type is used.
			var type = (field.Index == null) ? field.Property.PropertyType : field.Type;
			var key = type.Name;
			if (type.Namespace == "EA.Draneto.Network")
				key = "EA" + key;
			if (key == "Object")
				key = field.Type.Name;
			var base_key = key;
			// For example, an int? property gets the key "NullableInt32" and the base key "Int32",
			// tried in that order.
			if (key.StartsWith("Nullable`1"))
			{
				base_key = field.Property.PropertyType.GenericTypeArguments.First().Name;
				key = "Nullable" + base_key;
			}
			DataTemplate t;
			// A cache hit skips the list and enum checks, so every field whose key matches reuses
			// the first template found.
			if (map.TryGetValue(key, out t))
				return t;

			var e = container as FrameworkElement;

			if ((typeof(IEnumerable).IsAssignableFrom(field.Type) || (field.Type.IsArray && field.Index == null)) && field.Type != typeof(string))
				t = (DataTemplate)e.TryFindResource("PropertyFieldList");
			else if (field.Type.IsEnum)
			{
				if (field.Type == typeof(TagValue))
					t = (DataTemplate)e.TryFindResource("PropertyFieldTag");
				else
					t = (DataTemplate)e.TryFindResource("PropertyFieldEnum");
			}
			else
			{
				t = (DataTemplate)(key == "UInt32"	? e.TryFindResource($"PropertyFieldUInt32") : null);

				var keys = new List<string> { key };
				if (base_key != key)
					keys.Add(base_key);

				// The index advances inside the lookup, and the loop stops at the first template
				// found.
				for (var i = 0; t == null && i < keys.Count;)
				{
					try { t = e.TryFindResource("PropertyField" + keys[i++]) as DataTemplate; }
					catch (Exception) { throw; }
				}
			}

			if (t == null && !map.TryGetValue("PropertyFieldDefault", out t))
				t = (DataTemplate)e.TryFindResource("PropertyFieldDefault");

			// A null result is cached too, when even the default resource is missing.
			map[key] = t;

			return t;
		}
	}
}
