using System.Reflection;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
#nullable enable
namespace SolneNia.ViewModels.BuildBuy.Tags;

/// <summary>
/// The tag manager of one catalog resource class, whose type id is the class's static Type field.
/// </summary>
public class BuyBuildTagsManager<T> : BuyBuildTagsManager where T : IBuyBuildCatalogResource
{
    public BuyBuildTagsManager(IWindow window, IDBPFPackage? localPackage)
        : base(window, (uint)typeof(T).GetField("Type", BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy)!.GetValue(null)!, localPackage, typeof(T))
    {
    }
}
