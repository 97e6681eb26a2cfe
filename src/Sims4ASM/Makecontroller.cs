/*
 * Adds no members of its own; all data and behaviour come from AsmActionSequence.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class MakeController : AsmActionSequence { }
