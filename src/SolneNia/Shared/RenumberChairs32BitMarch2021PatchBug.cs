/*
 * Moves chair-tagged object catalogs whose instance does not fit in 32 bits, together with every
 * resource sharing that instance, to the low 32 bits of the instance. Each move is logged as a
 * short/long pair in HistoryData, which is stored in ctx.Data and which
 * RenumberChairs64BitMarch2021PatchBug reads back from batch history to undo the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared
{
    public class RenumberChairs32BitMarch2021PatchBug : BatchResourceEditor
    {
        public override string TitleText
        {
            get => "BatchFix_RenumberChairs32BitMarch2021PatchBug";
        }
        public override IEnumerable<uint> ResourceTypes
        {
            get
            {
                yield return ObjectCatalogResource.Type;
            }
        }

        public override void ProcessResources(BatchFixContext ctx)
        {
            // Keeps catalogs that pass the HasTag check for the chair tags and whose instance
            // exceeds uint.MaxValue; an instance like 0x90ABCDEF is already short and is skipped.
            var targets = ctx.Resources<ObjectCatalogResource>().Where(c => c.Common.HasTag(TagValue.BuyCatSS_DeskChair, TagValue.BuyCatSS_DiningChair, TagValue.BuyCatSS_OutdoorChair, TagValue.BuyCatSS_Barstool) && c.Key.Instance > uint.MaxValue).ToArray();

            var data = new HistoryData();

            if (targets.Any())
            {
                foreach (var res in targets.OfType<PackedResource>().ToArray())
                {
                    // Keeps the low 32 bits; for example 0x1234567890ABCDEF becomes
                    // 0x1234567890ABCDEF & 0xFFFFFFFF = 0x90ABCDEF.
                    var shortInstance = (uint)(res.Key.Instance & 0xFFFFFFFF);
                    var longInstance = res.Key.Instance;

                    // Matches on instance alone, so resources of every type sharing the catalog's
                    // instance move with it; ToArray snapshots the list before the package is
                    // edited.
                    foreach (var otherres in ctx.Package.FindAllByInstance(longInstance).Select(x => ctx.Package.FetchResource<BasicResource>(x)).ToArray())
                    {
                        // Each resource is taken out under its old key and added back under the
                        // new one with Zlib compression; a group equal to GroupHighBit is reset to
                        // 0.
                        ctx.Package.Remove(otherres);
                        otherres.Key.Instance = shortInstance;
                        if (otherres.Key.Group == CloneEngine.GroupHighBit)
                        {
                            otherres.Key.Group = 0;
                        }
                        ctx.Package.Add(otherres, DBPFCompressionType.Zlib);
                    }

                    ctx.Modified = true;

                    data.Records.Add(new() { ShortInstance = shortInstance, LongInstance = longInstance });
                }

                // ctx.Data is set only when something was renumbered.
                ctx.Data = data;
            }
        }

        public class HistoryData
        {
            public HistoryData()
            {
                Records = new();
            }
            public System.Collections.Generic.List<HistoryRecord> Records { get; set; }
        }

        /// <summary>
        /// Equality compares both instances; null is never equal.
        /// </summary>
        public class HistoryRecord : IEquatable<HistoryRecord>
        {
            public uint ShortInstance { get; set; }
            public ulong LongInstance { get; set; }

            public bool Equals(HistoryRecord other)
            {
                if (other == null)
                    return false;

                return other.ShortInstance == ShortInstance && other.LongInstance == LongInstance;
            }
        }
    }
}
