// Stand-in for ControlzEx's TabControlEx (not served here): a plain TabControl.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("urn:controlzex", "ControlzEx")]

namespace ControlzEx;

public class TabControlEx : TabControl
{
}
