/*
 * Starts the WPF application. It sets up localisation and cultures, plugs in the 3D preview
 * renderers, installs window-wide mouse hooks and an error dialog for unhandled exceptions,
 * applies the saved theme and render mode, and then builds and shows the main window through
 * Autofac. Other code reads the command-line package path from OpenPackageFilename and can listen
 * to the static MouseDownGlobal, MouseMoveGlobal and LanguageChanged events. Settings are saved
 * when the application exits.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using Autofac;
using ControlzEx.Theming;
using MahApps.Metro.Theming;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.Shared;
using WPFLocalizeExtension.Engine;
using WPFLocalizeExtension.Providers;

namespace SolneNia;
/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application
{
    /// <summary>
    /// Set only when the first command-line argument names an existing file; otherwise it stays
    /// null.
    /// </summary>
    public string OpenPackageFilename { get; set; }

    public static App BRADATO => (App)Current;
    public static MainWindow BRADATOMainWindow => (MainWindow)BRADATO.MainWindow;
    public BRADATOLog Logger => BRADATOLog.Instance;

    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);

        _ = ResxLocalizationProvider.Instance;
        // Strings missing in the current culture fall back to the Strings resources in their own
        // assembly.
        ResxLocalizationProvider.Instance.FallbackAssembly = typeof(Strings).Assembly.GetName().Name;
        ResxLocalizationProvider.Instance.FallbackDictionary = nameof(Strings);
        // This goes through Localization.LoadCultureSettings, not the static method of the same
        // name further down.
        InitialiseCultures();

        // The studios' 3D previews are drawn with WPF.
        ViewModels.PreviewRenderers.Mannequin = source => new Shared.ViewModels.CAS.WPFMannequin(source);
        ViewModels.PreviewRenderers.ObjectMesh = mesh => new ViewModels.WPFObjectMeshPreview(mesh);
        ViewModels.PreviewRenderers.Slot = () => new ViewModels.SlotPreviewRendererWPF();
        ViewModels.PreviewRenderers.Wall = () => new ViewModels.WallRendererWPF();
        ViewModels.PreviewRenderers.HitTest = e => Shared.Common.HitTest3DUtility.GetHitPosition(e);

        // Class handlers run for every Window, including windows created later, before the
        // window's own handlers.
        EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewMouseDownEvent, new MouseButtonEventHandler(OnPreviewMouseDown));

        EventManager.RegisterClassHandler(typeof(Window), UIElement.PreviewMouseMoveEvent, new MouseEventHandler(OnPreviewMouseMove));

        DispatcherUnhandledException += App_DispatcherUnhandledException;

        if (e.Args.Length > 0 && File.Exists(e.Args[0]))
            OpenPackageFilename = e.Args[0];

        try
        {
            ThemeManager.Current.AddLibraryTheme(new LibraryTheme(new Uri("pack://application:,,,/SolneNia;component/UI/Themes/Classic.xaml"), MahAppsLibraryThemeProvider.DefaultInstance));

            var manager = ThemeManager.Current;
            // The saved theme is matched by exact name. An unknown or empty name leaves the
            // current theme in place.
            var windowsTheme = manager.Themes.FirstOrDefault(x => x.Name == AppModel.Instance.Settings.WindowsTheme);
            if (windowsTheme is not null)
                manager.ChangeTheme(this, windowsTheme);
        }
        catch (Exception ex)
        {
            // The exception is logged and then rethrown rather than swallowed.
            BRADATOLog.Instance.Log(ex);
            throw;
        }

        // When this setting is off, the whole process renders WPF content in software.
        if (!Settings.Default.EnableHardwareRendering)
            RenderOptions.ProcessRenderMode = RenderMode.SoftwareOnly;

        ContainerBuilder builder = new();
        builder.RegisterType<MainWindow>().AsSelf();

        // Show does not block, so the lifetime scope ends right away while the window stays open.
        using (ILifetimeScope scope = builder.Build().BeginLifetimeScope())
        {
            scope.Resolve<MainWindow>().Show();
        }
    }

    private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
    {
        // Marking the exception handled keeps the application running after the dialog is shown.
        e.Handled = true;
        ErrorDialog.Show(e.Exception, true);
    }

    private void LogUnhandledException(Exception e, string evt)
    {
        ErrorDialog.Show(e, true);
        // Exits with code -1 after the dialog is shown.
        Shutdown(-1);
    }

    private void OnPreviewMouseDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
    {
        MouseDownGlobal?.Invoke(sender, mouseButtonEventArgs);
    }

    /// <summary>
    /// The sender is the window that received the press, and the event is raised before that
    /// window's controls see it.
    /// </summary>
    public static event EventHandler<MouseButtonEventArgs> MouseDownGlobal;
    public static event EventHandler<MouseEventArgs> MouseMoveGlobal;

    private void OnPreviewMouseMove(object sender, MouseEventArgs mouseButtonEventArgs)
    {
        MouseMoveGlobal?.Invoke(sender, mouseButtonEventArgs);
    }

    public static void LoadCultureSettings()
    {
        // The culture is reset to invariant first, and each non-empty setting below overrides it,
        // with the UI culture applied last.
        LocalizeDictionary.Instance.Culture = CultureInfo.InvariantCulture;

        if (!string.IsNullOrEmpty(Settings.Default.Culture))
            LocalizeDictionary.Instance.Culture = Thread.CurrentThread.CurrentCulture = new CultureInfo(Settings.Default.Culture);

        if (!string.IsNullOrEmpty(Settings.Default.UICulture))
        {
            try
            {
                LocalizeDictionary.Instance.Culture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.UICulture);
            }
            catch (CultureNotFoundException)
            {
                // An unknown UI culture name is cleared and saved, so the next start does not try
                // it again. The culture then stays as it was set above.
                Settings.Default.UICulture = string.Empty;
                Settings.Default.Save();
            }
        }

        // Raised even when neither setting changed the culture.
        OnLanguageChanged();
    }

    public static event EventHandler LanguageChanged;

    private static void OnLanguageChanged()
    {
        LanguageChanged?.Invoke(Current, EventArgs.Empty);
    }

    public static void InitialiseCultures()
    {
        Localization.LoadCultureSettings();
        // Makes the current culture the default Language of every FrameworkElement, so bindings
        // format numbers and dates with it. OverrideMetadata throws if it is called twice for the
        // same type.
        FrameworkElement.LanguageProperty.OverrideMetadata(
            typeof(FrameworkElement),
            new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.Name)));
    }

    protected override void OnExit(ExitEventArgs e)
    {
        base.OnExit(e);

        try
        {
            // Any error while saving is ignored so that shutdown can finish.
            AppModel.Instance.Settings.Save();
        }
        catch { }
    }
}
