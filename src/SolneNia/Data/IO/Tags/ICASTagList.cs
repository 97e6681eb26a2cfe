/*
 * Contract exposing a mutable list of Tag values.
 */
using System.Collections.Generic;

namespace SolneNia.Data.IO.Tags;

public interface ICASTagList
{
    List<Tag> Tags { get; }
}
