/*
 * Carries the packed resource an update event refers to; Resource stays settable after
 * construction.
 */
using System;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Package {
    public class ResourceUpdatedEventArgs : EventArgs {
        public ResourceUpdatedEventArgs(IPackedResource resource) {
            Resource = resource;
        }

        public IPackedResource Resource { get; set; }
    }
}
