/*
 * Adds one float after the base clip event fields, for an event created with the
 * DisableObjectHighlight type.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation {
	public class Type25Event : ClipEvent {
		private float u1;

		public Type25Event(ClipResource clip) : base(ClipEventType.DisableObjectHighlight, clip) { }

		public float U1 {
			get => u1;
			set {
				if (u1 == value) return;
				// Float == is false for NaN against NaN, so Equals also returns early when NaN is
				// set twice, which avoids a second change notice.
				if (value.Equals(u1)) return;

				u1 = value;
				IsChanged = true;
				OnPropertyChanged(nameof(U1));
			}
		}

		public override void Read(Stream stream) {
			base.Read(stream);
			var wrapper = new BinaryStreamWrapper(stream);
			// Assigning the field directly keeps a load from marking the event changed or raising
			// a notice.
			u1 = wrapper.ReadFloat();
		}

		public override void Write(Stream stream) {
			base.Write(stream);
			var wrapper = new BinaryStreamWrapper(stream);
			wrapper.Write(U1);
		}
	}
}
