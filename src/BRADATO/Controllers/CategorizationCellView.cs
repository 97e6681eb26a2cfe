/*
 * An abstract table cell that holds one swatch and moves its PropertyChanged subscription whenever
 * the swatch is replaced. Subclasses react through the virtual OnSwatchChanged and
 * OnSwatchPropertyChanged hooks and supply UpdateLabels.
 */
using System;
using System.Linq;
using Foundation;
using AppKit;
using SolneNia.ViewModels.Generic;
using CoreGraphics;
using SolneNia.Logging;

namespace BRADATO.Controllers {
	public abstract class CategorizationCellView : NSTableCellView {
		#region Swatch

		Sims4SwatchContent swatch;
		public Sims4SwatchContent Swatch {
			get {
				return swatch;
			}
			set {
				// Unsubscribing before replacing stops the old swatch from calling into this cell
				// after the cell has moved on.
				if (this.swatch != null)
					this.swatch.PropertyChanged -= OnSwatchPropertyChanged;

				this.swatch = value;

				// Assigning null clears the swatch without calling OnSwatchChanged.
				if (this.swatch != null) {
					this.swatch.PropertyChanged += OnSwatchPropertyChanged;
					this.OnSwatchChanged();
				}
			}
		}

		public virtual void OnSwatchChanged()
		{
		}

		protected virtual void OnSwatchPropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
		}

		#endregion

		#region UpdateLabels

		public abstract void UpdateLabels();

		#endregion

		#region Constructors

		// Called when created from unmanaged code
		public CategorizationCellView(IntPtr handle) : base(handle)
		{
		}

		#endregion
	}
}
