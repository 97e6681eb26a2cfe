/*
 * Package kinds, with Client as the default value 0.
 */
namespace SolneNia.Data.FileDb.Models
{
    public enum PackageType
    {
        Client = 0,
        Simulation = 1,
    }
}
