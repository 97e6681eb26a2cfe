/*
 * Tests that setting a saved package as a document's package picks the studio view from the
 * package's content. Each test writes its resources to a package file in a temporary folder,
 * reopens that file, and checks the resulting studio view model and editor list.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Warehouse;
using Xunit;

namespace SolneNia.Tests;

// What MainWindow.LoadProject does with a package: it becomes the document's package, which opens
// the Warehouse, the tuning editor and the studio view that the package's content asks for.
public class WpfTests : IDisposable
{
	/// <summary>
	/// Made per test instance, since xUnit builds a new class instance for each test; Dispose
	/// deletes the folder recursively.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory("solnenia-wpf-").FullName;

	public void Dispose() => Directory.Delete(folder, true);

	StudioDocumentModel Open(params IPackedResource[] resources)
	{
		var path = Path.Combine(folder, "project.package");
		var package = new DBPFPackage(path);
		foreach (var resource in resources)
			package.Add(resource);
		package.Save();
		// Reopens the saved file so the document reads what Save wrote, not the in-memory package.
		return new StudioDocumentModel(S4SCLIWindow.Instance) { Package = new DBPFPackage(path, true) };
	}

	[Fact]
	public void ACASPackageOpensTheCASStudio()
	{
		var document = Open(new CASPartResource(new ResourceKey(CASPartResource.Type, 0, 0x10)));

		Assert.IsType<CASStandalone>(document.StudioViewModel);
		Assert.Contains(document.StudioViewModel, document.DocumentEditors);
	}

	[Fact]
	public void AnObjectPackageOpensTheObjectStudio()
	{
		var document = Open(new ObjectCatalogResource(new ResourceKey(ObjectCatalogResource.Type, 0, 0x20)));

		Assert.IsType<ObjectCustomContentViewModel>(document.StudioViewModel);
	}

	[Fact]
	public void APlainPackageOpensOnlyTheWarehouseAndTheTuningEditor()
	{
		var document = Open(new BasicResource(new ResourceKey(0x00B2D882, 0, 1)) { Data = new byte[] { 1, 2, 3 } });

		Assert.Null(document.StudioViewModel);
		// Exactly two: the Warehouse view checked below plus one other, because no studio view is
		// added.
		Assert.Equal(2, document.DocumentEditors.Count);
		Assert.Contains(document.DocumentEditors, x => x is WarehousePackageViewModel);
	}
}
