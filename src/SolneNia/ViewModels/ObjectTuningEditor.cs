/*
 * Edits the tuning reference of the object swatch currently selected in the parent object view
 * model. The constructor subscribes to the parent's PropertyChanged and builds the commands, and a
 * change of SelectedSwatch re-announces Tuning and the three Can flags. Each command writes Tuning
 * and TuningId on the selected swatch's ObjectDefinition and then calls RefreshCommands, so bound
 * buttons re-query their state. Dispose removes the event subscription, which otherwise keeps this
 * editor referenced by the parent.
 */
namespace SolneNia.ViewModels;

using System.ComponentModel;
using System.Windows.Input;
using Data.IO.Tuning;
using Data.IO.Package;
using Generic;
using Resources;
using Shared;
using TuningEditor.Data;
using TuningEditor.Models.Document.Elements;
using ObjectExtensions = SolneNia.Data.IO.Core.ResourceKeyExtensions;

public class ObjectTuningEditor : Sims4CustomContent, ISwatchTuningEditor, INotifyPropertyChanged
{
    private ICommand _setTuningCommand;
    private ICommand _customizeTuningCommand;
    private ICommand _clearTuningCommand;
    private ICommand _applyTuningToAllSwatchesCommand;

    public ObjectTuningEditor(ObjectCustomContentViewModel parent) : base(parent)
    {
        Obj.PropertyChanged += Obj_PropertyChanged;
        InitTuning();
    }

    public override void Dispose()
    {
        base.Dispose();
        Obj.PropertyChanged -= Obj_PropertyChanged;
    }

