using System;
using System.IO;
using SolneNia.Blender;
using Xunit;

namespace SolneNia.Tests;

/// <summary>
/// CAS, build/buy and mesh jobs. Blender is the stand-in in stubs/Blender, built beside the tests.
/// </summary>
public class CasTests : IDisposable
{
    private readonly string work = Path.Combine(Path.GetTempPath(), "cas-tests-" + Guid.NewGuid().ToString("N"));
    private static readonly string StandIn = Path.Combine(AppContext.BaseDirectory, OperatingSystem.IsWindows() ? "blender.exe" : "blender");

    public CasTests() => Directory.CreateDirectory(work);

    public void Dispose() => Directory.Delete(work, true);

    [Fact]
    public void MeshExportedToBlenderAndImportedBackKeepsItsData()
    {
        var blender = new BlenderUtilities(StandIn);
        string geoms = Directory.CreateDirectory(Path.Combine(work, "GEOM")).FullName;
        var mesh = new byte[] { 0x47, 0x45, 0x4F, 0x4D, 1, 2, 3, 4, 5, 6, 7, 8 };
        string part = Path.Combine(geoms, "015A1849-00000000-0123456789ABCDEF-0.simgeom");
        File.WriteAllBytes(part, mesh);
        string scene = Path.Combine(work, "part.blend");

        blender.InstallAddon();
        blender.ExportGeom(scene, geoms, "", "part", null, null, null, "SimSkin");
        File.WriteAllBytes(part, new byte[] { 0 });
        blender.ImportGeom(scene, geoms, 3, null);

        Assert.Equal(mesh, File.ReadAllBytes(part));
    }

    [Fact]
    public void BlenderInstallIsCheckedFromThePathAndTheVersion()
    {
        Assert.Equal(BlenderInstallStatus.NotDefined, new BlenderUtilities(null).CheckBlenderInstall());
        Assert.Equal(BlenderInstallStatus.NotInstalled, new BlenderUtilities(Path.Combine(work, "none", "blender")).CheckBlenderInstall());
        var blender = new BlenderUtilities(StandIn);
        Assert.Equal(BlenderInstallStatus.Installed, blender.CheckBlenderInstall());
        Assert.Equal("4.2.0", blender.GetBlenderVersion());
    }

    [Fact]
    public void ImportOfASceneWithoutAnObjectLodFails()
    {
        var blender = new BlenderUtilities(StandIn);
        string geoms = Directory.CreateDirectory(Path.Combine(work, "GEOM")).FullName;
        File.WriteAllBytes(Path.Combine(geoms, "a.simgeom"), new byte[] { 1 });
        string scene = Path.Combine(work, "cas.blend");
        blender.ExportGeom(scene, geoms, "", "part", null, null, null, "SimSkin");

        Assert.Throws<BlenderException>(() => blender.ImportMlod(scene, Path.Combine(work, "bradato.mlod"), Path.Combine(work, "bradato.rig"), ""));
    }
}
