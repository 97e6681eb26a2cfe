/*
 * Turns toddler high chair object definitions into regular high chairs by replacing the tuning
 * name and id and rewriting their slot and rig keys. Data is copied from the global slot and rig
 * resources found under one fixed instance. Those global resources are looked up lazily on first
 * use and cached in fields for the life of this editor.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild.Slots;

namespace SolneNia.Shared
{
    public class UpdateHighChairsForInfants : BatchResourceEditor
    {
        /// <summary>
        /// This instance is used both to look up the global rig and slot and as the new instance
        /// for the slot and rig keys that get rewritten.
        /// </summary>
        private const long EARigSlotInstance = 5379144579392586273L;

        /// <summary>
        /// These fields cache the global lookups; a null result is looked up again on the next
        /// access.
        /// </summary>
        private BasicResource eaRig;
        private BasicResource eaSlot;

        public override string TitleText => "BatchFix_FixInfantHighChairs";

        public override IEnumerable<uint> ResourceTypes => new[] { ObjectDefinitionResource.Type };

        private BasicResource EARig
        {
            get
            {
                if (eaRig == null)
                {
                    eaRig = AppModel.Instance.GlobalFiles.Find(RigResource.Type, 5379144579392586273ul)?.Data<BasicResource>();
                }

                return eaRig;
            }
        }

        private BasicResource EASlot
        {
            get
            {
                if (eaSlot == null)
                {
                    eaSlot = AppModel.Instance.GlobalFiles.Find(SlotResource.Type, 5379144579392586273ul)?.Data<BasicResource>();
                }

                return eaSlot;
            }
        }

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (ObjectDefinitionResource objDef in ctx.ResourceHandles.Select(x => ctx.Package.FetchResource<ObjectDefinitionResource>(x)))
            {
                // An object is skipped only when its tuning name differs from the toddler chair
                // and its tuning id also differs from 135520, so a definition that already carries
                // id 135520 is processed too.
                if (objDef.Tuning != "object_ToddlerHighChair" && objDef.TuningId != 135520ul)
                    continue;

                objDef.Tuning = "object_HighChair";
                objDef.TuningId = 135520ul;

                ctx.Modified = true;

                ReplaceResource(ctx, objDef.Slot, EARigSlotInstance, EASlot);
                ReplaceResource(ctx, objDef.Rig, EARigSlotInstance, EARig);
                ctx.Modified = true;
            }
        }

        /// <summary>
        /// Walks the keys in order and sets to checkInstance each key visited before the first key
        /// that names a local resource. The replacement data is copied into that first local
        /// resource, and the loop then stops.
        /// </summary>
        private void ReplaceResource(BatchFixContext ctx, List<IResourceKey> lst, ulong checkInstance, BasicResource replaceRes)
        {
            foreach (IResourceKey key in lst)
            {
                if (key.Instance != checkInstance)
                {
                    IDBPFResourcePointer ptr = ctx.Package.FindKey(key);
                    if (ptr != null)
                    {
                        BasicResource res = ctx.Package.FetchResource<BasicResource>(ptr);
                        if (res != null)
                        {
                            // The global lookups above can return null; the local data is then
                            // left as it is.
                            if (replaceRes != null)
                                res.Data = replaceRes.Data;
                            break;
                        }
                    }
                }

                key.Instance = checkInstance;
            }
        }
    }
}
