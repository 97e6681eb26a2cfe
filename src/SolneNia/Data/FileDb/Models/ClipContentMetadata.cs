/*
 * Records a clip header's name, and its key instance as 16 uppercase hex digits in PrototypeId.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.FileDb.Models
{
    public class ClipContentMetadata : ContentMetadata<ClipHeaderResource>
    {
        public string Name { get; set; }

        protected override void DoInitialize(ClipHeaderResource buy_build, IResourceProvider resources, params object[] extra)
        {
            Name = buy_build.ClipName;
            PrototypeId = buy_build.Key.Instance.ToString("X16");
        }

        /// <summary>
        /// Reports ClipResource.Type rather than the header resource's own type, so the type
        /// registry maps that id to this class.
        /// </summary>
        public override uint TypeId { get { return ClipResource.Type; } }
    }
}
