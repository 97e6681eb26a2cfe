using System;
using SolneNia.Data.FileDb.Models;

namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// Reference to one tuning instance, read from game, mod or package XML.
    /// </summary>
    public class TuningReference : TunableReferenceItem, IEquatable<TuningReference>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TuningReference" /> class.
        /// </summary>
        public TuningReference()
        {
            // Starts as "0" so that equality and hashing have an instance value before one is
            // assigned.
            Instance = "0";
        }

        /// <summary>
        /// Gets or sets the class.
        /// </summary>
        /// <value>
        /// The class.
        /// </value>
        public string Class { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type { get; set; }

        public TuningMetadata Metadata { get; set; }

        public override bool Equals(object obj)
        {
            return obj is TuningReference other && Equals(other);
        }

        public bool Equals(TuningReference other)
        {
            // Metadata is compared by reference, so identical references read from different files
            // stay distinct. Type is not compared, although it takes part in the hash.
            return base.Equals(other) && Class == other.Class && ReferenceEquals(other.Metadata, Metadata);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ (Class ?? "No Class").GetHashCode() ^ (Type ?? "No Type").GetHashCode();
        }
    }
}
