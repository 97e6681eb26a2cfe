/*
 * A table cell view that keeps nine age and gender checkboxes in step with the swatch's AgeGender
 * categorization. When any checkbox is clicked, SyncToModel writes the states of all nine boxes
 * into the model. When the swatch is replaced or one of its properties changes, SyncFromModel
 * reads the model back into the boxes. The apply-all button runs the categorization's
 * ApplyAllAgeGender command with the current swatch. CASCategorizationCellView, at the end of the
 * file, narrows the inherited Swatch property to CASSwatch so that subclasses can reach
 * Categorization without casting.
 */
using System;
using AppKit;
using Foundation;
using SolneNia;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.CAS.Categorization;
using BRADATO.Controllers;

using Resources = SolneNia.Resources;

namespace BRADATO {
	[Register("CASAgeGenderCellView")]
	public class CASAgeGenderCellView : CASCategorizationCellView {
		/// <summary>
		/// Filled in AwakeFromNib with the nine checkbox outlets; it is used only to attach the
		/// shared click handler.
		/// </summary>
		NSButton[] checkboxes;

		public CASAgeGenderCellView (IntPtr handle) : base (handle)
		{

		}

		void OnApplyAllClicked (object sender, EventArgs e)
		{
			// The swatch itself is the command parameter, so the command gets both the source
			// swatch and its age/gender flags.
			base.Swatch.Categorization.ApplyAllAgeGender.Execute (base.Swatch);
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();

			// Outlets are connected only once the nib has loaded, so the array cannot be built in
			// the constructor.
			checkboxes = new[] { age_teen, age_elder, age_child, age_toddler, age_infant, age_adult, age_young_adult, gender_female, gender_male };

			foreach (var c in checkboxes) {
				// All nine boxes share one handler, so a click on any box rewrites every model
				// flag from the current box states, not just the one that changed.
				c.Activated += Cb_Activated;
			}

			apply_all.Activated += OnApplyAllClicked;
		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);

			// The unsubscribe is posted to the main thread instead of running inline; the null
			// check covers an outlet that has been cleared by the time the callback runs.
			BeginInvokeOnMainThread (() => {
				if (apply_all != null) {
					apply_all.Activated -= OnApplyAllClicked;
				}
			});
		}

		public override void OnSwatchChanged ()
		{
			base.OnSwatchChanged ();

			// Runs after the base class has taken the new swatch, so the boxes show the new
			// swatch's flags.
			SyncFromModel ();
		}

		protected override void OnSwatchPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnSwatchPropertyChanged (sender, e);

