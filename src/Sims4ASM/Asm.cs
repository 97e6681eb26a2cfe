/*
 * Maps an animation state machine's XML text onto plain objects and back. Asm is the root element
 * and holds flat lists of actors, parameters, IK configurations, posture manifests, states,
 * connections and SwingPrivate blocks, each read from repeated child elements. AsmExt links the
 * model to an AnimationStateMachine resource. FromResource fixes boolean spellings and
 * deserializes the resource's XmlText through the shared AsmSerializer. ToResource serializes back
 * into that property, and EnumerateChildren walks an entity tree through IAsmChildren.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using SolneNia.Data.IO.Animation;
using Swing;

namespace Sims4ASM
{
	/// <summary>
	/// The namespace is empty, so the root is read and written as an unqualified ASM element.
	/// </summary>
	[XmlRoot("ASM", Namespace = "")]
	public class Asm
	{
		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("dcc")]
		public string Dcc { get; set; }

		/// <summary>
		/// XmlElement on a list means each Actor is a direct child of ASM with no wrapper element,
		/// and the lists below work the same way. The lists start empty, so a document without such
		/// elements gives an empty list rather than null.
		/// </summary>
		[XmlElement("Actor")]
		public List<Actor> Actor { get; set; } = new List<Actor>();

		[XmlElement("Parameter")]
		public List<Parameter> Parameter { get; set; } = new List<Parameter>();

		[XmlElement("IkConfiguration")]
		public List<IkConfiguration> IkConfiguration { get; set; } = new List<IkConfiguration>();

		[XmlElement("PostureManifest")]
		public List<PostureManifest> PostureManifest { get; set; } = new List<PostureManifest>();

		[XmlElement("State")]
		public List<State> State { get; set; } = new List<State>();

		[XmlElement("Connection")]
		public List<Connection> Connection { get; set; } = new List<Connection>();

		[XmlElement("SwingPrivate")] 
		public List<SwingPrivate> SwingPrivate { get; set; } = new List<SwingPrivate>();
	}

	public class Actor
	{
		[XmlAttribute("name")]
		public string Name { get; set; }

		/// <summary>
		/// ActorType is an enum, so the attribute text must match one of its member names or
		/// deserialization fails.
		/// </summary>
		[XmlAttribute("type")]
		public ActorType Type { get; set; }

		[XmlAttribute("master")]
		public bool Master { get; set; }

		[XmlAttribute("virtual")]
		public bool Virtual { get; set; }

		[XmlAttribute("object_def_resource_key")] 
		public string ObjectDefResourceKey { get; set; }

		public override string ToString()
		{
			return $"{Name} ({Type})";
		}
	}

	public class Parameter
	{
		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("type")]
		public ParameterType Type { get; set; }

		[XmlAttribute("labels")]
		public string Labels { get; set; }

		[XmlAttribute("default")]
		public string Default { get; set; }

		[XmlAttribute("template")]
		public string Template { get; set; }

		public override string ToString()
		{
			return $"{Name}:{Type}={Default}";
		}
	}

	public class PostureManifest
	{
		[XmlAttribute("actors")]
		public string Actors { get; set; }

		[XmlElement("Provide")]
		public List<PostureManifestItem> Provide { get; set; } = new List<PostureManifestItem>();

		[XmlElement("Support")] 
		public List<PostureManifestItem> Support { get; set; } = new List<PostureManifestItem>();

		public override string ToString()
		{
			return "PostureManifest:" + Actors;
		}
	}

	public class PostureManifestItem
	{
		[XmlAttribute("family")]
		public PostureFamily Family { get; set; }

		[XmlAttribute("compatibility")]
		public PostureCompatibility Compatibility { get; set; }

		[XmlAttribute("carry_left")]
		public string CarryLeft { get; set; }

		[XmlAttribute("carry_right")]
		public string CarryRight { get; set; }

		[XmlAttribute("carry_back")]
		public string CarryBack { get; set; }

		[XmlAttribute("surface")]
		public string Surface { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }

		public override string ToString()
		{
			// Null strings interpolate as empty. An item with Name "sit" and no surface or carry
			// attributes gives "sit(c,f) ---", where c and f are its enum values.
			return $"{Name}({Compatibility},{Family}) {Surface}-{CarryLeft}-{CarryRight}-{CarryBack}";
		}
	}

	public static class AsmExt
	{
		/// <summary>
		/// Yields depth-first in pre-order: the entity itself, then each child's whole subtree
		/// before the next child. An entity that does not implement IAsmChildren yields only
		/// itself.
		/// </summary>
		public static IEnumerable<AsmEntity> EnumerateChildren(this AsmEntity a)
		{
			yield return a;
			if (a is IAsmChildren parent)
			{
				foreach (var child in parent.Children)
				foreach (var descendant in child.EnumerateChildren())
					yield return descendant;
			}
		}

		public static Asm FromResource(this AnimationStateMachine r)
		{
			// XmlSerializer reads bool attributes through XmlConvert, which accepts only
			// lower-case "true"/"false" or "1"/"0". Without this step a value such as
			// master="True" would fail. The replacement runs over the entire text.
			var xml = r.XmlText.Replace("True", "true").Replace("False", "false");
			using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
			{
				ms.Position = 0;
				return (Asm)AsmSerializer.Instance.Deserialize(ms);
			}
		}

		public static void ToResource(this Asm asm, AnimationStateMachine r)
		{
			using (var ms = new MemoryStream())
			{
				// ToArray returns every byte written, whatever the stream position is.
				AsmSerializer.Instance.Serialize(ms, asm);
				ms.Position = 0;
				r.XmlText = Encoding.UTF8.GetString(ms.ToArray());
			}
		}
	}
}
