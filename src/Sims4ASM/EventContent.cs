/*
 * Wraps event content. Only a Ballistic child element is read, and it stays null when absent.
 */
using System.Xml.Serialization;

namespace Sims4ASM
{
    public class EventContent
    {
        [XmlElement("Ballistic")] public Ballistic Ballistic { get; set; }
    }
}
