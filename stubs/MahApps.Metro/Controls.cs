// Stand-in for MahApps.Metro's controls (not served here): each derives from the nearest WPF
// control, so windows, the theme menu and colour pickers keep working without the Metro look.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls;

/// <summary>A Window; the title casing and transitions of the Metro title bar are kept as settings only.</summary>
public class MetroWindow : Window
{
    public static readonly DependencyProperty TitleCharacterCasingProperty =
        DependencyProperty.Register(nameof(TitleCharacterCasing), typeof(CharacterCasing), typeof(MetroWindow), new PropertyMetadata(CharacterCasing.Upper));

    public static readonly DependencyProperty WindowTransitionsEnabledProperty =
        DependencyProperty.Register(nameof(WindowTransitionsEnabled), typeof(bool), typeof(MetroWindow), new PropertyMetadata(true));

    public CharacterCasing TitleCharacterCasing
    {
        get => (CharacterCasing)GetValue(TitleCharacterCasingProperty);
        set => SetValue(TitleCharacterCasingProperty, value);
    }

    public bool WindowTransitionsEnabled
    {
        get => (bool)GetValue(WindowTransitionsEnabledProperty);
        set => SetValue(WindowTransitionsEnabledProperty, value);
    }
}

/// <summary>A button that drops its items down in a menu when clicked; the items are MenuItems.</summary>
public class DropDownButton : Button
{
    public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(DropDownButton), new PropertyMetadata(null, (d, e) => ((DropDownButton)d).menu.ItemsSource = (IEnumerable)e.NewValue));

    public static readonly DependencyProperty ItemContainerStyleProperty =
        DependencyProperty.Register(nameof(ItemContainerStyle), typeof(Style), typeof(DropDownButton), new PropertyMetadata(null, (d, e) => ((DropDownButton)d).menu.ItemContainerStyle = (Style)e.NewValue));

    private readonly ContextMenu menu = new() { Placement = PlacementMode.Bottom };

    public DropDownButton()
    {
        menu.PlacementTarget = this;
        ContextMenu = menu;
    }

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public Style ItemContainerStyle
    {
        get => (Style)GetValue(ItemContainerStyleProperty);
        set => SetValue(ItemContainerStyleProperty, value);
    }

    protected override void OnClick()
    {
        base.OnClick();
        menu.IsOpen = true;
    }
}

/// <summary>A drop-down of the named colours; choosing one sets SelectedColor.</summary>
public class ColorPicker : ComboBox
{
    public static readonly DependencyProperty SelectedColorProperty =
        DependencyProperty.Register(nameof(SelectedColor), typeof(Color?), typeof(ColorPicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((ColorPicker)d).SelectedItem = e.NewValue));

    public ColorPicker()
    {
        ItemsSource = typeof(Colors).GetProperties().Select(p => (Color)p.GetValue(null)).Distinct().ToList();
        SelectionChanged += (_, _) =>
        {
            if (SelectedItem is Color c)
                SelectedColor = c;
        };
    }

    public Color? SelectedColor
    {
        get => (Color?)GetValue(SelectedColorProperty);
        set => SetValue(SelectedColorProperty, value);
    }
}
