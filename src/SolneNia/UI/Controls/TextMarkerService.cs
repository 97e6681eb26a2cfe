using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ICSharpCode.AvalonEdit;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;

namespace SolneNia.UI.Controls
{
    /// <summary>
    /// Marks stretches of an editor's text, such as parse errors, with a wavy underline and a
    /// tooltip text.
    /// </summary>
    internal class TextMarkerService : IBackgroundRenderer, IVisualLineTransformer
    {
        private readonly TextEditor editor;
        private readonly List<TextMarker> markers = new();

        public TextMarkerService(TextEditor editor)
        {
            this.editor = editor;
        }

        public KnownLayer Layer => KnownLayer.Selection;

        public TextMarker Create(int offset, int length, string toolTip)
        {
            var marker = new TextMarker(offset, length) { ToolTip = toolTip };
            markers.Add(marker);
            editor.TextArea.TextView.Redraw();
            return marker;
        }

        /// <summary>
        /// The markers that cover the offset, the end of each included.
        /// </summary>
        public IEnumerable<TextMarker> GetMarkersAtOffset(int offset)
        {
            return markers.Where(m => m.Offset <= offset && offset <= m.EndOffset).ToList();
        }

        public void Clear()
        {
            markers.Clear();
            editor.TextArea.TextView.Redraw();
        }

        public void Draw(TextView textView, DrawingContext drawingContext)
        {
            foreach (var marker in markers)
            {
                var pen = new Pen(new SolidColorBrush(marker.MarkerColor), 1);
                pen.Freeze();
                foreach (var rect in BackgroundGeometryBuilder.GetRectsForSegment(textView, marker))
                    drawingContext.DrawGeometry(null, pen, Wave(rect.BottomLeft, rect.BottomRight));
            }
        }

        // A zigzag two pixels high along the bottom of the marked text.
        private static Geometry Wave(Point start, Point end)
        {
            var geometry = new StreamGeometry();
            using (var context = geometry.Open())
            {
                context.BeginFigure(start, false, false);
                bool up = true;
                for (double x = start.X + 2; x <= end.X; x += 2, up = !up)
                    context.LineTo(new Point(x, start.Y + (up ? -2 : 0)), true, false);
            }
            geometry.Freeze();
            return geometry;
        }

        /// <summary>
        /// Markers change no text colours; they are drawn as underlines only.
        /// </summary>
        public void Transform(ITextRunConstructionContext context, IList<VisualLineElement> elements)
        {
        }
    }

    internal class TextMarker : ISegment
    {
        public TextMarker(int offset, int length)
        {
            Offset = offset;
            Length = length;
        }

        public int Offset { get; }
        public int Length { get; }
        public int EndOffset => Offset + Length;
        public string ToolTip { get; set; }
        public Color MarkerColor { get; set; } = Colors.Red;
    }
}
