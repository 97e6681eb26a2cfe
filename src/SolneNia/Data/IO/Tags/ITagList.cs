/*
 * Contract exposing a mutable list of TagEntry values rather than Tag.
 */
using System.Collections.Generic;

namespace SolneNia.Data.IO.Tags;

public interface ITagList
{
    List<TagEntry> Tags { get; }
}
