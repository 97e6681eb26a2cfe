/*
 * Serves resources from a SQLite file table. FindAll joins Resource, Package and Game rows with
 * optional type, group and instance filters, and wraps each row in a FiletableResourceHandle. When
 * data is fetched, the handle's Source builds the package path from the game and package rows. The
 * provider opens that DBPF package once per package id and reads the resource by key. The
 * connection and three per-id caches live for the provider's lifetime. Dispose closes only the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SQLite;

namespace SolneNia.Data.FileDb
{
    public class FiletableResourceProvider : ResourceProvider
    {
        /// <summary>
        /// Properties are filled by matching the column aliases of the FindAll query; ProductType
        /// is not among the selected columns, so FindAll rows keep its default value.
        /// </summary>
        public class ResourceQueryResult
        {
            public uint TypeId { get; set; }
            public uint GroupId { get; set; }
            /// <summary>
            /// Stored as a signed 64-bit value; Instance casts it back to ulong, and FindAll casts
            /// filters to long, so instances above long.MaxValue are compared as the same negative
            /// number.
            /// </summary>
            public long InstanceId { get; set; }
            public int GameId { get; set; }
            public int ResourceId { get; set; }
            public int PackageId { get; set; }
            public ProductType ProductType { get; set; }
        }

        public class FiletableResourceHandle : ResourceHandle
        {
            private readonly ResourceQueryResult mResult;

            public FiletableResourceHandle( FiletableResourceProvider provider, ResourceQueryResult result) : base(provider)
            { mResult = result; }

            public ResourceQueryResult Result => mResult;
            public int Id => mResult.ResourceId;
            public override ulong Instance => (ulong)mResult.InstanceId;
            public override uint Group => mResult.GroupId;
            public override uint Type => mResult.TypeId;
            /// <summary>
            /// The cast holds because the only constructor takes a FiletableResourceProvider.
            /// </summary>
            public FiletableResourceProvider FileTable => (FiletableResourceProvider)Provider;

            /// <summary>
            /// Builds the package file path from the game and package rows. Base game and SDX pick
            /// the Client or Simulation subfolder by package type, except SDX priority 0. DLC uses
            /// the game folder for priority 0 and DeltaPath for priority 1. Every other case falls
            /// through to the game path plus the file name.
            /// </summary>
            public string Source
            {
                get
                {
                    // Both lookups go through the provider caches, so only the first Source call
                    // for a given id reads the database.
                    var g = FileTable.GetGame( Result.GameId );
                    var p = FileTable.GetPackage( Result.PackageId );
                    var path = "";

                    switch (g.ProductType)
                    {
                        case ProductType.Undefined:
                            break;
                        case ProductType.BG:
                            switch (p.Type)
                            {
                                case PackageType.Client:
                                    path = Sims4FileTable.PATH_PACKAGE;
                                    break;
                                case PackageType.Simulation:
                                    path = Sims4FileTable.PATH_SIMULATION;
                                    break;
                            }

                            // For example, with g.Path C:\G and a Client package named X, this
                            // gives C:\G\PATH_PACKAGE\X.package; any other package type leaves
                            // path empty, giving C:\G\X.package.
                            return System.IO.Path.Combine(System.IO.Path.Combine(g.Path, path), p.Filename) + ".package";

                        case ProductType.DLC:
                            switch (p.Priority)
                            {
                                case 0: // Original
                                    return System.IO.Path.Combine(System.IO.Path.Combine(g.Path, path), p.Filename) + ".package";
                                case 1: //Delta
                                    System.IO.Path.Combine(g.DeltaPath, System.IO.Path.GetFileName(g.Path));
                                    // Delta packages are looked up directly under DeltaPath, not
                                    // under the game folder.
                                    return System.IO.Path.Combine(g.DeltaPath, p.Filename) + ".package";
                                default: break;
                            }
                            // DLC packages with any other priority use the fallback below.
                            break;
                        case ProductType.SDX:
                            // Priority 0 packages sit in the product folder itself (see InsertSDX).
                            if (p.Priority == 0) break;
                            switch (p.Type)
                            {
                                case PackageType.Client:
                                    path = Sims4FileTable.PATH_PACKAGE;
                                    break;
                                case PackageType.Simulation:
                                    path = Sims4FileTable.PATH_SIMULATION;
                                    break;
                            }
                            return System.IO.Path.Combine(System.IO.Path.Combine(g.Path, path), p.Filename) + ".package";

                        default:
                            break;
                    }

                    // Reached for Undefined, unknown types, DLC priorities other than 0 or 1, and
                    // SDX priority 0; path is still empty here, so the result is the game folder
                    // plus the file name.
                    return System.IO.Path.Combine(System.IO.Path.Combine(g.Path, path), p.Filename) + ".package";
                }
            }
        }

        /// <summary>
        /// Created lazily from the file table on first use and reused until Dispose.
        /// </summary>
        public SQLiteConnection Connection
        {
            get {
                if (c == null)
                {
                    c = mFiletable.CreateConnection();
                }

                return c;
            }
        }

        /// <summary>
        /// Caches the first Find result per id; later changes to that row are not seen by this
        /// provider.
        /// </summary>
        public Package GetPackage(int package_id)
        {
            if (!mPackageInfoCache.ContainsKey(package_id))
            {
                mPackageInfoCache[package_id] = Connection.Find<Package>(package_id);
            }

            return mPackageInfoCache[package_id];
        }

        public Game GetGame(int game_id)
        {
            if (!mGameCache.ContainsKey(game_id))
            {
                mGameCache[game_id] = Connection.Find<Game>(game_id);
            }

            return mGameCache[game_id];
        }

        /// <summary>
        /// Opened DBPF packages keyed by package id, so each file is opened at most once per
        /// provider.
        /// </summary>
        Dictionary<int, IDBPFPackage> mPackageCache;
        Dictionary<int, Game> mGameCache;
        Dictionary<int, Package> mPackageInfoCache;
        private readonly Sims4FileTable mFiletable;

        SQLiteConnection c = null;

        public FiletableResourceProvider(Sims4FileTable filetable)
        {
            mFiletable = filetable;
			mPackageCache = new Dictionary<int, IDBPFPackage>();
            mGameCache = new Dictionary<int, Game>();
            mPackageInfoCache = new Dictionary<int, Package>();
        }

        /// <summary>
        /// After this, c is null, so a later Connection access would open a new connection.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            if (c != null)
            {
                c.Dispose();
                c = null;
            }
        }

        /// <summary>
        /// Source is computed only on a cache miss, which is the only time the package file is
        /// opened.
        /// </summary>
        public IDBPFPackage GetPackage(FiletableResourceHandle rHandle)
        {
            IDBPFPackage p = null;

            if (mPackageCache.ContainsKey(rHandle.Result.PackageId))
            {
                p = mPackageCache[rHandle.Result.PackageId];
            }
            else
            {
                p = new DBPFPackage(rHandle.Source);
                mPackageCache[rHandle.Result.PackageId] = p;
            }

            return p;
        }

        /// <summary>
        /// Accepts only handles made by this provider type; any other handle fails the cast. The
        /// key is rebuilt from the handle's type, group and instance to find the entry index in the
        /// package.
        /// </summary>
        protected override IPackedResource FetchResourceData(Type t, IResourceHandle resourceHandle, bool useDefault)
        {
            var rHandle = (FiletableResourceHandle)resourceHandle;
            var p = GetPackage(rHandle);

            var i = p.FindKey(new ResourceKey(resourceHandle));
            return p.FetchResource(t, i);
        }

        /// <summary>
        /// Returns the first row in the FindAll sort order (package type, then type, instance,
        /// group), or null when nothing matches.
        /// </summary>
        public override IResourceHandle Find(uint typeId, uint groupId, ulong instanceId)
        {
            return FindAll(typeId, groupId, instanceId).FirstOrDefault();
        }

        /// <summary>
        /// Each non-null filter adds one clause and one parameter in the same order, so the ?
        /// placeholders line up; typeId 5 with instanceId 7 gives WHERE TypeId = ? AND InstanceId =
        /// ? with parameters 5 and 7L.
        /// </summary>
        public override IEnumerable<IResourceHandle> FindAll
            (uint? typeId = null, uint? groupId = null, ulong? instanceId = null, string name = null, bool exactName = false)
        {
            string baseQuery = @" 
SELECT 
r.Id AS ResourceId,
p.Id AS PackageId,
g.Id AS GameId,
r.TypeId,
r.GroupId,
r.InstanceId 

FROM Resource AS r
INNER JOIN Package AS p ON p.Id = r.PackageId
INNER JOIN Game AS g ON g.Id = p.GameId ";

            List<string> strl = new List<string>();
            List<object> objl = new List<object>();

            if (typeId != null)
            {
                strl.Add(" TypeId = ?");
                objl.Add(typeId.Value);
            }

            if (groupId != null)
            {
                strl.Add(" GroupId = ? ");
                objl.Add(groupId.Value);
            }

            if (instanceId != null)
            {
                strl.Add(" InstanceId = ? ");
                objl.Add((long)instanceId.Value);
            }

            if (strl.Any())
            {
                baseQuery += $" WHERE {string.Join(" AND ", strl)}";
            }

            baseQuery += " ORDER BY p.Type, TypeId, InstanceId, GroupId";

            // The query runs here; the Select below is lazy, so handles are created only as the
            // caller enumerates them.
            var results = Connection.Query<ResourceQueryResult>(baseQuery, objl.ToArray());
            

            return results.Select(x => new FiletableResourceHandle(this, x));
        }
    }
}
