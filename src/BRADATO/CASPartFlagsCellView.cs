/*
 * A cell view that binds three part-flag checkboxes to the swatch's categorization; the flags are
 * split between the PartFlags and PartFlags2 structures. A click on any box calls SyncToModel,
 * which writes all three flags. A swatch change or a property change calls SyncFromModel, which
 * refreshes all three boxes. The apply-all button runs ApplyAllPartFlags with the current swatch.
 */
using System;
using AppKit;
using Foundation;
using SolneNia;
using SolneNia.ViewModels.CAS.Categorization;

using Resources = SolneNia.Resources;

namespace BRADATO {
	[Register("CASPartFlagsCellView")]
	public class CASPartFlagsCellView : CASCategorizationCellView {
		public CASPartFlagsCellView (IntPtr handle) : base (handle)
		{
		}

		public override void UpdateLabels ()
		{
			// The heading is a text field, so it takes StringValue; the checkboxes and the button
			// take Title.
			label_part_flags.StringValue = Resources.Strings.editor_part_flags;

			all_for_random.Title = Resources.Strings.cas_allow_for_random;
			restrict_opposite_frame.Title = Resources.Strings.cas_restrict_for_opposite_frame;
			restrict_opposite_gender.Title = Resources.Strings.cas_restrict_for_opposite_gender;

			apply_all.Title = Resources.Strings.editor_categorization_applyToSwatches;
		}

		void OnApplyAllButtonClicked (object sender, EventArgs e)
		{
			Swatch.Categorization.ApplyAllPartFlags.Execute (Swatch);
		}

		public override void AwakeFromNib ()
		{
			base.AwakeFromNib ();

			// The three boxes share one handler, so a click on any of them rewrites all three
			// flags from the current box states.
			foreach (var c in new NSButton[] { all_for_random, restrict_opposite_frame, restrict_opposite_gender }) {
				c.Activated += Cb_Activated;
			}

			apply_all.Activated += OnApplyAllButtonClicked;
		}

		public void CheckboxChanged (bool? val)
		{

		}

		public override void OnSwatchChanged ()
		{
			base.OnSwatchChanged ();

			SyncFromModel ();
		}

		protected override void OnSwatchPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			base.OnSwatchPropertyChanged (sender, e);

			SyncFromModel ();
		}

		void SyncToModel ()
		{
			// If no swatch is set, a click changes only the checkbox and leaves the model
			// untouched.
			if (Swatch is null)
				return;

			Swatch.Categorization.PartFlags.AllowForRandom = (all_for_random.State == NSCellStateValue.On);
			Swatch.Categorization.PartFlags.RestrictOppositeGender = (restrict_opposite_gender.State == NSCellStateValue.On);
			// Restrict-opposite-frame lives in PartFlags2 while the other two flags live in
			// PartFlags, so both structures have to be written.
			Swatch.Categorization.PartFlags2.RestrictOppositeFrame = (restrict_opposite_frame.State == NSCellStateValue.On);
		}

		/// <summary>
		/// Unlike SyncToModel, this has no null check, so a swatch must be set when it is triggered
		/// by a swatch or property change.
		/// </summary>
		void SyncFromModel ()
		{
			restrict_opposite_gender.SetChecked (Swatch.Categorization.PartFlags.RestrictOppositeGender);
			restrict_opposite_frame.SetChecked (Swatch.Categorization.PartFlags2.RestrictOppositeFrame);
			all_for_random.SetChecked (Swatch.Categorization.PartFlags.AllowForRandom);
		}

		void Cb_Activated (object sender, EventArgs e)
		{
			SyncToModel ();
		}

		[Outlet]
		NSButton all_for_random { get; set; }

		[Outlet]
		NSButton apply_all { get; set; }

		[Outlet]
		NSTextField label_part_flags { get; set; }

		[Outlet]
		NSButton restrict_opposite_frame { get; set; }

		[Outlet]
		NSButton restrict_opposite_gender { get; set; }

		/// <summary>
		/// Disposes each connected outlet and sets it to null.
		/// </summary>
		void ReleaseDesignerOutlets ()
		{
			if (all_for_random != null) {
				all_for_random.Dispose ();
				all_for_random = null;
			}

			if (label_part_flags != null) {
				label_part_flags.Dispose ();
				label_part_flags = null;
			}

			if (restrict_opposite_gender != null) {
				restrict_opposite_gender.Dispose ();
				restrict_opposite_gender = null;
			}

			if (restrict_opposite_frame != null) {
				restrict_opposite_frame.Dispose ();
				restrict_opposite_frame = null;
			}

			if (apply_all != null) {
				apply_all.Dispose ();
				apply_all = null;
			}
		}
	}
}
