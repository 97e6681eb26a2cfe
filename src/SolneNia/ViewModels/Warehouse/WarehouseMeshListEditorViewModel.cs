/*
 * Shows a model's meshes through the generic list editor, with adding, clearing, copying and
 * deleting turned off by overriding the base flags, so the editor cannot change which meshes the
 * list holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SolneNia.Data.IO.BuyBuild.Geometry;

namespace SolneNia.ViewModels.Warehouse;

public class WarehouseMeshListEditorViewModel : WarehouseResourceListEditorViewModel
{
    public WarehouseMeshListEditorViewModel(IList<ModelMesh> list, IEnumerable<Type> newItemTypes,
                                            object parent_object, Type originalListType)
        : base((IList)list, newItemTypes, parent_object, originalListType)
    {
    }

    public override bool CanAdd    => false;
    public override bool CanClear  => false;
    public override bool CanCopy   => false;
    public override bool CanDelete => false;
}
