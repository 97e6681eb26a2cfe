/*
 * Defines the base types for state machine entities and actions, plus the two containers that hold
 * ordered action lists. Every entity carries a unique_id attribute. Both containers expose their
 * Actions through IAsmChildren, so AsmExt.EnumerateChildren can walk nested actions. When reading,
 * the element name of each child picks the concrete action class; when writing, the runtime class
 * picks the element name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Swing;

namespace Sims4ASM
{
	public abstract class AsmEntity
	{
		[XmlAttribute("unique_id")]
		public int UniqueId { get; set; }

		public override string ToString()
		{
			// A Clip with UniqueId 7 gives "#7 Clip ", trailing space included.
			return $"#{UniqueId} {GetType().Name} ";
		}

		/// <summary>
		/// XmlIgnore keeps this computed runtime class name out of the XML.
		/// </summary>
		[XmlIgnore]
		public string ActionType => GetType().Name;
	}

	public abstract class AsmAction : AsmEntity
	{
    }

	/// <summary>
	/// Derives from AsmEntity rather than AsmAction, so it cannot itself be placed in an Actions
	/// list; only AsmActionSequence subclasses nest.
	/// </summary>
	public class AsmActionStandalone : AsmEntity, IAsmChildren
	{
		/// <summary>
		/// An action whose runtime class is not in this list cannot be serialized. Clip and
		/// Controller are listed separately, so a Clip keeps its own element name even though it is
		/// a Controller.
		/// </summary>
		[XmlElement(ElementName = "ParameterSelector", Type = typeof(ParameterSelector))]
		[XmlElement(ElementName = "PostureSelector", Type = typeof(PostureSelector))]
		[XmlElement(ElementName = "RandomSelector", Type = typeof(RandomSelector))]
		[XmlElement(ElementName = "Stop", Type = typeof(Stop))]
		[XmlElement(ElementName = "Controller", Type = typeof(Controller))]
		[XmlElement(ElementName = "MakeController", Type = typeof(MakeController))]
		[XmlElement(ElementName = "CustomController", Type = typeof(CustomController))]
		[XmlElement(ElementName = "ForEach", Type = typeof(ForEach))]
		[XmlElement(ElementName = "FollowPath", Type = typeof(FollowPath))]
		[XmlElement(ElementName = "SetMirror", Type = typeof(SetMirror))]
		[XmlElement(ElementName = "Reference", Type = typeof(Reference))]
		[XmlElement(ElementName = "TrackOffset", Type = typeof(TrackOffset))]
		[XmlElement(ElementName = "ActorMask", Type = typeof(ActorMask))]
		[XmlElement(ElementName = "Clip", Type = typeof(Clip))]
		[XmlElement(ElementName = "Blend1D", Type = typeof(Blend1D))]
		public List<AsmAction> Actions { get; set; } = new List<AsmAction>();

		/// <summary>
		/// Browsable(false) hides the member from property grids. The explicit implementation keeps
		/// Children off the class's public members.
		/// </summary>
		[Browsable(false)]
		IEnumerable<AsmEntity> IAsmChildren.Children => this.Actions;
	}

	public abstract class AsmActionSequence : AsmAction, IAsmChildren
	{
		public override string ToString()
		{
			// Same as the base text without the trailing space: "#3 " followed by the type name.
			return $"#{UniqueId} {GetType().Name}";
		}

		/// <summary>
		/// Same mapping as AsmActionStandalone. A type added to only one of the two lists is
		/// readable only inside that container.
		/// </summary>
		[XmlElement(ElementName = "ParameterSelector", Type = typeof(ParameterSelector))]
		[XmlElement(ElementName = "PostureSelector", Type = typeof(PostureSelector))]
		[XmlElement(ElementName = "RandomSelector", Type = typeof(RandomSelector))]
		[XmlElement(ElementName = "Stop", Type = typeof(Stop))]
		[XmlElement(ElementName = "Controller", Type = typeof(Controller))]
		[XmlElement(ElementName = "MakeController", Type = typeof(MakeController))]
		[XmlElement(ElementName = "CustomController", Type = typeof(CustomController))]
		[XmlElement(ElementName = "ForEach", Type = typeof(ForEach))]
		[XmlElement(ElementName = "FollowPath", Type = typeof(FollowPath))]
		[XmlElement(ElementName = "SetMirror", Type = typeof(SetMirror))]
		[XmlElement(ElementName = "Reference", Type = typeof(Reference))]
		[XmlElement(ElementName = "TrackOffset", Type = typeof(TrackOffset))]
		[XmlElement(ElementName = "ActorMask", Type = typeof(ActorMask))]
		[XmlElement(ElementName = "Clip", Type = typeof(Clip))]
		[XmlElement(ElementName = "Blend1D", Type = typeof(Blend1D))]
		public List<AsmAction> Actions { get; set; } = new List<AsmAction>();

		IEnumerable<AsmEntity> IAsmChildren.Children => this.Actions;
	}

	public class Clip : Controller
	{
		[XmlAttribute("clip")]
		public string ClipName { get; set; }

		[XmlAttribute("mirror")]
		public bool Mirror { get; set; }

		public override string ToString()
		{
			// Shows the inherited ControllerName, not ClipName, with a "*" prefix when mirrored:
			// Mirror true and ControllerName "a" give "*a".
			return (this.Mirror ? "*" : "") + this.ControllerName;
		}
    }
}