			// Every property change re-reads all nine flags, whichever property changed.
			SyncFromModel ();
		}

		public override void UpdateLabels ()
		{
			age_teen.Title = Resources.Strings.cas_tag_teen;
			age_elder.Title = Resources.Strings.cas_tag_elder;
			age_child.Title = Resources.Strings.cas_tag_child;
			age_toddler.Title = Resources.Strings.cas_tag_toddler;
			age_infant.Title = Resources.Strings.cas_tag_infant;
			age_adult.Title = Resources.Strings.cas_tag_adult;
			age_young_adult.Title = Resources.Strings.cas_tag_young_adult;

			gender_male.Title = Resources.Strings.cas_tag_male;
			gender_female.Title = Resources.Strings.cas_tag_female;

			apply_all.Title = Resources.Strings.editor_categorization_applyToSwatches;
		}

		void SyncToModel ()
		{
			// A flag becomes true only when its box is exactly On; Off and Mixed both give false.
			base.Swatch.Categorization.AgeGender.Adult = (age_adult.State == NSCellStateValue.On);
			base.Swatch.Categorization.AgeGender.Child = (age_child.State == NSCellStateValue.On);
			base.Swatch.Categorization.AgeGender.Toddler = (age_toddler.State == NSCellStateValue.On);
			base.Swatch.Categorization.AgeGender.Infant = (age_infant.State == NSCellStateValue.On);
			base.Swatch.Categorization.AgeGender.Teen = (age_teen.State == NSCellStateValue.On);
			base.Swatch.Categorization.AgeGender.YoungAdult = (age_young_adult.State == NSCellStateValue.On);
			base.Swatch.Categorization.AgeGender.Elder = (age_elder.State == NSCellStateValue.On);
			base.Swatch.Categorization.AgeGender.Male = (gender_male.State == NSCellStateValue.On);
			base.Swatch.Categorization.AgeGender.Female = (gender_female.State == NSCellStateValue.On);
		}

		/// <summary>
		/// Reads through Swatch.Categorization.AgeGender, so a swatch must be set whenever a swatch
		/// change or property change triggers this.
		/// </summary>
		void SyncFromModel ()
		{
			gender_female.SetChecked (base.Swatch.Categorization.AgeGender.Female);
			gender_male.SetChecked (base.Swatch.Categorization.AgeGender.Male);
			age_adult.SetChecked (base.Swatch.Categorization.AgeGender.Adult);
			age_elder.SetChecked (base.Swatch.Categorization.AgeGender.Elder);
			age_child.SetChecked (base.Swatch.Categorization.AgeGender.Child);
			age_toddler.SetChecked (base.Swatch.Categorization.AgeGender.Toddler);
			age_infant.SetChecked (base.Swatch.Categorization.AgeGender.Infant);
			age_teen.SetChecked (base.Swatch.Categorization.AgeGender.Teen);
			age_young_adult.SetChecked (base.Swatch.Categorization.AgeGender.YoungAdult);
		}

		void Cb_Activated (object sender, EventArgs e)
		{
			SyncToModel ();
		}

		[Outlet]
		NSButton age_adult { get; set; }

		[Outlet]
		NSButton age_child { get; set; }

		[Outlet]
		NSButton age_elder { get; set; }

		[Outlet]
		NSButton age_infant { get; set; }

		[Outlet]
		NSButton age_teen { get; set; }

		[Outlet]
		NSButton age_toddler { get; set; }

		[Outlet]
		NSButton age_young_adult { get; set; }

		[Outlet]
		NSButton apply_all { get; set; }

		[Outlet]
		NSButton gender_female { get; set; }

		[Outlet]
		NSButton gender_male { get; set; }

		/// <summary>
		/// Disposes each connected outlet and then sets it to null, so later null checks, such as
		/// the one in Dispose's posted callback, see that it is gone.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (age_adult != null) {
				age_adult.Dispose ();
				age_adult = null;
			}

			if (age_child != null) {
				age_child.Dispose ();
				age_child = null;
			}

			if (age_elder != null) {
				age_elder.Dispose ();
				age_elder = null;
			}

			if (age_teen != null) {
				age_teen.Dispose ();
				age_teen = null;
			}

			if (age_toddler != null) {
				age_toddler.Dispose ();
				age_toddler = null;
			}

			if (age_young_adult != null) {
				age_young_adult.Dispose ();
				age_young_adult = null;
			}

			if (apply_all != null) {
				apply_all.Dispose ();
				apply_all = null;
			}

			if (gender_female != null) {
				gender_female.Dispose ();
				gender_female = null;
			}

			if (gender_male != null) {
				gender_male.Dispose ();
				gender_male = null;
			}

			if (age_infant != null) {
				age_infant.Dispose ();
				age_infant = null;
			}
		}
	}

	public abstract class CASCategorizationCellView : CategorizationCellView {
		public CASCategorizationCellView (IntPtr handle) : base (handle)
		{
		}

		/// <summary>
		/// Hides the base Swatch property with a typed view of it; the getter's cast throws if the
		/// base holds a swatch that is not a CASSwatch.
		/// </summary>
		public new CASSwatch Swatch {
			get => (CASSwatch)base.Swatch;
			set => base.Swatch = value;
		}
	}
}
