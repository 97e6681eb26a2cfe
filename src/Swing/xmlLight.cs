/*
 * Declares XmlSerializer-mapped classes for scene lighting, camera and actor focus settings. Light
 * holds the colour channels and intensity shared by the key, rim and directional subclasses.
 * Lighting holds one child element per named light, CameraData holds two positions, and FocusData
 * holds a list of per-actor focus entries. A missing element leaves its property null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Swing
{
    /// <summary>
    /// Abstract, so the serializer creates whichever subclass the holding property declares.
    /// </summary>
    public abstract class Light
    {
		[XmlAttribute("Red")]
		public decimal Red { get; set; }

		[XmlAttribute("Green")]
		public decimal Green { get; set; }

		[XmlAttribute("Blue")]
		public decimal Blue { get; set; }

		[XmlAttribute("Intensity")]
		public decimal Intensity { get; set; }

		public override string ToString()
		{
			// Intensity 1 with Red 0.5, Green 0.5 and Blue 1 gives "1:(0.5,0.5,1)", formatted in
			// the current culture.
			return $"{Intensity}:({Red},{Green},{Blue})";
		}
	}

    public class KeyLight : Light
	{
		[XmlAttribute("Rot")]
		public decimal Rot { get; set; }

		[XmlAttribute("Height")]
		public decimal Height{ get; set; }
	}

    /// <summary>
    /// Adds nothing to Light, which is why Lighting also uses it for the ambient and shadow
    /// elements.
    /// </summary>
    public class RimLight : Light
    { }

    public class DirectonalLight : Light
	{
		[XmlAttribute("Yaw")]
		public decimal Yaw { get; set; }

		[XmlAttribute("Pitch")]
		public decimal Pitch { get; set; }
	}

    public class Lighting
	{
		[XmlElement("Key0Light")]
		public KeyLight Key0Light { get; set; }
		[XmlElement("Key1Light")]
		public KeyLight Key1Light { get; set; }
		[XmlElement("Rim0Light")]
		public RimLight Rim0Light { get; set; }
		[XmlElement("Rim1Light")]
		public RimLight Rim1Light { get; set; }
		[XmlElement("DirectonalLight")]
		public DirectonalLight DirectonalLight { get; set; }
		/// <summary>
		/// Ambient and shadow lights use RimLight, so they carry only colour and intensity.
		/// </summary>
		[XmlElement("AmbientLight")]
		public RimLight AmbientLight { get; set; }
		[XmlElement("ShadowLight")]
		public RimLight ShadowLight { get; set; }

		public override string ToString()
		{
			return "Lighting";
		}
	}

    public class CameraData
    {
        [XmlElement("EyePos")]
        public EyePosition EyePos { get; set; }

        /// <summary>
        /// Shares the EyePosition type with EyePos, so both are read from posx, posy and posz
        /// attributes.
        /// </summary>
        [XmlElement("TargetPos")]
        public EyePosition TargetPos { get; set; }

        public override string ToString()
        {
            // Eye (1,2,3) and target (0,0,0) give "Camera: [1,2,3], [0,0,0]". A missing position
            // shows as empty.
            return $"Camera: {EyePos}, {TargetPos}";
        }
    }

    public class EyePosition
    {
        [XmlAttribute("posx")]
        public decimal PosX { get; set; }

        [XmlAttribute("posy")]
        public decimal PosY { get; set; }

        [XmlAttribute("posz")]
        public decimal PosZ { get; set; }

        public override string ToString()
        {
            return $"[{PosX},{PosY},{PosZ}]";
        }

    }

    public class ActorInstanceFocus
    {
        [XmlAttribute("ActorInstance")]
        public string ActorInstance { get; set; }

        /// <summary>
        /// bool attributes here accept only "true"/"false" or "1"/"0".
        /// </summary>
        [XmlAttribute("CarryEnabled")]
        public bool CarryEnabled { get; set; }

        /// <summary>
        /// sbyte accepts -128 to 127 and the byte below accepts 0 to 255. Text outside those ranges
        /// fails deserialization.
        /// </summary>
        [XmlAttribute("HorizValue")]
        public sbyte HorizValue { get; set; }

        [XmlAttribute("VertValue")]
        public byte VertValue { get; set; }

        [XmlAttribute("FocusPostureType")]
        public string FocusPostureType { get; set; }

        [XmlAttribute("CarryLeftAnim")]
        public string CarryLeftAnim { get; set; }

        [XmlAttribute("CarryRightAnim")]
        public string CarryRightAnim { get; set; }

        [XmlAttribute("CarryLeftEnabled")]
        public bool CarryLeftEnabled { get; set; }

        [XmlAttribute("CarryRightEnabled")]
        public bool CarryRightEnabled { get; set; }

        [XmlAttribute("CarryRightActorInstance")]
        public string CarryRightActorInstance { get; set; }

        public override string ToString()
        {
            return ActorInstance;
        }
    }

    public class FocusData
    {
        [XmlAttribute("ActiveActorInstance")]
        public string ActiveActorInstance { get; set; }

        /// <summary>
        /// Repeated ActorInstanceFocus elements sit directly under the focus element, with no
        /// wrapper.
        /// </summary>
        [XmlElement("ActorInstanceFocus")]
        public List<ActorInstanceFocus> ActorInstanceFocus { get; set; } = new();

        public override string ToString()
        {
            return ActiveActorInstance;
        }
    }
}
