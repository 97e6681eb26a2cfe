/*
 * Implements IWindow for the console: messages and errors go to standard output, Confirm reads a
 * line from standard input, and actions given to Invoke, BeginInvoke and BeginLoading run at once
 * on the calling thread. Close and the two resource dialog methods have empty bodies and never run
 * the callbacks they receive.
 */
using SolneNia.Blender;
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Data.IO.Util;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;
using SolneNia.ViewModels.Warehouse;
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace SolneNia.Shared
{
    public partial class S4SCLIWindow : IWindow
    {
        /// <summary>
        /// A single shared instance; the class holds no state of its own.
        /// </summary>
        public static S4SCLIWindow Instance = new S4SCLIWindow();

        public bool Alert(string message, string caption = null)
        {
            // A null caption prints as an empty string, giving ":message".
            Console.WriteLine(caption + ":" + message);
            return true;
        }

        public void BeginInvoke(Action action)
        {
            // Runs synchronously, so the action has finished before this returns.
            action.Invoke();
        }

        public Task BeginLoading(string caption, Action action)
        {
            Console.WriteLine(caption);
            // The action runs before any Task exists, so its exceptions reach the caller directly
            // and "Done." is not printed; on success the returned task is already complete.
            action.Invoke();
            Console.WriteLine("Done.");
            TaskCompletionSource<bool> t = new TaskCompletionSource<bool>();
            t.SetResult(true);
            return t.Task;
        }

        public void Close()
        {
        }

        /// <summary>
        /// Only input starting with "y" or "Y" counts as yes; an empty line means no. ReadLine
        /// returns null at end of input, which also means no.
        /// </summary>
        public bool Confirm(string message, string caption = null)
        {
            if (caption != null)
                Console.WriteLine($"{caption}:");
            Console.WriteLine($"{message}");
            Console.Write($"(Y/N):");
            var key = Console.ReadLine();
            return key != null && key.ToLower().StartsWith("y");
        }

        public void ConfirmDeleteResources(IEnumerable<WarehouseResourceViewModelBase> selectedResources, Action deleteSelectedResources)
        {
        }

        public void DuplicateResourceDialog(WarehouseAddResourceViewModel addResourceViewModel, Action duplicateResourceAction)
        {
        }

        public void Invoke(Action action)
        {
            action.Invoke();
        }

        public void ShowException(Exception ex)
        {
            Console.WriteLine($"ERROR:\n{ex.ToString()}");
        }

        public void ShowBlenderInfo(string message, string caption, BlenderUtilities blenderUtilities)
        {
            // Puts the errors and the output of blenderUtilities on separate lines below the
            // message.
            ShowInfo($"{message}\n{blenderUtilities.errors}\n{blenderUtilities.output}", caption);
        }

        public void ShowInfo(string message, string caption = null, string message_header = null)
        {
            if (caption != null)
                Console.WriteLine($"[{caption}]");
            // A null message prints an empty line.
            Console.WriteLine(message ?? "");
        }
    }
}
