/*
 * Lets a resource expose its string table locale for reading and writing.
 */
namespace SolneNia.Data.IO.Locale;

public interface ILocaleResource
{
    StringTableLocale Locale { get; set; }
}
