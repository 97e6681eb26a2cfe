/*
 * Holds raw bytes for a resource whose type has no dedicated reader, and lets them be edited as
 * one hex string.
 */
using SolneNia.Data.IO.Util;
using System;
using System.Linq;

namespace SolneNia.Data.IO.Core;

public class UnknownResource : BasicResource {
    public UnknownResource() : this(0) { }
    public UnknownResource(IResourceKey key) : base(key) { }
    public UnknownResource(uint type) : base(type) { }

    public string Bytes {
        // Two uppercase hex digits per byte: {0x0A, 0xFF} becomes "0AFF".
        get => string.Join("", Data.Select(x => x.ToString("X2")));
        set {
            if (string.Equals(Bytes, value, StringComparison.Ordinal)) return;
            // Null or odd-length text leaves Data unchanged but still sets IsChanged and raises
            // the notification; a non-hex pair makes Convert.ToByte throw FormatException.
            if (value != null && value.Length % 2 == 0) {
                Data = Enumerable.Range(0, value.Length / 2).Select(i => new {i, j = 2 * i})
                    .Select(a => Convert.ToByte(value.Substring(a.j, 2), 16)).ToArray();
            }

            IsChanged = true;
            OnPropertyChanged(nameof(Bytes));
        }
    }
}
