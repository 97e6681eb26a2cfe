/*
 * Contract for reading and writing names keyed by 64-bit instance numbers.
 */
namespace SolneNia.Data.IO.Package;

public interface INameMap
{
    string GetName(ulong instance);
    void SetName(ulong instance, string value);
}
