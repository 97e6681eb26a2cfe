/*
 * Fills a SQLite row that describes one CAS part resource. DoInitialize copies the part's name,
 * body type, display order, age and gender bits, species, pack and UI flag, and reduces its LOD
 * list to a flag and a mesh count. BodyType carries an index for lookups by body type.
 */
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SQLite;

namespace SolneNia.Data.FileDb.Models
{
    public class CASContentMetadata :
        ContentMetadata<CASPartResource>
    {
        [Indexed]
        public int BodyType { get; set; }

        public string Name { get; set; }
        public bool HasLods { get; set; }
        public float DisplayIndex { get; set; }
        public int SecondaryDisplayIndex { get; set; }
        public uint AgeGender { get; set; }

        public Species Species { get; set; }

        public bool ShowInUI { get; set; }

        public int MeshGroups { get; set; }

        protected override void DoInitialize(CASPartResource resource, IResourceProvider resources, params object[] extra)
        {
            Instance = (long)resource.Key.Instance;
            Name = resource.Name;
            PrototypeId = resource.PrototypeId.ToString("X16");
            BodyType = (int)resource.BodyType;
            HasLods = resource.Lods.Any();
            DisplayIndex = resource.DisplayIndex;
            SecondaryDisplayIndex = resource.SecondaryDisplayIndex;
            AgeGender = resource.AgeGender.Value;
            Species = resource.Species;
            PackID = (short)resource.PackID;
            ShowInUI = resource.PartFlags.ShowInUI;
            // Takes the model count of the LOD with the lowest Level. With no LODs, FirstOrDefault
            // yields 0, which matches HasLods being false. For example, LODs at levels 2 and 0
            // holding 3 and 5 models give 5.
            MeshGroups = resource.Lods.OrderBy(x => x.Level).Select(x => x.LodModels.Count).FirstOrDefault();
        }

        /// <summary>
        /// Overrides the base value of 10.
        /// </summary>
        public override int CurrentMetadataVersion() => 5;

        /// <summary>
        /// Returns the constant directly instead of using the base class's reflective lookup of T's
        /// Type field.
        /// </summary>
        public override uint TypeId { get { return CASPartResource.Type; } }
    }
}
