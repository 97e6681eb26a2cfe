/*
 * Tuning resource identified by Type; the parameterless constructor keys a new instance with it.
 */
using SolneNia.Data.IO.Core;
using System;

namespace SolneNia.Data.IO.Tuning
{
    public class WhimTuning : TuningResourceBase
    {
        public WhimTuning() : this(new ResourceKey(Type))
        {
        }

        public WhimTuning(IResourceKey key) : base(key)
        {
        }

        public static new uint Type = 0x749A0636;
    }
}
