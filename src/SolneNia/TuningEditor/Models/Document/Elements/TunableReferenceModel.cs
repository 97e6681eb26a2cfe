/*
 * Models a tuning element whose value is a reference to another tuning instance. Value holds the
 * instance id and Comment holds its display name. SelectedItem is built lazily from those two and
 * falls back to the reference repository only when Comment is blank. Any SelectedItem notification
 * is turned by the OnPropertyChanged override into writing Name and Instance back into Comment and
 * Value. The choose command opens a picker filtered by Type and ClassRestriction. The customize
 * command copies the referenced tuning, plus a matching SimData resource if one is found, under a
 * new name into the current package and then selects the copy.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Data.Interfaces;
using SolneNia.ViewModels;
using System.Windows.Input;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.Package;
using BRADATO;
using SolneNia.Shared;
using SolneNia.Resources;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
	public class TunableReferenceModel : TunableElementModel
	{
		private string _classRestriction;
		public string ClassRestriction
		{
			get
			{
				return _classRestriction;
			}
			private set
			{
				// Ordinal comparison avoids raising notifications when the value is unchanged.
				if (string.Equals(_classRestriction, value, StringComparison.Ordinal)) return;
				_classRestriction = value;
				IsChanged = true;
				// The restriction changes what the lookup finds, so selection listeners are told
				// too; this also runs OnValueChanged through the override below.
				OnPropertyChanged("SelectedItem");
				OnPropertyChanged("HasSelectedItem");
				OnPropertyChanged("SelectedItemName");
				OnPropertyChanged("CanCustomize");
				OnPropertyChanged("ClassRestriction");
			}
		}

		private TuningReference _selectedItem;
		public TuningReference SelectedItem
		{
			get
			{
				// Null means not resolved yet. The base LookupValue never returns null, so the
				// cache fills on the first read.
				if (_selectedItem == null)
				{
					var result = LookupValue(false);
					_selectedItem = result;
				}
				return _selectedItem;
			}
			set
			{
				if (Equals(_selectedItem, value))
					return;
				_selectedItem = value;
				IsChanged = true;
				OnPropertyChanged("HasSelectedItem");
				OnPropertyChanged("SelectedItemName");
				OnPropertyChanged("CanCustomize");
				OnPropertyChanged("SelectedItem");
			}
		}

		protected virtual TuningReference LookupValue(bool forceLookup = false)
		{
			var result = CreateTuningReference();

			// Lookup the current selection from current data if not already loaded
			if (string.IsNullOrWhiteSpace(result.Name) || forceLookup)
			{
				// Matches Instance exactly against Value. For example, Value "12345" finds the
				// repository item with Instance "12345"; otherwise the result is a fresh reference
				// holding only the id.
				result = TuningReferenceRepository.FindAll(Type, ClassRestriction).FirstOrDefault(y => y.Instance == Value) 
					?? CreateTuningReference();
			}
			return result;
		}

		private TuningReference CreateTuningReference()
		{
			var result = new TuningReference { Instance = Value };
			if (!string.IsNullOrWhiteSpace(Comment))
			{
				result.Name = Comment;
			}
			return result;
		}

        #region Helpers

        public bool HasSelectedItem => SelectedItem != null;

		public string SelectedItemName => SelectedItem != null ? SelectedItem.Name : "[None]";

		public ICommand ChooseValueCommand { get; }

        public ICommand CustomizeCommand { get; }

        public ICommand LocateReferenceCommand { get; }

        #endregion

		public override void OnPropertyChanged(string propertyName)
		{
			// SelectedItem is notified before its dependents so that Comment and Value already
			// hold the new selection when listeners react.
			if (propertyName == "SelectedItem")
			{
				OnValueChanged(SelectedItem);
				OnPropertyChanged("HasSelectedItem");
				OnPropertyChanged("SelectedItemName");
			}

			base.OnPropertyChanged(propertyName);
		}

		public TunableReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
		{
			// Set before the commands exist; its notifications already resolve SelectedItem under
			// this restriction.
			ClassRestriction = xe.Attribute("class_restriction")?.Value;

            ChooseValueCommand = new GenericAsyncUserCommand(async () =>
            {
				var dlg_model = new TuningPickerViewModel(Type, ClassRestriction);
				// Preselects by display name, so when two items share a name the first one is
				// chosen.
				dlg_model.SelectedItem = dlg_model.FilteredItems.FirstOrDefault(x => x.Name == SelectedItemName);

				if (await Document.Window.PickTuningInstance(dlg_model))
				{
					SelectedItem = dlg_model.SelectedItem;
				}
			});

            CustomizeCommand = new GenericUserCommand(async () =>
            {
				var doc = new TuningDocumenter
				{
					IncludeTuningClass = AppModel.Instance.Settings.TuningPreferences.IncludeClassNamesInComments
				};
				var new_name = await Document.Window.GetNewTuningName(SelectedItem.Name);
				// A null name means the prompt was cancelled.
				if (new_name == null) return;

				// The copy below runs only when the document's warehouse holds no tuning with this
				// instance id.
				var tun = AppModel.Instance.CurrentDocument.Warehouse.Resources.Where(x => x.IsTuning && x.Key.Instance.ToString() == Value)
					.Select(x => x.XmlData as TuningResourceBase).FirstOrDefault();

				if(tun == null)
				{
					// With no metadata, the reference is resolved again from the repository before
					// extraction.
					if (SelectedItem.Metadata == null)
					{
						SelectedItem = LookupValue(true);
					}

					await AppModel.Instance.CurrentDocument.Window.BeginLoading(Strings.generic_loading, () =>
					{
						CombinedTuning.ExtractTuningResources(new[] { SelectedItem }, false, true).ContinueWith(tsk =>
						{
							// On failure the exception is shown and nothing is added.
							if (tsk.Exception != null) { Document.Window.ShowException(tsk.Exception); return; }
							tun = tsk.Result.FirstOrDefault();

							if(tun == null)
							{
								return;
							}
							doc.DocumentInstanceNode(new[] { tun });

							// Copy the tuning...
							var tun2 = tun.Copy();
							tun2.Name = new_name;

							// The continuation may run off the window's thread, so package changes
							// and the new selection go through BeginInvoke.
							Document.Window.BeginInvoke(() =>
							{
								AppModel.Instance.CurrentDocument.Package.Add(tun2, DBPFCompressionType.Zlib);

								var sim = AppModel.Instance.GlobalFiles.Find<SimDataResource>(tun.Key.Instance);
								if(sim != null)
								{
									sim = sim.Copy();
									sim.Name = new_name;
									// The SimData copy takes the tuning copy's instance id, so the
									// pair stays matched by id.
									sim.Key.Instance = tun2.Key.Instance;

									AppModel.Instance.CurrentDocument.Package.Add(sim, DBPFCompressionType.Zlib);
								}

								// Setting this writes the copy's id and name into Value and
								// Comment.
								SelectedItem = new TuningReference { Instance = tun2.Key.Instance.ToString(), Name = tun2.Name };
							});
						});
					});
				}
			});
		}

		/// <summary>
		/// A null selection is replaced by an empty reference. That re-enters here through the
		/// SelectedItem notification and sets Comment and Value to null.
		/// </summary>
		protected virtual void OnValueChanged(TuningReference x)
		{
			if (x == null)
			{
				SelectedItem = new TuningReference();
				return;
			}
			Comment = x?.Name;
			Value = x?.Instance;
		}

        public ITuningReferenceRepository TuningReferenceRepository => TuningEditorData.TuningReferenceRepository;

        public bool CanCustomize
		{
			get
			{
				// Instance must parse as a non-zero unsigned 64-bit number, so "0", "" and "abc"
				// all disable customizing.
				return ulong.TryParse(SelectedItem?.Instance, out var key) && key != 0;
			}
		}

        public override bool HasKeyword(string keyword)
        {
            if (!base.HasKeyword(keyword))
            {
                // Only the name is lower-cased, so a keyword containing capitals cannot match
                // here.
                return SelectedItemName?.ToLower().Contains(keyword) ?? false;
            }
            return true;
        }
    }
}
