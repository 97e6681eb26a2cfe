/*
 * Provides a pre-order walk of an element tree and the event data that names a changed element and
 * its change type.
 */
using System;
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public static class TuningElementExtensions
    {
        public static IEnumerable<IElementModel> Descendants(this IElementModel self)
        {
            // The element itself comes first, then each child's subtree in order, e.g. root, child
            // A, A's children, then child B.
            yield return self;

            foreach (var c in self.Children)
                foreach (var d in c.Descendants())
                    yield return d;
        }
    }

    public class ElementModelEventArgs : EventArgs
    {
        public ElementModelEventArgs(IElementModel elementModel, ElementModelChangeType type)
        {
            ElementModel = elementModel;
            Type = type;
        }

        public IElementModel ElementModel { get; }
        public ElementModelChangeType Type { get; }
    }
}
