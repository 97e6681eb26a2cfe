/*
 * Declares the XmlSerializer mapping for a scene setup: its virtual actors, placed models, global
 * parameters and actor instances. SceneSetUp puts each collection under its own wrapper element.
 * The per-item classes hold mostly raw string attributes that are not parsed further here.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Swing
{
    public class SceneSetUp
    {
        /// <summary>
        /// XmlArray with XmlArrayItem means a VirtualActors wrapper element holding VirtualActor
        /// children. Unlike the three lists below, this one starts null and stays null when the
        /// file has no wrapper element.
        /// </summary>
        [XmlArray("VirtualActors")]
        [XmlArrayItem("VirtualActor")]
        public List<SceneVirtualActor> VirtualActors { get; set; }

        [XmlArray("Models")]
        [XmlArrayItem("Model")]
        public List<SceneModel> Models { get; set; } = new();

        /// <summary>
        /// Items are written as Parameter elements although their type is SceneGlobalParameter.
        /// </summary>
        [XmlArray("GlobalParameters")]
        [XmlArrayItem("Parameter")]
        public List<SceneGlobalParameter> GlobalParameters { get; set; } = new();

        [XmlArray("ActorInstances")]
        [XmlArrayItem("ActorInstance")]
        public List<SceneActorInstance> ActorInstances { get; set; } = new();
        

        [XmlAttribute("name")]
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
    public class SceneModel
    {
        [XmlElement("Position")]
        public ModelPosition Position { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("alias")]
        public string Alias { get; set; }

        /// <summary>
        /// Read as an unsigned 64-bit decimal integer; negative or non-numeric text fails to parse.
        /// </summary>
        [XmlAttribute("obj_def_id")]
        public ulong ObjDefId { get; set; }

        public override string ToString()
        {
			return Name;
		}
	}

    public class ModelPosition
    {
        [XmlAttribute("mode")]
        public string Mode { get; set; }

        [XmlAttribute("targetactor")]
        public string TargetActor { get; set; }

        [XmlAttribute("posx")]
        public decimal PosX { get; set; }

        [XmlAttribute("posy")]
        public decimal PosY { get; set; }

        [XmlAttribute("posz")]
        public decimal PosZ { get; set; }

        [XmlAttribute("rotx")]
        public decimal RotX { get; set; }

        [XmlAttribute("roty")]
        public decimal RotY { get; set; }

        [XmlAttribute("rotz")]
        public decimal RotZ { get; set; }

        [XmlAttribute("snaptargetmodel")]
        public string SnapTargetModel { get; set; }

        [XmlAttribute("targetjoint")]
        public string Targetjoint { get; set; }

        public override string ToString()
        {
			// Position (1,0,2) with rotation (0,90,0) gives "[1,0,2] [0, 90,0]", with a space only
			// before the Y rotation.
			return $"[{PosX},{PosY},{PosZ}] [{RotX}, {RotY},{RotZ}]";
		}
	}

    public class SceneActorInstance
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("postureinswing")]
        public string Postureinswing { get; set; }

        /// <summary>
        /// Kept as raw attribute text; nothing here splits it into separate parameters.
        /// </summary>
        [XmlAttribute("parameters")]
        public string Parameters { get; set; }

        [XmlAttribute("parametersinswing")]
        public string Parametersinswing { get; set; }

        [XmlAttribute("modelname")]
        public string Modelname { get; set; }

        [XmlAttribute("subroot")]
        public string Subroot { get; set; }

        [XmlAttribute("pairedactors")]
        public string PairedActors { get; set; }

        [XmlAttribute("id")]
        public string Id { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
