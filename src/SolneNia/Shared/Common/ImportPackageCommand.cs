/*
 * Awaits the warehouse's LoadContents when the document has a warehouse; because Run is async
 * void, the caller does not wait for loading to finish.
 */
using System;
using SolneNia.ViewModels;

namespace SolneNia.Shared.Common
{
    public class ImportPackageCommand : StudioPackageCommand
    {
        public override async void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.Warehouse != null)
            {
                await d.Warehouse.LoadContents();
            }
        }
    }
}
