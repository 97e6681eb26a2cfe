// Stand-in for Microsoft.Xaml.Behaviors.Wpf (not served here): a behaviour is attached to the
// element whose Interaction.Behaviors holds it, and detached when it leaves that collection.
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]

namespace Microsoft.Xaml.Behaviors;

/// <summary>A Freezable, so bindings on its properties see the data context of the element it is attached to.</summary>
public abstract class Behavior : Animatable
{
    public DependencyObject AssociatedObject { get; private set; }

    public void Attach(DependencyObject dependencyObject)
    {
        if (dependencyObject == AssociatedObject)
            return;
        if (AssociatedObject != null)
            throw new InvalidOperationException("A behavior can be attached to one object only.");
        AssociatedObject = dependencyObject;
        OnAttached();
    }

    public void Detach()
    {
        if (AssociatedObject == null)
            return;
        OnDetaching();
        AssociatedObject = null;
    }

    protected virtual void OnAttached()
    {
    }

    protected virtual void OnDetaching()
    {
    }

    protected override Freezable CreateInstanceCore() => (Freezable)Activator.CreateInstance(GetType());
}

/// <summary>
/// Attaching this stub to an object that is not a T succeeds, unlike the library, whose Attach
/// throws InvalidOperationException on the type mismatch; here the cast in AssociatedObject below
/// throws InvalidCastException only when the property is read.
/// </summary>
public abstract class Behavior<T> : Behavior where T : DependencyObject
{
    public new T AssociatedObject => (T)base.AssociatedObject;
}

public sealed class BehaviorCollection : FreezableCollection<Behavior>
{
    private DependencyObject owner;

    internal BehaviorCollection(DependencyObject owner)
    {
        this.owner = owner;
        ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
    }

    private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
            foreach (Behavior b in e.OldItems)
                b.Detach();
        if (e.NewItems != null)
            foreach (Behavior b in e.NewItems)
                b.Attach(owner);
    }

    protected override Freezable CreateInstanceCore() => new BehaviorCollection(null);
}

public static class Interaction
{
    private static readonly DependencyProperty BehaviorsProperty =
        DependencyProperty.RegisterAttached("ShadowBehaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null));

    /// <summary>Made on first use, so markup can add to it.</summary>
    public static BehaviorCollection GetBehaviors(DependencyObject obj)
    {
        var behaviors = (BehaviorCollection)obj.GetValue(BehaviorsProperty);
        if (behaviors == null)
        {
            behaviors = new BehaviorCollection(obj);
            obj.SetValue(BehaviorsProperty, behaviors);
        }
        return behaviors;
    }
}
