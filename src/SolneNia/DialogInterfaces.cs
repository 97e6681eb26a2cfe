/*
 * Small interfaces through which view models read what dialogs and pickers produced without
 * depending on concrete window types. IHasWindow gives access to the owning IWindow.
 */
using System.Collections.Generic;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels;

namespace SolneNia
{
    public interface IAddResourceDialog : IModal, IHasWindow
    {
        ulong Instance { get; }
        uint Type { get; }
        uint Group { get; }
    }

    public interface ICASPickerResult : ICatalogPickerResult
    {
        IEnumerable<ICatalogItem> SelectedParts { get; }
    }

    public interface ICatalogPickerResult
    {
        bool Result { get; }
    }

    public interface IClipExtractorDialog
    {
        AnimationItem SelectedClip { get; }
    }

    public interface IFilePickerResult
    {
        string[] FileNames { get; }
        string FileName { get; set; }
        string FolderPath { get; set; }
        bool Result { get; }
    }

    public interface IHasWindow
    {
        IWindow Window { get; }
    }

    public interface IKeyboard
    {
        bool IsShiftPressed { get; }
        bool IsCtrlPressed { get; }
        bool IsCommandPressed { get; }
        bool IsAltPressed { get; }
    }

    public interface IPackIDDialog : IModal, IHasWindow
    {
        PackID SelectedPackID { get; }
        /// <summary>
        /// Nullable, so a dialog can report no decision as null in addition to true and false.
        /// </summary>
        bool? DialogResult { get; }
    }

    public interface ITransformDialog : IHasWindow
    {
        string Mode { get; }
        /// <summary>
        /// Each axis is nullable, so a position component can be left without a value.
        /// </summary>
        float? PosX { get; set; }
        float? PosY { get; set; }
        float? PosZ { get; set; }
    }
}
