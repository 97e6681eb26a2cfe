/*
 * Exports a combined binary tuning resource as an XML file under the tuning root and records its
 * file name and group. Whether the row counts as initialized depends on that file existing.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;
using System;
using System.IO;

namespace SolneNia.Data.FileDb.Models
{
    public class TuningMetadata : ContentMetadata<CombinedBinaryTuningResource>
    {
        public uint GroupId { get; set; }
        public string Filename { get; set; }
        protected override void DoInitialize(CombinedBinaryTuningResource buy_build, IResourceProvider resources, params object[] extra)
        {
            // Group 0x1, instance 0x2 and type 0x3 produce
            // "0x00000001!0x0000000000000002.00000003".
            var filename = $"0x{buy_build.Key.Group:x8}!0x{buy_build.Key.Instance:x16}.{buy_build.Key.Type:x8}";
            Filename = filename;
            GroupId = buy_build.Key.Group;
            // Overwrites any existing file of that name; the tuning root directory must already
            // exist.
            using (var writer = File.CreateText(Path.Combine(Sims4FileTable.TuningRoot, filename)))
                writer.Write(buy_build.XmlText);
            GC.Collect(2);
        }

        public override string ToString()
        {
            return Filename;
        }
        /// <summary>
        /// Assignments are discarded. A null Filename checks the root directory path itself, which
        /// File.Exists reports as false.
        /// </summary>
        public override bool Initialized { get => File.Exists(Path.Combine(Sims4FileTable.TuningRoot, Filename ?? "")); set { } }
    }
}
