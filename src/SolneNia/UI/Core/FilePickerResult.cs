/*
 * Copies the chosen paths from an open, save or folder dialog into one result shape.
 */
using Microsoft.Win32;

namespace SolneNia.UI.Core;

public class FilePickerResult : IFilePickerResult
{
    public FilePickerResult(OpenFileDialog ofd)
    {
        FileNames = ofd.FileNames;
        FileName = ofd.FileName;
    }

    public FilePickerResult(SaveFileDialog sfd)
    {
        FileNames = sfd.FileNames;
        FileName = sfd.FileName;
    }

    public FilePickerResult(System.Windows.Forms.FolderBrowserDialog fbd)
    {
        FolderPath = fbd.SelectedPath;
        // The folder is mirrored into FileName so callers that read only FileName still get it,
        // while FileNames stays null here.
        FileName = FolderPath;
    }

    public string[] FileNames 
    { 
        get; 
        set; 
    }

    public string FileName 
    { 
        get; 
        set; 
    }

    public string FolderPath 
    { 
        get; 
        set;
    }

    /// <summary>
    /// No constructor sets this, so it starts false.
    /// </summary>
    public bool Result
    {
        get; 
        set;
    }
}
