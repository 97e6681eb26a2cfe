/*
 * Replaces an object definition's tuning name and id with a mapped pair loaded from an embedded
 * JSON table chosen by name. Call NeedsFixing before Fix, because Fix assumes a matching entry
 * exists.
 */
using System.Linq;

using SolneNia.Data.IO.BuyBuild;
using SolneNia.Shared;
using SolneNia.Data.IO.Json;

namespace SolneNia.UI.Cheats.Batch
{
    public class TuningReplacementFixer
    {
        public class ObjectTuningInfo
        {
            public ulong? TuningId { get; set; }
            public string Tuning { get; set; }

            public override string ToString()
            {
                return Tuning;
            }
        }

        public class ObjectTuningChange
        {
            public ObjectTuningInfo From { get; set; }
            public ObjectTuningInfo To { get; set; }

            public override string ToString()
            {
                return $"{From} => {To}";
            }
        }

        private ObjectTuningChange[] changes;
        /// <summary>
        /// Loaded on first access and cached. A null deserialization result becomes an empty array,
        /// so NeedsFixing then returns false for every definition.
        /// </summary>
        public ObjectTuningChange[] Changes
        {
            get
            {
                if (changes == null)
                {
                    string s = Res.GetString(path);

                    changes = BRADATOJson.DeserializeObject<ObjectTuningChange[]>(s) ?? new ObjectTuningChange[] { };
                }

                return changes;
            }
        }

        private string path;

        public TuningReplacementFixer(string name)
        {
            // For example, the name Foo gives
            // SolneNia.Resources.BatchFixes.TuningReplacements.Foo.json.
            path = $"SolneNia.Resources.BatchFixes.TuningReplacements.{name}.json";
        }

        public bool NeedsFixing(ObjectDefinitionResource def)
        {
            return Changes.Any(x => x.From.Tuning == def.Tuning);
        }

        public void Fix(ObjectDefinitionResource def)
        {
            // Matching is exact, case-sensitive string equality, and the first matching entry
            // wins. With no match, change is null and reading change.To throws.
            var change = Changes.FirstOrDefault(x => x.From.Tuning == def.Tuning);

            def.Tuning = change.To.Tuning;
            def.TuningId = change.To.TuningId;
        }
    }
}
