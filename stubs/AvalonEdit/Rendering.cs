// Stand-in for AvalonEdit's text view (not served here): a TextBox that shows and edits the text,
// raises the hover events, and lets background renderers draw over it. Line transformers are kept
// but cannot colour a TextBox's text, so the view does not call them.
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering;

/// <summary>
/// Only two layers exist here; AvalonEdit also has Text and Caret layers.
/// </summary>
public enum KnownLayer
{
    Background,
    Selection,
}

public interface IBackgroundRenderer
{
    KnownLayer Layer { get; }
    void Draw(TextView textView, DrawingContext drawingContext);
}

public interface ITextRunConstructionContext
{
}

public abstract class VisualLineElement
{
}

public interface IVisualLineTransformer
{
    void Transform(ITextRunConstructionContext context, IList<VisualLineElement> elements);
}

public class TextView : TextBox
{
    private readonly DispatcherTimer hoverTimer;
    private bool hovering;
    private RendererAdorner adorner;

    public TextView()
    {
        AcceptsReturn = true;
        AcceptsTab = true;
        HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
        VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        FontFamily = new FontFamily("Consolas");
        // The wait is a fixed 400 ms and any mouse move restarts it. AvalonEdit uses the system
        // hover time and ignores small moves within the system hover area.
        hoverTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(400) };
        hoverTimer.Tick += (_, _) =>
        {
            hoverTimer.Stop();
            hovering = true;
            MouseHover?.Invoke(this, new MouseEventArgs(Mouse.PrimaryDevice, Environment.TickCount));
        };
        MouseMove += (_, e) =>
        {
            StopHover(e);
            hoverTimer.Start();
        };
        MouseLeave += (_, e) =>
        {
            hoverTimer.Stop();
            StopHover(e);
        };
        TextChanged += (_, _) => OnVisualLinesChanged();
        AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler((_, _) => OnVisualLinesChanged()));
        Loaded += (_, _) =>
        {
            var layer = AdornerLayer.GetAdornerLayer(this);
            if (layer != null && adorner == null)
            {
                adorner = new RendererAdorner(this);
                layer.Add(adorner);
            }
        };
    }

    public IList<IBackgroundRenderer> BackgroundRenderers { get; } = new List<IBackgroundRenderer>();

    public IList<IVisualLineTransformer> LineTransformers { get; } = new List<IVisualLineTransformer>();

    public ServiceContainer Services { get; } = new();

    public Vector ScrollOffset => new(HorizontalOffset, VerticalOffset);

    public event MouseEventHandler MouseHover;
    public event MouseEventHandler MouseHoverStopped;
    public event EventHandler VisualLinesChanged;

    private void StopHover(MouseEventArgs e)
    {
        if (!hovering)
            return;
        hovering = false;
        MouseHoverStopped?.Invoke(this, e);
    }

    private void OnVisualLinesChanged()
    {
        VisualLinesChanged?.Invoke(this, EventArgs.Empty);
        Redraw();
    }

    /// <summary>Draws the background renderers again.</summary>
    public void Redraw()
    {
        // Only the background renderers are drawn again; AvalonEdit's Redraw also rebuilds the
        // visual lines.
        adorner?.InvalidateVisual();
    }

    /// <summary>The position at a point of the document (a point of the view plus ScrollOffset), or null off the text.</summary>
    public TextViewPosition? GetPositionFloor(Point visualPosition)
    {
        int index = GetCharacterIndexFromPoint(new Point(visualPosition.X - HorizontalOffset, visualPosition.Y - VerticalOffset), true);
        if (index < 0)
            return null;
        return new TextViewPosition(Document.GetLocation(Math.Min(index, Document.TextLength)));
    }

    internal TextDocument Document { get; set; }

    private sealed class RendererAdorner : Adorner
    {
        private readonly TextView view;

        public RendererAdorner(TextView view) : base(view)
        {
            this.view = view;
            IsHitTestVisible = false;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // All renderers draw in an adorner above the TextBox, so they cover the text rather
            // than lying beneath it as in AvalonEdit. Only the order between layers is kept.
            foreach (var renderer in view.BackgroundRenderers.OrderBy(r => r.Layer))
                renderer.Draw(view, drawingContext);
        }
    }
}

public static class BackgroundGeometryBuilder
{
    /// <summary>One rectangle per line the segment covers, in the view's coordinates.</summary>
    public static IEnumerable<Rect> GetRectsForSegment(TextView textView, ISegment segment, bool extendToFullWidthAtLineEnd = false)
    {
        string text = textView.Text;
        int start = Math.Clamp(segment.Offset, 0, text.Length);
        int end = Math.Clamp(segment.EndOffset, start, text.Length);
        while (start < end)
        {
            int lineEnd = text.IndexOfAny(new[] { '\r', '\n' }, start, end - start);
            int pieceEnd = lineEnd < 0 ? end : lineEnd;
            var first = textView.GetRectFromCharacterIndex(start);
            var last = pieceEnd > start ? textView.GetRectFromCharacterIndex(pieceEnd - 1, true) : first;
            if (!first.IsEmpty && !last.IsEmpty)
            {
                double right = extendToFullWidthAtLineEnd && lineEnd >= 0 ? textView.ActualWidth : Math.Max(last.Right, first.Left + 1);
                yield return new Rect(new Point(first.Left, first.Top), new Point(right, Math.Max(first.Bottom, last.Bottom)));
            }
            start = lineEnd < 0 ? end : lineEnd + 1;
            if (lineEnd >= 0 && lineEnd + 1 < text.Length && text[lineEnd] == '\r' && text[lineEnd + 1] == '\n')
                start++;
        }
    }
}
