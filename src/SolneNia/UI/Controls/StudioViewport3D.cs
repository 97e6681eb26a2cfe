/*
 * Helix 3D viewport that reports left-button presses to a bindable ClickCommand. The command gets
 * the viewport together with the original mouse event arguments, so handlers can work out what was
 * clicked.
 */
using System.Numerics;
using System.Windows;
using System.Windows.Input;
using HelixToolkit.Wpf;

namespace SolneNia.UI.Controls {
    internal class StudioViewport3D: HelixViewport3D {
        public System.Windows.Input.ICommand ClickCommand {
            get {
                return (System.Windows.Input.ICommand)this.GetValue(ClickCommandProperty);
            }
            set {
                this.SetValue(ClickCommandProperty, value);
            }
        }
        public static readonly DependencyProperty ClickCommandProperty = DependencyProperty.Register(nameof(ClickCommand), typeof(ICommand), typeof(StudioViewport3D));
        public StudioViewport3D() {
            MouseLeftButtonDown += StudioViewport3D_MouseLeftButtonDown;
        }
        private void StudioViewport3D_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // With no command bound, a press does nothing. The handler never sets e.Handled, so
            // the press still travels on to other handlers.
            if (ClickCommand != null) {
                var viewport_event_args = new StudioViewport3DMouseEventArgs() {
                    Viewport = this,
                    MouseEventArgs = e
                };
                ClickCommand.Execute(viewport_event_args);
            }
        }
    }
    /// <summary>
    /// Argument passed to ClickCommand, pairing the viewport that raised the press with its mouse
    /// event data.
    /// </summary>
    class StudioViewport3DMouseEventArgs {
        public StudioViewport3D Viewport { get; set; }
        public MouseEventArgs MouseEventArgs { get; set; }
    }
}
