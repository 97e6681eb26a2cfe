using System;

namespace SolneNia.Data.IO.Package
{
    /// <summary>
    /// Thrown when a header does not start with "DBPF". Package stays null unless the thrower sets
    /// it.
    /// </summary>
    public class NotASimsPackageException : Exception
    {
        /// <summary>
        /// Package associated with this Exception, if it is available
        /// </summary>
        public IDBPFPackage Package { get; set; }
    }
}
