/*
 * Loads the game's tuning entries and their XML documents once, caches both for later calls, and
 * opens an extraction dialog from a command. GetTuningItems sorts the file table's tuning entries
 * by group id inside the window's loading operation. GetTuningDocuments calls GetTuningItems
 * first, then loads each tuning file under the tuning root and stamps its root element with a
 * "solneniagroup" attribute parsed from the file name. The constructor wires CreateCommand to
 * ExecuteCreateCommand, which shows the dialog only when the items loaded and are non-empty.
 */
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.FileDb.Models;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml.Linq;

namespace SolneNia.Shared.ViewModels.App.Features
{
    public class TuningFeatureViewModel
    {
        public MainWindowViewModel Parent { get; set; }

        public TuningFeatureViewModel(MainWindowViewModel parent)
        {
            Parent = parent;
            CreateCommand = new GenericUserCommand(ExecuteCreateCommand);
        }

        private TuningMetadata[] tuning_items;
        public async Task<TuningMetadata[]> GetTuningItems()
        {
            // A null cache means either not loaded yet or a failed load, so a failed load is
            // retried on the next call.
            if (tuning_items == null)
            {
                await Parent.Window.BeginLoading(Strings.cas_tools_tuning_extractor_processing, () =>
                {
                    try
                    {
                        // On failure the exception is logged and shown on the UI thread through
                        // BeginInvoke, and tuning_items stays null.
                        tuning_items = Parent.App.GameFileTable.TuningItems.OrderBy(x => x.GroupId).ToArray();
                    }
                    catch (Exception ex)
                    {
                        BRADATOLog.Instance.Log(ex);
                        Parent.Window.BeginInvoke(() => Parent.Window.ShowException(ex));
                    }
                });
            }
            return tuning_items;
        }

        private List<XDocument> tuning_documents;
        public async Task<List<XDocument>> GetTuningDocuments()
        {
            if (tuning_documents == null)
            {
                var ti = await GetTuningItems();
                // The list is cached before any file is read, so if a file throws part way
                // through, later calls return the partly filled list instead of loading again.
                tuning_documents = new List<XDocument>();

                await Parent.Window.BeginLoading(Strings.cas_tools_tuning_extractor_processing, () =>
                {
                    var paths = ti.OrderBy(x => x.GroupId).Select(x => Path.Combine(Sims4FileTable.TuningRoot, x.Filename));
                    foreach (var item in paths)
                    {
                        var xml = XDocument.Load(item);

                        uint value = 0;
                        // The text before the first '!' is taken as a hex group id, e.g.
                        // "0x0000ABCD!x.xml" gives "0x0000ABCD", then "0000abcd", then 43981; text
                        // that is not valid hex is logged and rethrown, which ends the loop.
                        var str = Path.GetFileNameWithoutExtension(item).Split('!').FirstOrDefault();
                        if (str != null)
                        {
                            str = str.ToLower().Replace("0x", "");
                            try
                            {
                                value = Convert.ToUInt32(str, 16);
                            }
                            catch (Exception ex)
                            {
                                BRADATOLog.Instance.Log(ex);
                                throw;
                            }
                        }

                        // The group is stored as a decimal string; it stays "0" when no prefix was
                        // parsed.
                        xml.Root?.SetAttributeValue("solneniagroup", value.ToString());
                        tuning_documents.Add(xml);
                    }
                });
            }

            return tuning_documents;
        }


        /// <summary>
        /// async void: exceptions here are not observed by any caller. tuning_items is null if
        /// loading failed, and then nothing is shown.
        /// </summary>
        public async void ExecuteCreateCommand()
        {
            var tuning_items = await GetTuningItems();
            // The dialog is given the AppModel singleton's TuningItems rather than the sorted
            // cached array.
            if (tuning_items != null && tuning_items.Any())
                Parent.Window.ShowExtractTuningDialog(AppModel.Instance.GameFileTable.TuningItems);
        }


        public ICommand CreateCommand { get; set; }
    }
}
