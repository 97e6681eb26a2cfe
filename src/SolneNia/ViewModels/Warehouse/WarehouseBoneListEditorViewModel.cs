/*
 * Adds bone-specific behaviour to the generic list editor: a Transform action, deco-slot-aware
 * copying and an ordering step on save. The transform dialog returns a mode. "Offset" adds the
 * entered vector to each position, while "Move" sets only the axes that were filled in. Any other
 * mode changes nothing. Copy clones the selected bones, gives copied deco slots a fresh number
 * and, when Shift is held, applies a transform to the copies. Save moves the deco slots behind all
 * other bones, sorted by size and then by number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using SolneNia.Data.IO.Animation;

namespace SolneNia.ViewModels.Warehouse;

public class WarehouseBoneListEditorViewModel : WarehouseResourceListEditorViewModel
{
    public WarehouseBoneListEditorViewModel(IList<Bone> list, IEnumerable<Type> newItemTypes,
                                            object parent_object, Type originalListType)
        : base((IList)list, newItemTypes, parent_object, originalListType)
    {
        Actions.AddRange(new[]
        {
            new WarehouseResourceListItemCommand(this)
            {
                // The action is enabled only while at least one item is selected. Items whose data
                // is not a Bone are skipped.
                Command = new GenericUserCommand(() => SelectedItems.Any(), () =>
                {
                    var tf = Window.ShowTransformDialog();

                    if (tf.Window.DialogResult == true)
                    {
                        switch (tf.Mode)
                        {
                            case "Offset":
                            {
                                // Empty axes count as zero, so the offset leaves those coordinates
                                // unchanged.
                                var offset = new Vector3(tf.PosX ?? 0, tf.PosY ?? 0, tf.PosZ ?? 0);

                                foreach (var x in SelectedItems.Select(x => x.Data).OfType<Bone>())
                                {
                                    x.Position += offset;
                                }
                                break;
                            }
                            case "Move":
                            {
                                foreach (var x in SelectedItems.Select(x => x.Data).OfType<Bone>())
                                {
                                    // Empty axes keep the bone's current coordinate.
                                    if (tf.PosX.HasValue) x.PositionX = tf.PosX.Value;
                                    if (tf.PosY.HasValue) x.PositionY = tf.PosY.Value;
                                    if (tf.PosZ.HasValue) x.PositionZ = tf.PosZ.Value;
                                }
                                break;
                            }
                        }
                    }
                }),
                CommandText = "Transform"
            }
        });
    }

    protected override void CopyCommandExecute()
    {
        var transform = false;
        ITransformDialog gui_for_tf = null;

        // With Shift held, the transform dialog opens before anything is copied. Cancelling it
        // aborts the whole copy.
        if (Window.Keyboard.IsShiftPressed)
        {
            gui_for_tf = Window.ShowTransformDialog();

            if (gui_for_tf.Window.DialogResult == true)
            {
                transform = true;
            }
            else return;
        }

        // New decos copied need new number 
        foreach (var item in SelectedItems.ToArray())
        {
            // copy bone
            var bone = (Bone)item.Data;
            var newbone = (Bone)bone.Clone();

            if (DecoBoneSlot.Is(bone))
            {
                var deco = new DecoBoneSlot(newbone);
                // The new number is one above the highest number among deco slots of the same
                // size. For example, existing numbers 0, 1 and 3 give 4. Each copy is added to
                // items before the next one is processed, so several copies of one size get
                // consecutive numbers.
                var nextIndex = items.Where(x => DecoBoneSlot.Is((Bone)x.Data))
                    .Select(x => new DecoBoneSlot((Bone)x.Data))
                    .Where(x => x.Size == deco.Size)
                    .Max(x => x.Number) + 1;
                deco.Number = nextIndex;
            }

            // Transform
            if (transform)
            {
                // Position
                switch (gui_for_tf.Mode)
                {
                    case "Offset":
                        var offset = new Vector3(gui_for_tf.PosX ?? 0, gui_for_tf.PosY ?? 0, gui_for_tf.PosZ ?? 0);
                        newbone.Position += offset;
                        break;
                    case "Move":
                        // The position is read into a local, edited and written back as a whole.
                        // Vector3 is a struct, so setting X on the property's returned value would
                        // not change the bone.
                        var pos = newbone.Position;
                        if (gui_for_tf.PosX.HasValue) pos.X = gui_for_tf.PosX.Value;
                        if (gui_for_tf.PosY.HasValue) pos.Y = gui_for_tf.PosY.Value;
                        if (gui_for_tf.PosZ.HasValue) pos.Z = gui_for_tf.PosZ.Value;
                        newbone.Position = pos;
                        break;
                }
            }

            // Add
            items.Add(new WarehouseResourceListItemViewModel(newbone, this));
        }

        // The last item, which is the last copy made, becomes the selection.
        SelectedItem = Items.LastOrDefault();
    }

    protected override void SaveCommandExecute()
    {
        // Make sure deco slots are arranged according to size
        var decos = items
            .Where(x => DecoBoneSlot.Is((Bone)x.Data))
            .Select(x => new { d = new DecoBoneSlot((Bone)x.Data), i = x })
            .OrderBy(x => x.d.Size)
            .ThenBy(x => x.d.Number)
            .Select(x => x.i)
            .ToList();

        // Items are rebuilt without the deco slots, which are then appended in sorted order.
        // Non-deco bones keep their relative order ahead of them.
        items = new(items.Where(x => !decos.Contains(x)));
        foreach (var d in decos) items.Add(d);

        // The base save runs only after the reordering, so the sorted list is what gets saved.
        base.SaveCommandExecute();
    }
}
