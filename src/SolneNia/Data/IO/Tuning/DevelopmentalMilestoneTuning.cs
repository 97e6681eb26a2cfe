/*
 * Tuning resource identified by Type; the parameterless constructor keys a new instance with that
 * value.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Tuning
{
    public class DevelopmentalMilestoneTuning : TuningResourceBase
    {
        public DevelopmentalMilestoneTuning(IResourceKey key) : base(key)
        {
        }

        public DevelopmentalMilestoneTuning() : this(new ResourceKey(Type))
        {
        }

        public static new uint Type = 0xC5224F94;
    }
}
