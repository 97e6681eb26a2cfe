/*
 * A MaterialDefinition that exposes the block's PosScales entry as its own property, hides the
 * shader and surface flags from the property grid, and compares by object identity.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Material
{
    public class ScaleOffsets : MaterialDefinition
    {
        private readonly object id;

        public ScaleOffsets()
        {
            id = new object();
        }

        /// <summary>
        /// Equal only to the same instance; the hash comes from a private object created per
        /// instance, so unlike the base hash it does not follow the name, key or block.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            return this == obj;
        }

        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
        [Browsable(false)]
        public override bool IsPaintingSurface => base.IsPaintingSurface;
        [Browsable(false)]
        public override bool IsVideoSurface => base.IsVideoSurface;
        [Browsable(false)]
        public override ShaderType Shader => base.Shader;

        [JsonIgnore]
        public ShaderData PosScales
        {
            get => this.Material["PosScales"];
            set
            {
                if (Equals(PosScales, value))
                    return;

                this.Material["PosScales"] = value;
                IsChanged = true;
                OnPropertyChanged("PosScales");
            }
        }
    }
}
