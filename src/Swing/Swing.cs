/*
 * XmlSerializer mappings for a swing state-machine document, with SwingPrivate as the top object
 * holding the state machine graph, a widget canvas, and camera, focus and scene setup. Several
 * classes extend base types from Sims4ASM and add the id and link attributes this format carries,
 * so the serializer reads those attributes on top of the base fields. ToString overrides give
 * short labels for each node. For example, a NamespaceMap with three sources shows as "Namespace
 * Map[3]".
 */
using Sims4ASM;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Swing;

public class SwingPrivate
{
    [XmlElement("StateMachineData")]
    public StateMachineData StateMachineData { get; set; }
    [XmlElement("widgetcanvas")]
    public WidgetCanvas Widgetcanvas { get; set; }
    [XmlElement("testcaselist")]
    public TestCaseList TestCaselist { get; set; }
    [XmlElement("blendmasklist")]
    public object Blendmasklist { get; set; }
    [XmlElement("Lighting")]
    public Lighting Lighting { get; set; }
    /// <summary>
    /// Members initialized with new() are non-null even when their element is absent.
    /// StateMachineData, Widgetcanvas, TestCaselist, Blendmasklist and Lighting stay null unless
    /// present, so readers must check those.
    /// </summary>
    [XmlElement("CameraData")]
    public CameraData CameraData { get; set; } = new();
    [XmlElement("FocusData")]
    public FocusData FocusData { get; set; } = new();
    [XmlElement("SceneSetUp")]
    public SceneSetUp SceneSetUp { get; set; } = new();
    /// <summary>
    /// Unlike the single SceneSetUp element above, these scenes are wrapped: a SceneList element
    /// holding repeated SceneSetUp children. The bare XmlElement lists in this file instead expect
    /// repeated elements directly under the parent.
    /// </summary>
    [XmlArray("SceneList"), XmlArrayItem("SceneSetUp")]
    public List<SceneSetUp> SceneList { get; set; } = new();
    [XmlAttribute("swingfileversion")]
    public string Swingfileversion { get; set; }

    public override string ToString()
    {
        return GetType().Name ?? "";
    }
}

public class StateMachineData
{
    [XmlElement("State")]
    public List<SwingState> State { get; set; } = new();
    [XmlElement("Connection")]
    public List<SwingConnection> Connection { get; set; } = new();
    [XmlElement("namespacemap")]
    public List<NamespaceMap> Namespacemap { get; set; } = new();

    public override string ToString()
    {
        return "State Machine Data";
    }
}

public class NamespaceMap
{
    [XmlElement("source")]
    public List<NamespaceMapSource> Source { get; set; } = new();

    public override string ToString()
    {
        return $"Namespace Map[{Source.Count}]";
    }
}

public class NamespaceMapSource
{
    [XmlElement("mapping")]
    public List<SwingNamespaceMapping> Mapping { get; set; } = new();
    [XmlAttribute("file")]
    public string File { get; set; }

    public override string ToString()
    {
        return File ?? "";
    }
}

public class SwingConnection : Connection
{
    [XmlAttribute("to_id")]
    public string ToId { get; set; }
    [XmlAttribute("from_id")]
    public string FromId { get; set; }

    public override string ToString()
    {
        // Appends the link ends to the base label. For example, FromId "a" and ToId "b" give
        // "<base> (a=>b)", and null ids print as empty.
        return $"{base.ToString()} ({FromId}=>{ToId})";
    }
}

public class SwingState : State
{
    /// <summary>
    /// XmlSerializer reads these as xs:boolean, so "true", "false", "1" or "0" are accepted. An
    /// absent attribute leaves false.
    /// </summary>
    [XmlAttribute("loop")]
    public bool Loop { get; set; }
    [XmlAttribute("posture")]
    public bool Posture { get; set; }
    [XmlAttribute("id")]
    public string Id { get; set; }
    [XmlAttribute("entrypoint_id")]
    public string EntrypointId { get; set; }
    [XmlAttribute("connectedTo")]
    public string ConnectedTo { get; set; }
    [XmlAttribute("swing_id")]
    public string SwingId { get; set; }
}

/// <summary>
/// Adds no members, but gives the serializer a distinct type for the mapping elements under each
/// source.
/// </summary>
public class SwingNamespaceMapping : NamespaceMapping
{
}

public class SwingActor : Actor
{
    [XmlAttribute("id")]
    public string Id { get; set; }
    /// <summary>
    /// Parsed as an unsigned integer, so a negative or non-numeric value makes deserialization
    /// fail.
    /// </summary>
    [XmlAttribute("obj_def_id")]
    public uint ObjDefId { get; set; }
}

public class SwingPostureManifest : PostureManifest
{
    [XmlAttribute("statemachine_type")]
    public string StatemachineType { get; set; }
}

public class SwingParameter : Parameter
{
    [XmlAttribute("id")]
    public string Id { get; set; }
}

public class WidgetCanvas
{
    [XmlElement("viewport")]
    public Viewport Viewport { get; set; } = new();
    [XmlElement("widget")]
    public List<Widget> Widget { get; set; } = new();
    [XmlElement("edge")]
    public List<WidgetCanvasEdge> Edge { get; set; } = new();
    [XmlElement("Actor")]
    public List<SwingActor> Actor { get; set; } = new();
    [XmlElement("Parameter")]
    public List<SwingParameter> Parameter { get; set; } = new();
    [XmlElement("PostureManifest")]
    public SwingPostureManifest PostureManifest { get; set; } = new();
    [XmlElement("Option")]
    public List<WidgetCanvasOption> Option { get; set; } = new();

    public override string ToString()
    {
        return $"Widget Canvas {Actor}";
    }
}

public class Viewport
{
    public override string ToString()
    {
        return $"Viewport: {Track} {Zoom}";
    }
        [XmlElement("track")]
        public ViewportTrack Track { get; set; }
        [XmlElement("zoom")]
        public ViewportZoom Zoom { get; set; }
}
