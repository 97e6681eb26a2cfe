using System.Collections.Generic;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using System.IO;
using System.Threading.Tasks;

namespace SolneNia.UI.Cheats.Batch
{
    public abstract class BatchResourceEditor
    {
        const string MultipleFixMethods = "Multiple";

        public abstract string TitleText { get; }
        public string MenuText { get { return TitleText; } }

        public string FixMethod { get; set; } = null;

        public abstract IEnumerable<uint> ResourceTypes { get; }

        /// <summary>
        /// Example: ApplyFix("A") on an empty label gives "A"; ApplyFix("A") again keeps "A";
        /// ApplyFix("B") then gives "Multiple", which no later call changes.
        /// </summary>
        public void ApplyFix(string fix_method)
        {
            if (this.FixMethod == MultipleFixMethods)
                return;

            if (string.IsNullOrWhiteSpace(this.FixMethod))
            {
                this.FixMethod = fix_method;
                return;
            }

            if (this.FixMethod != fix_method)
            {
                this.FixMethod = MultipleFixMethods;
            }
        }

        public virtual void BeforeRun()
        {
        }

        public virtual void AfterRun(BatchFixContext ctx)
        {
        }

        public virtual Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            return Task.FromResult(true);
        }

        public virtual int FixVersion => 1;

        /// <summary>
        /// A class named XBatchFix logs as "X", while AllowForMermaids keeps its full name.
        /// </summary>
        public virtual string LogName => GetType().Name.Replace("BatchFix", "");

        public virtual bool Alphabetical => false;
        public virtual object ComparePackage(string a)
        {
            // Returning the same key for every path leaves the runner's stable sort in enumeration
            // order.
            if (Alphabetical == false) return 0;
            return Path.GetFileNameWithoutExtension(a);
        }

        public abstract void ProcessResources(BatchFixContext ctx);
    }

    public abstract class BatchResourceEditorOld : BatchResourceEditor
    {
        public abstract void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification);
        public override void ProcessResources(BatchFixContext ctx)
        {
            ProcessResources(ctx.ResourceHandles, ctx.Package, out bool needs_modification);
            ctx.Modified = needs_modification;
        }
    }
}
