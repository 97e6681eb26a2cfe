/*
 * Declares XmlSerializer-mapped classes for Swing layout data: viewport pan and zoom, canvas
 * widgets, canvas display options, test case lists and decision makers. A widget carries its
 * position, size, data reference and case values. Attributes map to properties, child elements to
 * nested objects, and repeated elements to lists that start empty. The ToString overrides give
 * short display labels and do not affect the XML.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Swing
{
    public class ViewportTrack
    {
		/// <summary>
		/// XmlConvert reads decimals with invariant formatting, so "1.5" always uses a point.
		/// ToString formats with the current culture instead: X 1.5 and Y -2 give "Track=(1.5,-2)"
		/// under an invariant culture.
		/// </summary>
		[XmlAttribute("x")]
		public decimal X { get; set; }
		[XmlAttribute("y")]
		public decimal Y { get; set; }

		public override string ToString()
		{
			return $"Track=({X},{Y})";
		}
	}
    
    public class ViewportZoom
    {
		[XmlAttribute("f")]
		public decimal F { get; set; }

		public override string ToString()
		{
			return $"Zoom={F}";
		}
	}
    
    public class Widget
    {
        /// <summary>
        /// Reuses ViewportTrack, so a location element carries x and y attributes.
        /// </summary>
        [XmlElement("location")]
        public ViewportTrack Location { get; set; }
        [XmlElement("size")]
        public WidgetSize Size { get; set; }
        [XmlElement("data")]
        public WidgetData Data { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }
        [XmlAttribute("id")]
        public string Id { get; set; }
        /// <summary>
        /// Must be integer text from 0 to 255, or reading fails.
        /// </summary>
        [XmlAttribute("version")]
        public byte Version { get; set; }

        [XmlElement("text")]
        public string Text { get; set; }

        [XmlElement("widgetcanvas")]
        public WidgetCanvas Widgetcanvas { get; set; }

        /// <summary>
        /// Repeated case elements with no wrapper. A widget with no cases keeps the empty list.
        /// </summary>
        [XmlElement("case")]
        public List<WidgetCase> Case { get; set; } = new();

        [XmlAttribute("fakeloop")]
        public string Fakeloop { get; set; }

        [XmlAttribute("edge")]
        public string Edge { get; set; }

        [XmlAttribute("statetype")]
        public string Statetype { get; set; }
        /// <summary>
        /// Read as a decimal integer through XmlConvert; text in any other form fails to parse.
        /// </summary>
        [XmlAttribute("fillcolor")]
        public int Fillcolor { get; set; }
        [XmlAttribute("showadvancedoptions")]
        public string ShowAdvancedOptions { get; set; }

        public override string ToString()
        {
			// A widget with no text element gives "Widget ", because a null string concatenates as
			// empty.
			return "Widget " + Text;
		}
    }

    public class WidgetCanvasOption
    {
		[XmlAttribute("Filter")]
		public string Filter { get; set; }

		[XmlAttribute("DebugEnabled")]
		public string DebugEnabled { get; set; }

		[XmlAttribute("Actor")]
		public string Actor { get; set; }

		[XmlAttribute("Index")]
		public string Index { get; set; }

		[XmlAttribute("Color")]
		public string Color { get; set; }

		public override string ToString()
		{
			return $"Options: {Actor} {Color} {Filter}";
		}
	}

    public class TestCaseList
    {
        [XmlElement("graphs")]
        public TestCaseListGraphs Graphs { get; set; }

        public override string ToString()
        {
            return GetType().Name.ToString();
        }
    }

    public class TestCaseListGraphs
    {
        /// <summary>
        /// Both lists are filled from sibling elements inside graphs, and each element name goes to
        /// its own list.
        /// </summary>
        [XmlElement("testcasegraph")]
        public List<TestCaseGraph> TestCaseGraph { get; set; } = new();

        [XmlElement("widgetcanvas")]
        public List<WidgetCanvas> WidgetCanvas { get; set; } = new();
    }

    public class DecisionMaker
    {
        [XmlElement("config")]
        public string Config { get; set; }

        [XmlElement("message")]
        public string Message { get; set; }

        /// <summary>
        /// Read from a target child element that carries only an id attribute.
        /// </summary>
        [XmlElement("target")]
        public DecisionmakerTarget Target { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("actorinstance")]
        public string Actorinstance { get; set; }

        [XmlAttribute("state")]
        public string State { get; set; }

        [XmlAttribute("interrputiblity")]
        public string Interrputiblity { get; set; }

        [XmlAttribute("scenename")]
        public string SceneName { get; set; }
    }

    public class DecisionmakerTarget
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        public override string ToString()
        {
            return Id;
        }
    }

    public class WidgetData
    {
        [XmlAttribute("ref")]
        public string Ref { get; set; }

        public override string ToString()
        {
			// Returns null when the ref attribute is absent.
			return Ref;
		}
    }

    public class WidgetCase
    {
		[XmlAttribute("value")]
        public string Value { get; set; }

        public override string ToString()
        {
			return Value;
		}
	}
}
