/*
 * Provides one shared XmlSerializer for Asm, built in the static constructor. Its UnknownNode
 * handler throws, so reading stops at any XML node the model does not map.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
using SolneNia.Data.IO.Animation;

namespace Sims4ASM
{
	public class AsmSerializer : XmlSerializer
	{
		public static AsmSerializer Instance;

		static AsmSerializer()
		{
			Instance = new AsmSerializer();
			// Looked up by reflection and invoked with the argument 1 only if found; otherwise the
			// call is skipped.
			typeof(XmlSerializer).GetMethod("set_Mode", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
				?.Invoke(null, new object[] { 1 });
		}

		public AsmSerializer() : base(typeof(Asm))
		{
			UnknownNode += OnUnknownNode;
		}

		private void OnUnknownNode(object sender, XmlNodeEventArgs e)
		{
			throw new NotSupportedException();
		}
	}
}
