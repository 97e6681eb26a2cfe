/*
 * Keeps a tuple element's four child values named a, r, g and b in step with one Color value. The
 * constructor moves the pending elements into Children. OnChildrenLoaded parses the text of each
 * child it finds as a byte and puts it into the color field. Setting Color later writes the
 * channels back to the children as decimal text.
 */
using System.Linq;
using System.Xml.Linq;
using SolneNia.Data.IO.Core.Geometry;
namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class TunableColorRGBAElementModel : TunableTupleElementModel
    {
        /// <summary>
        /// Backing store for Color. OnChildrenLoaded assigns it directly, so loading raises no
        /// change notification and does not mark the element changed.
        /// </summary>
        private Color color;

        public override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName) {
                case nameof(Color):
                    var color = Color;
                    // Channels are written back only when exactly four children exist. With any
                    // other count the children keep their old text, even though Color has changed.
                    if (Children.Count == 4)
                    {
                        var a = Children.OfType<TunableElementModel>()
                        .FirstOrDefault(y => y.Name == "a");
                        var r = Children.OfType<TunableElementModel>()
                        .FirstOrDefault(y => y.Name == "r");
                        var g = Children.OfType<TunableElementModel>()
                        .FirstOrDefault(y => y.Name == "g");
                        var b = Children.OfType<TunableElementModel>()
                        .FirstOrDefault(y => y.Name == "b");
                        // Each channel is stored as plain decimal text: for example, A = 255
                        // becomes "255".
                        a.Value = color.A.ToString();
                        r.Value = color.R.ToString();
                        g.Value = color.G.ToString();
                        b.Value = color.B.ToString();
                    }
                    break;
            }
        }

        public TunableColorRGBAElementModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
            color = new Color();
            // Moving every pending element into Children and then clearing the pending list leaves
            // each element in only one of the two lists.
            foreach(var e in PotentialElements) {
                Children.Add(e);
            }
            PotentialElements.Clear();
        }

        public Color Color
        {
            get => color;
            set
            {
                // An equal color returns early, so re-assigning the same value neither marks the
                // element changed nor rewrites the children.
                if (color == value) return;
                color = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Color));
            }
        }

        public override bool HideChildElements => true;

        public override void OnChildrenLoaded()
        {
            base.OnChildrenLoaded();
            // Each channel goes through byte.Parse, so a child's text must be a decimal number
            // from 0 to 255. A channel whose child is missing by name keeps its value from the
            // color built so far. For example, a = "128" and r = "10" with no g or b gives A = 128
            // and R = 10, while G and B come from the starting Color.
            TunableElementModel component = Children.OfType<TunableElementModel>().FirstOrDefault(y => y.Name == "a");
            if (component != null)
            {
                color = Color.FromArgb(byte.Parse(component.Value), color.R, color.G, color.B);
            }
            component = Children.OfType<TunableElementModel>().FirstOrDefault(y => y.Name == "r");
            if (component != null)
            {
                color = Color.FromArgb(color.A, byte.Parse(component.Value), color.G, color.B);
            }
            component = Children.OfType<TunableElementModel>().FirstOrDefault(y => y.Name == "g");
            if (component != null)
            {
                color = Color.FromArgb(color.A, color.R, byte.Parse(component.Value), color.B);
            }
            component = Children.OfType<TunableElementModel>().FirstOrDefault(y => y.Name == "b");
            if (component != null)
            {
                color = Color.FromArgb(color.A, color.R, color.G, byte.Parse(component.Value));
            }
        }
    }
}
