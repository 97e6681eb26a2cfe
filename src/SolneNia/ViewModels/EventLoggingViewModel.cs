/*
 * Lists entries from the Windows Application event log that mention solnenia, each wrapped in a
 * view model with a command that copies its message. The list is read once, on the first access to
 * Logs, and then cached. SelectedLog defaults to the first cached entry, which is the newest.
 */
using SolneNia.Logging;
using System.Diagnostics;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace SolneNia.ViewModels
{
    public class EventLogEntryViewModel : ViewModelBase
    {
        EventLogEntry model;
        public EventLogEntryViewModel(EventLogEntry model)
        {
            this.model = model;
            // Passing true to SetDataObject leaves the message on the clipboard after the
            // application exits.
            CopyCommand = new GenericUserCommand(() => {Clipboard.SetDataObject(Message, true); });
        }

        public DateTime TimeGenerated => model.TimeGenerated;
        public long EventID => model.InstanceId;
        public EventLogEntryType EntryType => model.EntryType;
        public string Message => model.Message;

        ICommand cpy_cmd = null;
        public ICommand CopyCommand
        {
            get { return cpy_cmd; }
            set
            {
                if (Equals(cpy_cmd, value)) return;
                cpy_cmd = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CopyCommand));
            }
        }
    }
    public class EventLogViewModel : ViewModelBase
    {
        public ObservableCollection<EventLogEntryViewModel> Logs
        {
            get
            {
                // Entries written after the first read are not picked up, because the collection
                // is built only while logs is null.
                if(logs == null)
                {
                    var event_log = new EventLog("Application");
                    // Scans the whole Application log and keeps entries whose message mentions
                    // solnenia in any letter case, newest first.
                    var bradato_entries = from EventLogEntry entry in event_log.Entries
                                      where entry.Message.ToLower().Contains("solnenia")
                                      orderby entry.TimeWritten descending
                                      select entry;
                    logs = new ObservableCollection<EventLogEntryViewModel>(bradato_entries.Select(x => new EventLogEntryViewModel(x)));
                }
                return logs;
            }
        }

        ObservableCollection<EventLogEntryViewModel> logs = null;

        EventLogEntryViewModel selected_log = null;
        public EventLogEntryViewModel SelectedLog {
            get
            {
                // When Logs is empty, FirstOrDefault gives null, so the field stays null and the
                // lookup repeats on each read.
                if (selected_log == null) selected_log = Logs.FirstOrDefault();
                return selected_log;
            }
            set {
                if (Equals(selected_log, value)) return;
                selected_log = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SelectedLog));
            }
        }
    }
}
