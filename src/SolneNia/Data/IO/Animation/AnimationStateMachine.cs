/*
 * Declares an animation state machine handled as SimData packed XML. It only supplies the type
 * value for default keys and overrides DisableFormatting to return false.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;
using System;

namespace SolneNia.Data.IO.Animation
{
    public class AnimationStateMachine : SimDataPackedXmlResource
    {
        public AnimationStateMachine(IResourceKey key) : base(key)
        {
        }

        public AnimationStateMachine() : this(new ResourceKey(Type))
        {
        }

        protected override bool DisableFormatting => false;

        public static uint Type = 0x02D5DF13;
    }
}
