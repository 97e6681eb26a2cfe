/*
 * Gives each slot and rig resource in the open package a new instance id, then rewrites the slot
 * and rig references in each object definition to match. The first pass builds a map from old to
 * new instance ids, and the second pass reads that map, so the passes must run in this order. The
 * final alert shows how many object definitions were visited and every old-to-new mapping.
 */
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Slots;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SolneNia.Shared.Common
{
    public class RenumberRigAndSlotCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel doc, params string[] args)
        {
            if (doc.Package == null)
            {
                doc.Window.Alert(Strings.tools_error_must_have_an_open_package);
                return;
            }

            // Maps old instance to new. A slot and a rig that share an instance get the same new
            // id, because only the first one seen creates the entry.
            var hashtable = new Dictionary<ulong, ulong>();
            // ToArray takes a snapshot of the matching entries before their keys are changed
            // inside the loop.
            foreach (var slotrig in doc.Package.FindByTypes(new[] { SlotResource.Type, RigResource.Type }).ToArray())
            {
                var resource = doc.Package.FetchResource<Data.IO.Core.BasicResource>(slotrig);
                if (hashtable.ContainsKey(resource.Key.Instance) == false)
                {
                    // The new id is the 64-bit FNV hash of text formatted as creator:key_time.
                    // Because of the time part, runs in different seconds produce different ids.
                    hashtable[resource.Key.Instance] = FNV.Hash64(string.Format("{0}:{1}_{2}", Settings.Default.CreatorName, resource.Key, DateTime.Now.ToLongTimeString()));
                }

                // The fetched resource's key is changed in place.
                resource.Key.Instance = hashtable[resource.Key.Instance];
            }

            int updatedcount = 0;
            foreach (var objdefn in doc.Package.Entries.Where(x => x.Type == ObjectDefinitionResource.Type))
            {
                var objdefnres = doc.Package.FetchResource<ObjectDefinitionResource>(objdefn);
                // A Slot component is added to any definition that has none.
                if (objdefnres.Components.Any(x => x.Value == ObjectComponentType.Slot) == false)
                {
                    objdefnres.Components.Add(new ObjectDefinitionResource.ObjectComponent() { Value = ObjectComponentType.Slot });
                }

                foreach (var slot in objdefnres.Slot)
                {
                    // Each reference's type is set to the slot type even when its instance is not
                    // in the map; unmapped instances keep their old value.
                    slot.Type = SlotResource.Type;
                    if (hashtable.ContainsKey(slot.Instance))
                    {
                        slot.Instance = hashtable[slot.Instance];
                    }
                }

                foreach (var rig in objdefnres.Rig)
                {
                    // Rig references follow the same rule: the type is always set and the instance
                    // is replaced only when mapped.
                    rig.Type = RigResource.Type;
                    if (hashtable.ContainsKey(rig.Instance))
                    {
                        rig.Instance = hashtable[rig.Instance];
                    }
                }
                // Every object definition visited is counted, whether or not any reference
                // changed.
                updatedcount++;
            }

            // Reached only when the package has no object definitions; the slot and rig keys
            // renumbered above stay changed.
            if (updatedcount == 0)
            {
                doc.Window.Alert(Strings.tools_renumber_slot_error_no_object_definitions_found);
                return;
            }

            var hashchanges = new StringBuilder();
            hashchanges.AppendFormat(Strings.tools_renumber_slot_object_definitions_updated + Environment.NewLine, updatedcount);
            hashchanges.AppendFormat(Strings.tools_renumber_slot_rig_slots_updated + Environment.NewLine);
            foreach (var key in hashtable.Keys)
            {
                var value = hashtable[key];
                // Each line shows the old and new instance as 16-digit upper-case hex.
                hashchanges.AppendFormat("{0:X16} => {1:X16}\r\n", key, value);
            }

            doc.Window.Alert(hashchanges.ToString());
        }
    }
}
