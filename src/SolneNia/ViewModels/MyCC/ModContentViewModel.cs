/*
 * Wraps one item of a package behind a factory delegate and builds the item view model only on the
 * first read of ModItemViewModel, then caches it. If the factory fails, its exception is shown
 * through the manager's window and a message string is cached instead. The failure is therefore
 * reported once, and later reads return that string. Dispose releases a loaded item.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.ViewModels.MyCC
{
    public class ModContentViewModel : ViewModelBase, IDisposable
    {
        private Func<object> rtv;
        private ModManagerViewModel manager;
        private ModPackageViewModel parent;
        private object vm;
        private string type;

        public ModContentViewModel(Func<object> modItemViewModel, ModManagerViewModel manager, string type, ModPackageViewModel parent)
        {
            rtv = modItemViewModel;
            this.manager = manager;
            this.type = type;
            this.parent = parent;
        }

        public string Type => type;

        public object ModItemViewModel
        {
            get
            {
                if (vm == null)
                {
                    try
                    {
                        vm = rtv();
                    }
                    catch (Exception e)
                    {
                        Window.ShowException(e);
                        vm = "Unable to load item.";
                    }
                }

                return vm;
            }
        }

        public IWindow Window => manager.Window;

        public IEnumerable<ICCTreeNode> Children => Enumerable.Empty<ICCTreeNode>();

        /// <summary>
        /// Reading Name forces the lazy load. After a failed load the cached value is a string, so
        /// Name becomes String.
        /// </summary>
        public string Name => ModItemViewModel.GetType().Name.ToString();

        public void Dispose()
        {
            // Dispose of value
            if (vm != null)
            {
                var d = vm as IDisposable;
                if (d != null)
                {
                    d.Dispose();
                }

                vm = null;
                rtv = null;
                parent = null;
            }
        }
    }
}
