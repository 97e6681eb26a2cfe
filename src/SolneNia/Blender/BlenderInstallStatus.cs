/*
 * Blender installation states; NotInstalled is 0 and so the default value.
 */
namespace SolneNia.Blender
{
    public enum BlenderInstallStatus
    {
        NotInstalled = 0,
        Installed = 1,
        WrongVersion = 2,
        NotDefined = 3,
    }
}
