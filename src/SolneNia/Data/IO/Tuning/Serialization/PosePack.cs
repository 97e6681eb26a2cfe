/*
 * Describes a pose pack as tunable data. One instance record carries identity, display text,
 * creator and icon, plus an ordered list of pose entries. Each entry has its own name, display
 * text, description and icon. The attributes name the XML element each property maps to.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Tuning.Serialization {

    [Tunable]
    public class PosePackItem {
        [Tunable(Name = "pose_name")]
        public string PoseName { get; set; }

        [Tunable(Name = "pose_display_name")]
        public string PoseDisplayName { get; set; }

        [Tunable(Name = "description")]
        public string Description { get; set; }

        [Tunable(Name = "icon")]
        public ResourceKey Icon { get; set; }

    }


    [TunableInstance(Class = "PosePackInstance", InstanceType = "snippet", Module = "poseplayer")]
    public class PosePackInstance {
        /// <summary>
        /// Name and Id use the same n and s attribute names that TuningResourceBase reads and
        /// writes on the root element.
        /// </summary>
        [XmlAttribute("n")]
        public string Name { get; set; }

        [XmlAttribute("s")]
        public ulong Id { get; set; }

        [Tunable(Name = "bradato_mod_type")]
        public string BRADATOModType { get; set; }

        [Tunable(Name = "display_name")]
        public string DisplayName { get; set; }

        [Tunable(Name = "description")]
        public string Description { get; set; }

        [Tunable(Name = "creator_name")]
        public string CreatorName { get; set; }

        [Tunable(Name = "icon")]
        public ResourceKey Icon { get; set; }

        [TunableList(Name = "pose_list")]
        public List<PosePackItem> PoseList { get; set; }

        /// <summary>
        /// Starts with an empty list, so pose_list is not null on a freshly built instance.
        /// </summary>
        public PosePackInstance() {
            PoseList = new List<PosePackItem>();
        }
    }
}
