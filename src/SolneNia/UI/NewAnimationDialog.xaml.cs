/*
 * Dialog for adding an animation to a pack's custom content, where Enter triggers the confirm
 * command. Also defines a binding preset to the app's saved UI state.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using SolneNia.Shared;
using SolneNia.UI.Core;
using SolneNia.ViewModels.Animation;

namespace SolneNia.UI;

public partial class NewAnimationDialog : BRADATOWindow, INewAnimationDialog
{
    public IWindow Window => this;

    public NewAnimationDialog(AnimationPackCustomContent ap) : this() => DataContext = ap;
    
    public NewAnimationDialog() => InitializeComponent();

    private void UIElement_OnKeyUp(object sender, KeyEventArgs e)
    {
        var ap = (AnimationPackCustomContent)DataContext;
        // Checks CanExecute first, so Enter does nothing while confirmation is disabled.
        if (e.Key is Key.Enter && ap.ConfirmAddAnimation.CanExecute(this))
            ap.ConfirmAddAnimation.Execute(this);
    }
}

public class UIStateBinding : Binding
{
    public UIStateBinding() { Initialize(); }
    public UIStateBinding(string path) : base(path) { Initialize(); }

    private void Initialize()
    {
        Source = AppModel.Instance.Settings.UIState;
        // With TwoWay and a 1000 ms delay, target edits reach the UI state only after a second
        // without further change.
        Delay = 1000;
        Mode = BindingMode.TwoWay;
    }
}
