using System.Windows;
using Microsoft.Xaml.Behaviors;

namespace SolneNia.Behaviors
{
    /// <summary>
    /// A behavior that sets itself up while its element is loaded and cleans up when the element
    /// unloads or the behavior is detached, so an element that is loaded again is set up again.
    /// </summary>
    public abstract class BehaviorBase<T> : Behavior<T> where T : FrameworkElement
    {
        private bool isSetup;

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Loaded += OnLoaded;
            AssociatedObject.Unloaded += OnUnloaded;
            if (AssociatedObject.IsLoaded)
                Setup();
        }

        protected override void OnDetaching()
        {
            Cleanup();
            AssociatedObject.Loaded -= OnLoaded;
            AssociatedObject.Unloaded -= OnUnloaded;
            base.OnDetaching();
        }

        protected virtual void OnSetup()
        {
        }

        protected virtual void OnCleanup()
        {
        }

        private void OnLoaded(object sender, RoutedEventArgs e) => Setup();

        private void OnUnloaded(object sender, RoutedEventArgs e) => Cleanup();

        private void Setup()
        {
            if (isSetup)
                return;
            isSetup = true;
            OnSetup();
        }

        private void Cleanup()
        {
            if (!isSetup)
                return;
            isSetup = false;
            OnCleanup();
        }
    }
}
