using System;

namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// Equality uses the instance string and the exact runtime type only; Name is ignored.
    /// </summary>
    public class TunableReferenceItem : ITuningReferenceItem, IEquatable<ITuningReferenceItem>
        {
            /// <summary>
            /// Gets or sets the name.
            /// </summary>
            /// <value>
            /// The name.
            /// </value>
            public string Name { get; set; }

            /// <summary>
            /// Gets or sets the instance.
            /// </summary>
            /// <value>
            /// The instance.
            /// </value>
            public string Instance { get; set; }

            public override bool Equals(object obj)
            {
                return Equals(obj as ITuningReferenceItem);
            }

            public bool Equals(ITuningReferenceItem other)
            {
                // A null Instance is never equal to anything, not even to itself.
                return ((Instance?.Equals(other?.Instance)) ?? false) && GetType().Equals(other?.GetType());
            }

            public override int GetHashCode()
            {
                return (Instance ?? string.Empty).GetHashCode();
            }
        }
	}
