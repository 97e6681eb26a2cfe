/*
 * A vertex buffer with the same layout and behavior; the only difference is the type value its
 * parameterless constructor puts in the key.
 */
using System;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class VertexBufferShadow : VertexBuffer
    {
        public new static uint Type = 0x0229684B;

        public VertexBufferShadow(Core.IResourceKey key) : base(key)
        { 
        }

        public VertexBufferShadow() : this(new Core.ResourceKey(Type)) 
        { 
        }
    }
}