    private void Obj_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "SelectedSwatch")
        {
            OnPropertyChanged("Tuning");
            RefreshCommands();
        }
    }

    private ObjectCustomContentViewModel Obj => Parent as ObjectCustomContentViewModel;

    public TuningReference Tuning
    {
        get
        {
            // A blank or missing name is shown as "[None]", and a missing or zero TuningId becomes
            // an empty Instance. For TuningId 0 that empty Instance turns CanClearTuning and
            // CanCustomizeTuning false. A new TuningReference is built on every read.
            string text = Obj?.SelectedObjectSwatch?.ObjectDefinition?.Tuning;

            if (string.IsNullOrWhiteSpace(text))
                text = "[None]";

            ulong? instance_num = Obj?.SelectedObjectSwatch?.ObjectDefinition?.TuningId;
            ulong instance = instance_num ?? 0;

            return new TuningReference
            {
                Name = text,
                Instance = instance == 0 ? string.Empty : instance.ToString(),
            };
        }
    }

    public ICommand SetTuningCommand
    {
        get => _setTuningCommand;
        set
        {
            if (Equals(_setTuningCommand, value)) return;
            _setTuningCommand = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ICommand CustomizeTuningCommand
    {
        get => _customizeTuningCommand;
        set
        {
            if (Equals(_customizeTuningCommand, value)) return;
            _customizeTuningCommand = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ICommand ClearTuningCommand
    {
        get => _clearTuningCommand;
        set
        {
            if (Equals(_clearTuningCommand, value)) return;
            _clearTuningCommand = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public ICommand ApplyTuningToAllSwatchesCommand
    {
        get => _applyTuningToAllSwatchesCommand;
        set
        {
            if (Equals(_applyTuningToAllSwatchesCommand, value)) return;
            _applyTuningToAllSwatchesCommand = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public void InitTuning()
    {
        ClearTuningCommand = new GenericUserCommand(() =>
        {
            // Clearing resets both the name and the id, so Tuning reads back as "[None]" with an
            // empty instance.
            var selected = Obj.SelectedObjectSwatch.ObjectDefinition;
            selected.Tuning = string.Empty;
            selected.TuningId = 0;
            OnPropertyChanged("Tuning");
            RefreshCommands();
        });
        SetTuningCommand = new GenericAsyncUserCommand(async () =>
        {
            // The swatch is captured before any await, so the picked tuning lands on the swatch
            // that was selected when the command started.
            var selected = Obj.SelectedObjectSwatch;
            TuningPickerViewModel vm = null;
            await Window.BeginLoading(Strings.generic_loading, () =>
            {
                // The picker is built inside the loading overlay, and the command stops if it was
                // never assigned.
                vm = new TuningPickerViewModel("object", null);
            });
            if (vm == null) {
                return;
            }

            if (await Window.PickTuningInstance(vm))
            {
                selected.ObjectDefinition.Tuning = vm.SelectedItem.Name;
                selected.ObjectDefinition.TuningId = ulong.Parse(vm.SelectedItem.Instance);
                OnPropertyChanged("Tuning");
            }
            RefreshCommands();
        });
        CustomizeTuningCommand = new GenericUserCommand(async () =>
        {
            var doc = new TuningDocumenter();
            doc.IncludeTuningClass = AppModel.Instance.Settings.TuningPreferences.IncludeClassNamesInComments;
            var now = DateTime.Now;
            // The suggested name is the creator name, a colon, the current tuning name and an
            // underscore, followed by year, two-digit month and day, two-digit seconds and
            // four-digit milliseconds. A cancelled dialog returns null, and both that and an
            // unchanged name do nothing.
            string name_text = $"{AppModel.Instance.Settings.CreatorName}:{Tuning?.Name ?? ""}_{now.Year}{now.Month:00}{now.Day:00}{now.Second:00}{now.Millisecond:0000}";
            var new_name = await Window.GetNewTuningName(name_text);
            if (new_name == null || new_name == Tuning.Name) {
                return;
            }

            // Looks in the open document's warehouse for a tuning resource whose instance, written
            // as a decimal string, equals Tuning.Instance.
            var tun = AppModel.Instance.CurrentDocument.Warehouse.Resources
                .Where(x => x.IsTuning && x.Key.Instance.ToString() == Tuning.Instance)
                .Select(x => x.XmlData as TuningResourceBase)
                .FirstOrDefault();

            if (tun == null) {
                await Window.BeginLoading(Strings.generic_loading,
                    () => {
                        // The reference repository is initialised before FindAll, and the
                        // reference is matched on the swatch's TuningId rendered as a decimal
                        // string.
                        TuningEditorData.TuningReferenceRepository.Init();
                        var reference = TuningEditorData.TuningReferenceRepository.FindAll("object", null).FirstOrDefault(x => x.Instance == Obj.SelectedObjectSwatch.ObjectDefinition.TuningId.ToString());
                        CombinedTuning.ExtractTuningResources(new[] { reference }, false, true)
                            .ContinueWith(tsk => {
                                // A faulted extraction is reported through ShowException, and an
                                // empty result stops the continuation.
                                if (tsk.Exception != null)
                                {
                                    Window.ShowException(tsk.Exception);
                                    return;
                                }

                                tun = tsk.Result.FirstOrDefault();
                                if (tun == null) {
                                    return;
                                }

                                doc.DocumentInstanceNode(new[] { tun });
                                // The extracted tuning is copied and renamed, then added with Zlib
                                // compression, and the selected swatch is pointed at the copy's
                                // name and TuningId.
                                var ct = ObjectExtensions.Copy(tun);
                                ct.Name = new_name;
                                AppModel.Instance.CurrentDocument.Package.Add(ct, DBPFCompressionType.Zlib);

                                var swatch = Obj.SelectedObjectSwatch;
                                swatch.ObjectDefinition.Tuning = ct.Name;
                                swatch.ObjectDefinition.TuningId = ct.TuningId;

                                // Notifications are sent through Window.BeginInvoke because the
                                // continuation is not guaranteed to run on the UI thread.
                                Window.BeginInvoke(() => {
                                    OnPropertyChanged("Tuning");
                                    RefreshCommands();
                                });
                            });
                    });
            }
        });
        ApplyTuningToAllSwatchesCommand = new GenericUserCommand(() => {
            var selected = Obj.SelectedObjectSwatch;
            // Every other ObjectSwatchItem gets the selected swatch's name and id. The selected
            // swatch itself is unchanged, so Tuning is not re-announced.
            foreach (var o in Obj.Swatches.Where(x => x != selected).OfType<ObjectSwatchItem>()) {
                o.ObjectDefinition.Tuning = selected.ObjectDefinition.Tuning;
                o.ObjectDefinition.TuningId = selected.ObjectDefinition.TuningId;
            }
            RefreshCommands();
        });
    }

    public void RefreshCommands()
    {
        OnPropertyChanged("CanClearTuning");
        OnPropertyChanged("CanCustomizeTuning");
        OnPropertyChanged("CanApplyTuningToAllSwatches");
    }

    public bool CanClearTuning => !string.IsNullOrWhiteSpace(Tuning.Instance);
    public bool CanCustomizeTuning
    {
        get
        {
            // Customizing needs a non-empty, non-zero instance that LocalSource does not already
            // hold.
            return !string.IsNullOrWhiteSpace(Tuning.Instance) 
                && Tuning.Instance != "0"
                && !LocalSource.FindAllByInstance(ulong.Parse(Tuning.Instance)).Any();
        }
    }
    public bool CanApplyTuningToAllSwatches
    {
        get
        {
            // True only when there are at least two swatches and some ObjectSwatchItem has a
            // tuning name that differs from the current one. With a single swatch it is always
            // false.
            return !Obj.Swatches.OfType<ObjectSwatchItem>().All(x => x.ObjectDefinition.Tuning == Tuning.Name) && Obj.Swatches.Skip(1).Any();
        }
    }
}
