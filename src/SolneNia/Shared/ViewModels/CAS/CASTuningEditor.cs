/*
 * Edits the clothing buff reference held by the selected CAS swatch's part. The constructor
 * listens for SelectedSwatch changes on the parent CAS model and builds the Tuning reference and
 * four commands. After a selection change or any command that alters the buff, UpdateTuning
 * rebuilds Tuning from the SimData that matches the buff instance, and RefreshCommands re-raises
 * the three Can* properties so bound controls re-read them. The commands pick a buff tuning, clear
 * it, clone the tuning and its SimData into the package under a new name, and copy the buff to the
 * other swatches.
 */
using SolneNia.Data;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace SolneNia.Shared.ViewModels.CAS
{
    /// <summary>
    /// Editor to edit CAS Clothing Buff
    /// </summary>
    public class CASTuningEditor : Sims4CustomContent, ISwatchTuningEditor
    {
        /// <summary>
        /// Reference shown to the user: buff tuning name plus its instance as a decimal string.
        /// </summary>
        private TuningReference tuning;
        private ICommand setTuningCommand;
        private ICommand clearTuningCommand;
        private ICommand customizeTuningCommand;
        private ICommand applyTuningToAllSwatchesCommand;

        public CASTuningEditor(CASStandalone parent) : base(parent)
        {
            // Paired with the removal in Dispose; while subscribed, the CAS model's event keeps
            // this editor reachable.
            CAS.PropertyChanged += CAS_PropertyChanged;
            InitTuning();
        }

        public override void Dispose()
        {
            base.Dispose();
            CAS.PropertyChanged -= CAS_PropertyChanged;
        }

        private void CAS_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CAS.SelectedSwatch))
            {
                UpdateTuning();
                RefreshCommands();
            }
        }

        /// <summary>
        /// Leaves Tuning untouched when no CAS swatch is selected. Otherwise it builds a new
        /// reference from SimData found under group FNV.Hash24("Buff") and the part's buff
        /// instance. With no SimData, only the placeholder name is set.
        /// </summary>
        private void UpdateTuning()
        {
            if (CAS.SelectedCASSwatch != null)
            {
                var tun = new TuningReference();
                var sim_data = GlobalSource.Find(SimDataResource.Type, FNV.Hash24("Buff"), CAS.SelectedCASSwatch.CASPart.Buff.Instance)?.Data<SimDataResource>();
                if (sim_data != null)
                {
                    tun.Name = sim_data.Name;
                    tun.Instance = sim_data.Key.Instance.ToString();
                }
                else
                {
                    tun.Name = "[Click to add a Clothing Buff Tuning]";
                }
                Tuning = tun;
            }
        }

        private CASStandalone CAS => Parent as CASStandalone;

        /// <summary>
        /// Marks the editor changed and notifies the three Can* properties before the property
        /// itself.
        /// </summary>
        public TuningReference Tuning
        {
            get => tuning;
            set
            {
                if (Equals(tuning, value)) return;
                tuning = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CanClearTuning));
                OnPropertyChanged(nameof(CanCustomizeTuning));
                OnPropertyChanged(nameof(CanApplyTuningToAllSwatches));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Like the other command properties, it is assigned in InitTuning, and each assignment
        /// also sets IsChanged.
        /// </summary>
        public ICommand SetTuningCommand
        {
            get => setTuningCommand;
            set
            {
                if (object.Equals(setTuningCommand, value)) return;
                setTuningCommand = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public ICommand ClearTuningCommand
        {
            get => clearTuningCommand;
            set
            {
                if (object.Equals(clearTuningCommand, value)) return;
                clearTuningCommand = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ICommand CustomizeTuningCommand
        {
            get => customizeTuningCommand;
            set
            {
                if (object.Equals(customizeTuningCommand, value)) return;
                customizeTuningCommand = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ICommand ApplyTuningToAllSwatchesCommand
        {
            get => applyTuningToAllSwatchesCommand;
            set
            {
                if (object.Equals(applyTuningToAllSwatchesCommand, value)) return;
                applyTuningToAllSwatchesCommand = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Called by the constructor; calling it again replaces all four commands with new
        /// instances.
        /// </summary>
        public void InitTuning()
        {
            UpdateTuning();

            SetTuningCommand = new GenericUserCommand(async () =>
            {
                // The swatch is captured before the awaits, so the pick applies to the swatch
                // selected when the command started, even if the selection changes meanwhile.
                var sw = CAS.SelectedCASSwatch;
                TuningPickerViewModel vm = null;
                await Window.BeginLoading(Strings.generic_loading, () =>
                {
                    vm = new TuningPickerViewModel("buff", "ClothingBuff");
                });
                if (vm == null)
                {
                    // cancel if no tuning data
                    return;
                }
                var result = await Window.PickTuningInstance(vm);
                if (result)
                {
                    if (vm.SelectedItem != null)
                    {
                        // The picker's instance string is parsed as a decimal ulong, and the
                        // reference type is switched to the buff tuning type.
                        sw.CASPart.Buff.Instance = ulong.Parse(vm.SelectedItem.Instance);
                        sw.CASPart.Buff.Type = BuffTuningResource.Type;
                        OnPropertyChanged(nameof(Tuning));
                    }
                }
                // Runs on cancel as well, so the displayed reference always matches the part
                // afterwards.
                UpdateTuning();
                RefreshCommands();
            });
            ClearTuningCommand = new GenericUserCommand(() =>
            {
                // Only the instance is zeroed; the reference type is left as it was.
                CAS.SelectedCASSwatch.CASPart.Buff.Instance = 0;
                UpdateTuning();
                RefreshCommands();
            });
            CustomizeTuningCommand = new GenericUserCommand(async () =>
            {
                var doc = new TuningDocumenter();
                doc.IncludeTuningClass = AppModel.Instance.Settings.TuningPreferences.IncludeClassNamesInComments;

                var timestamp = DateTime.Now;
                // Format is creator, colon, current tuning name, underscore, then year, two-digit
                // month, two-digit day, two-digit second and four-digit millisecond. Hours and
                // minutes are not included; second 7 with millisecond 45 ends in "070045".
                var default_name = $"{AppModel.Instance.Settings.CreatorName}:{Tuning?.Name ?? ""}_{timestamp.Year}{timestamp.Month:00}{timestamp.Day:00}{timestamp.Second:00}{timestamp.Millisecond:0000}";

                var new_name = await Window.GetNewTuningName(default_name);
                // Cancelling, or keeping the current name, stops here before anything is added.
                if (new_name == null || new_name == Tuning.Name)
                {
                    return;
                }
                // A reference without a numeric instance, such as the placeholder, stops here.
                if (!ulong.TryParse(Tuning.Instance, out var inst))
                {
                    return;
                }
                // Cloning proceeds only when the current document has no tuning with this
                // instance; otherwise the command does nothing.
                var tun = AppModel.Instance.CurrentDocument.Warehouse.Resources.Where(x => x.IsTuning && x.Key.Instance == inst).Select(x => x.XmlData as TuningResourceBase).FirstOrDefault();
                if (tun == null)
                {
                    await Window.BeginLoading(Strings.generic_loading, () =>
                    {
                        // The repository is initialized before the search; the match is by the
                        // swatch's current buff instance as a decimal string.
                        TuningEditorData.TuningReferenceRepository.Init();
                        var y = TuningEditorData.TuningReferenceRepository.FindAll("buff").FirstOrDefault(x => x.Instance == CAS.SelectedCASSwatch.CASPart.Buff.Instance.ToString());
                        CombinedTuning.ExtractTuningResources(new[] { y }, false, true).ContinueWith(tsk =>
                        {
                            // A faulted extraction is reported and nothing is added.
                            if (tsk.Exception != null)
                            {
                                Window.ShowException(tsk.Exception);
                                return;
                            }
                            tun = tsk.Result.FirstOrDefault();
                            if (tun == null)
                            {
                                return;
                            }
                            // Documentation comments are written into the extracted tuning before
                            // it is copied, so the copy carries them.
                            doc.DocumentInstanceNode(new[] { tun });

                            // SimData is looked up first in the open package, then in global
                            // files. If neither has it, the method returns before adding either
                            // resource.
                            var sim_data = AppModel.Instance.CurrentDocument.PackageSource.Find(SimDataResource.Type, inst)?.Data<SimDataResource>();
                            if (sim_data == null)
                            {
                                sim_data = AppModel.Instance.GlobalFiles.Find(SimDataResource.Type, inst)?.Data<SimDataResource>();
                            }
                            if (sim_data == null)
                            {
                                return;
                            }

                            var new_tuning = tun.Copy();
                            new_tuning.Name = new_name;
                            AppModel.Instance.CurrentDocument.Package.Add(new_tuning, DBPFCompressionType.Zlib);

                            var part = CAS.SelectedCASSwatch.CASPart;
                            // The part is pointed at the copy's TuningId and key type, so the
                            // swatch uses the renamed tuning.
                            part.Buff.Instance = new_tuning.TuningId.Value;
                            part.Buff.Type = new_tuning.Key.Type;

                            var new_sim_data = sim_data.Copy();
                            new_sim_data.Name = new_name;
                            // Giving the SimData copy the new tuning's instance pairs the two,
                            // which is the instance UpdateTuning searches by.
                            new_sim_data.Key.Instance = new_tuning.Key.Instance;
                            AppModel.Instance.CurrentDocument.Package.Add(new_sim_data, DBPFCompressionType.Zlib);

                            UpdateTuning();
                            RefreshCommands();
                        });
                    });
                }
            });

            ApplyTuningToAllSwatchesCommand = new GenericUserCommand(() =>
            {
                var sw = CAS.SelectedCASSwatch;
                // Only CASSwatch items other than the selected one are changed, each through
                // Buff.Set with the selected swatch's buff.
                foreach (var x in CAS.Swatches.Where(x => x != sw).OfType<CASSwatch>())
                {
                    x.CASPart.Buff.Set(sw.CASPart.Buff);
                }
                RefreshCommands();
            });
        }

        /// <summary>
        /// The Can* values are computed on every read, so raising their notifications is all a
        /// refresh needs. CanCustomizeTuning is also false once the local source holds any resource
        /// with that instance. CanApplyTuningToAllSwatches needs more than one swatch and at least
        /// one CASSwatch whose buff instance differs.
        /// </summary>
        public void RefreshCommands()
        {
            OnPropertyChanged(nameof(CanClearTuning));
            OnPropertyChanged(nameof(CanCustomizeTuning));
            OnPropertyChanged(nameof(CanApplyTuningToAllSwatches));
        }

        /// <summary>
        /// Whether or not the command should be active
        /// </summary>
        public bool CanClearTuning => !string.IsNullOrWhiteSpace(Tuning?.Instance) && Tuning.Instance != "0";

        /// <summary>
        /// Whether or not the command should be active
        /// </summary>
        public bool CanCustomizeTuning => !string.IsNullOrWhiteSpace(Tuning?.Instance) && Tuning.Instance != "0" && !LocalSource.FindAllByInstance(ulong.Parse(Tuning.Instance)).Any();
        /// <summary>
        /// Whether or not the command should be active
        /// </summary>
        public bool CanApplyTuningToAllSwatches => Tuning != null && CAS.Swatches.Count() > 1 && !CAS.Swatches.OfType<CASSwatch>().All(x => x.CASPart.Buff.Instance.ToString() == Tuning.Instance);
    }
}
