/*
 * A controller-tree item for reference motion: a reference actor, a joint parameter name, and
 * dampening, offset and torque settings, all stored as unparsed strings.
 */
using System.Xml.Serialization;

namespace Sims4ASM
{
    public class ReferenceMotion : ControllerTreeItem
    {
        [XmlAttribute("reference_actor")]
        public string ReferenceActor { get; set; }

        [XmlAttribute("reference_joint_parameter")]
        public string ReferenceJointParameter { get; set; }

        [XmlAttribute("dampening_factors")]
        public string DampeningFactors { get; set; }

        [XmlAttribute("offset_sensitivity")]
        public string OffsetSensitivity { get; set; }

        /// <summary>
        /// The low and high offset constraints are separate strings, and nothing here checks that
        /// low is below high.
        /// </summary>
        [XmlAttribute("offset_constraint_low")]
        public string OffsetConstraintLow { get; set; }

        [XmlAttribute("offset_constraint_high")]
        public string OffsetConstraintHigh { get; set; }

        [XmlAttribute("torque_sensitivity")]
        public string TorqueSensitivity { get; set; }

        [XmlAttribute("torque_constraint")]
        public string TorqueConstraint { get; set; }

        [XmlAttribute("torque_constraint_time")]
        public string torque_constraint_time { get; set; }
    }
}
