/*
 * Manages the PNG screenshots found under a configurable folder. The path starts from the saved
 * settings. InitializeScreenshots scans the folder, disposes and replaces the previous view
 * models, and selects the first file found. When the folder is missing it asks the user, and on
 * confirmation runs SetScreenshotsPath. That command saves the chosen folder to settings and scans
 * again. Dispose releases every screenshot view model and removes the collection handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Input;
using SolneNia.Resources;
using SolneNia.ViewModels;

namespace SolneNia.Shared.ViewModels.Tools.Screenshots;

public class ScreenshotManagerViewModel : ViewModelBase, IDisposable
{
	private List<ScreenshotMemoryTypeViewModel>? _memoryTypes;
	private IWindow _window;
	private ICommand _setScreenshotPath;
	private string? _screenshotPath;
	private ScreenshotViewModel? _selectedScreenshot;
	private ObservableCollection<ScreenshotViewModel>? _screenshots;

	public ScreenshotManagerViewModel(IWindow window)
	{
		Screenshots = new();
		ScreenshotPath = Settings.Default.SimsScreenshotsPath;

		this.Screenshots.CollectionChanged += Screenshots_CollectionChanged;

		Window = window;

		// The picker opens at the documents path, not the current screenshot path. A cancelled
		// pick leaves the path, the settings and the list unchanged.
		SetScreenshotsPath = new GenericUserCommand(() =>
		{
			var options = FilePickerOptions.Folder();
			options.DefaultFilepath = Settings.Default.SimsDocumentsPath;
			var res = Window.GetFolderPath(options);
			if (res.Result)
			{
				ScreenshotPath = res.FileName!;
				Settings.Default.SimsScreenshotsPath = res.FileName!;
				Settings.Default.Save();
				this.InitializeScreenshots();
			}
		});

		// One memory type view model is made for each MemoryUID value except None.
		MemoryTypes = Enum
			.GetValues(typeof(MemoryUID)).OfType<MemoryUID>()
			.Where(x => x != MemoryUID.None)
			.Select(x => new ScreenshotMemoryTypeViewModel(x)).ToList();

	}

	public List<ScreenshotMemoryTypeViewModel>? MemoryTypes
	{
		get => _memoryTypes;
		set
		{
			if (Equals(_memoryTypes, value)) return;
			this._memoryTypes = value;
			IsChanged = true;
			OnPropertyChanged("MemoryTypes");
		}
	}

	public IWindow Window
	{
		get => _window;
		set
		{
			if (Equals(_window, value)) return;
			this._window = value;
			IsChanged = true;
			OnPropertyChanged("Window");
		}
	}

	public void InitializeScreenshots()
	{
		if (!Directory.Exists(ScreenshotPath))
		{
			// The method returns after the prompt either way. On a successful pick,
			// SetScreenshotsPath does the rescan itself.
			if (Window.Confirm(Strings.tools_screenshot_manager_unable_to_find_folder_message, Strings.tools_screenshot_manager_screenshot_folder_title))
				SetScreenshotsPath.Execute(null);
			return;
		}

		// Old view models are disposed before the list is cleared, because clearing alone would
		// drop them without releasing them.
		foreach (var item in Screenshots)
			item.Dispose();

		Screenshots.Clear();
		SelectedScreenshot = null;

		// AllDirectories includes screenshots in subfolders as well as in the folder itself.
		foreach (string file in Directory.EnumerateFiles(ScreenshotPath, "*.png", SearchOption.AllDirectories))
		{
			var sv = new ScreenshotViewModel(this, file);
			Screenshots.Add(sv);
			// The first file found becomes the selection only when nothing is selected yet; a
			// reload clears the previous selection first.
			if (SelectedScreenshot == null)
				SelectedScreenshot = sv;
		}
	}

	public ICommand SetScreenshotsPath
	{
		get => _setScreenshotPath;
		set
		{
			if (Equals(_setScreenshotPath, value)) return;
			this._setScreenshotPath = value;
			IsChanged = true;
			OnPropertyChanged("SetScreenshotsPath");
		}
	}

	public void Dispose()
	{
		// Same release order as InitializeScreenshots: dispose each item, then clear, then detach
		// the handler.
		foreach (var item in Screenshots)
			item.Dispose();

		Screenshots.Clear();
		this.Screenshots.CollectionChanged -= Screenshots_CollectionChanged;
	}

	private void Screenshots_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
	{

	}

	public string? ScreenshotPath
	{
		get => _screenshotPath;
		set
		{
			if (string.Equals(_screenshotPath, value)) return;
			this._screenshotPath = value;
			IsChanged = true;
			OnPropertyChanged("ScreenshotPath");
		}
	}

	public ScreenshotViewModel? SelectedScreenshot
	{
		get => _selectedScreenshot;
		set
		{
			if (Equals(_selectedScreenshot, value)) return;
			this._selectedScreenshot = value;
			IsChanged = true;
			OnPropertyChanged("SelectedScreenshot");
		}
	}

	public ObservableCollection<ScreenshotViewModel> Screenshots
	{
		get => _screenshots;
		set
		{
			if (Equals(_screenshots, value)) return;
			this._screenshots = value;
			IsChanged = true;
			OnPropertyChanged("Screenshots");
		}
	}
}
