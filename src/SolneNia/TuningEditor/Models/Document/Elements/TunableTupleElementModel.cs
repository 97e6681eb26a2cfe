/*
 * Models a tuple tuning element. At construction its child elements are split into Children, which
 * need tuning, and PotentialElements, which hold the rest. The AddElement command moves potential
 * elements into Children one at a time. GetSchemaColumnType maps TunableVector3 to Float3 and
 * TunableVector2 to Float2. In client binary output those become merged T values joined by commas,
 * while any other class is emitted as a U object that carries its class as the schema.
 */
using SolneNia.Data.Util;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
	public class TunableTupleElementModel : ElementModel
	{
		public override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
		}

		public override void OnChildrenChanged(object sender, NotifyCollectionChangedEventArgs x)
		{
			// Expands only when children change after loading, so building the tuple does not
			// expand it.
			if (Children.Count > 0 && !Loading)
			{
				IsExpanded = true;
			}
			base.OnChildrenChanged(sender, x);
			// Children changes can follow a move out of PotentialElements, so the flag is
			// refreshed.
			OnPropertyChanged("HasPotentialElements");
		}

		public TunableTupleElementModel(XElement xe, IElementModel parent) : base(xe, parent)
		{
			PotentialElements = new ObservableCollection<ElementModel>();
			foreach (var child in xe.Elements())
			{
				var x = ElementModel.Create(child, this);
				// Elements that still match their defaults wait in PotentialElements until the
				// user adds them.
				if (x.NeedsTuning)
				{
					Children.Add(x);
				}
				else
				{
					PotentialElements.Add(x);
				}
			}

			AddElement = new GenericUserCommand(x =>
			{
				// The command parameter must be an ElementModel, or the cast throws.
				var elm = (ElementModel)x;
				PotentialElements.Remove(elm);
				Children.Add(elm);
				OnPropertyChanged("HasPotentialElements");
				elm.IsSelected = true;
				// Document may be null, and then no change notice is sent.
				Document?.NotifyDocumentChanged();
			});
		}

		public bool HasPotentialElements => PotentialElements.Any();

		private ICommand _addElement;
		public ICommand AddElement
		{
			get
			{
				return _addElement;
			}
			set
			{
				if (Equals(_addElement, value)) return;
				_addElement = value;
				IsChanged = true;
				OnPropertyChanged("AddElement");
			}
		}

		private ObservableCollection<ElementModel> _potentialElements;
		public ObservableCollection<ElementModel> PotentialElements
		{
			get
			{
				return _potentialElements;
			}
			set
			{
				if (Equals(_potentialElements, value)) return;
				_potentialElements = value;
				IsChanged = true;
				OnPropertyChanged("HasPotentialElements");
				OnPropertyChanged("AllElements");
				OnPropertyChanged("PotentialElements");
			}
		}

		public override IEnumerable<ElementModel> AllElements
		{
			get
			{
				// Children are listed first, and Union drops an element found in both collections.
				return Children.Union(PotentialElements);
			}
		}

		public override void LoadData(XElement e)
		{
		}

		public override XElement SaveData()
		{
			var tmp = new XElement(XName.Get("U"));
			// Only the name is written; a blank name leaves a bare U element.
			if (!string.IsNullOrWhiteSpace(Name)) tmp.Add(new XAttribute(XName.Get("n"), Name));

			return tmp;
		}

		public override bool MergeExportElement
		{
			get
			{
				// Vector tuples merge into the parent export, while object tuples do not.
				return GetSchemaColumnType() != "Object";
			}
		}

		public override string GetSchemaColumnType()
		{
			switch (Class)
			{
				case "TunableVector3": return "Float3";
				case "TunableVector2": return "Float2";
			}
			return "Object";
		}

		public override XElement EmitClientBinaryData()
		{
            XElement T;

            switch (GetSchemaColumnType())
            {
                case "Float2":
					{
						// A missing component defaults to "0.0". For example, x = "1.5" with no y
						// child gives "1.5,0.0".
						var x = Children.OfType<TunableElementModel>().Where(x => x.Name == "x").Select(x => x.Value).FirstOrDefault() ?? "0.0";
						var y = Children.OfType<TunableElementModel>().Where(x => x.Name == "y").Select(x => x.Value).FirstOrDefault() ?? "0.0";
						T = new XElement(XName.Get("T"),
							new XAttribute(XName.Get("type"), "Float2"), 
							new XText($"{x},{y}"));
						if (!string.IsNullOrEmpty(Name))
						{
							T.Add(new XAttribute(XName.Get("name"), Name));
						}
						break;
					}
				case "Float3":
					{
						var x = Children.OfType<TunableElementModel>().Where(x => x.Name == "x").Select(x => x.Value).FirstOrDefault() ?? "0.0";
						var y = Children.OfType<TunableElementModel>().Where(x => x.Name == "y").Select(x => x.Value).FirstOrDefault() ?? "0.0";
						var z = Children.OfType<TunableElementModel>().Where(x => x.Name == "z").Select(x => x.Value).FirstOrDefault() ?? "0.0";
						T = new XElement(XName.Get("T"),
							new XAttribute(XName.Get("type"), "Float3"),
							new XText($"{x},{y},{z}"));
						if (!string.IsNullOrEmpty(Name))
						{
							T.Add(new XAttribute(XName.Get("name"), Name));
						}
						break;
					}
				default:
					{
						// An unnamed object gets type="Object" where a named one gets its name.
						T = new XElement(XName.Get("U"));
						if (string.IsNullOrEmpty(Name))
						{
							T.Add(new XAttribute(XName.Get("type"), "Object"));
						}
						else
						{
							T.Add(new XAttribute(XName.Get("name"), Name));
						}
						if (!string.IsNullOrEmpty(Class))
						{
							T.Add(new XAttribute(XName.Get("schema"), Class));
						}
						break;
					}
            }

			return T;
		}
	}
}
