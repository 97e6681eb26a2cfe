/*
 * Builds and maintains a SQLite index of the installed game's package files and of catalog
 * metadata read from them, and reports progress through bindable properties. Init scans the base
 * game folder, each pack folder and, when the setting is on, user content folders, all inside one
 * transaction. Each product becomes a Game row, each package file a Package row, and each resource
 * entry a Resource row keyed by type, group and instance; lookup indexes are created at the end.
 * If an existing database disagrees with the disk, Init commits, deletes the file and rebuilds
 * from scratch. The lazy *Items properties then fill per-kind metadata tables from the indexed
 * resources once, reload them on later runs, and append entries from the Mods provider on every
 * load.
 */
using Serilog;
using SQLite;
using SolneNia.Data.FileDb.Models;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Tuning;
using SolneNia.Logging;
using SolneNia.ViewModels;
using SolneNia.Util;
using SolneNia.Data.IO.CAS;

namespace SolneNia.Data.FileDb
{
    /// <summary>
    /// Derives from ViewModelBase so that progress values set during Init (Status, CurrentGame,
    /// GameIndex, package counts) raise property change notifications a view can bind to. An
    /// instance holds the cached metadata lists and the Mods provider. The product list, folder
    /// paths and database path are static and shared by every instance.
    /// </summary>
    public class Sims4FileTable : ViewModelBase
    {
        /// <summary>
        /// Known products the indexer looks for. The single BG entry has no Location; Init takes
        /// its folder from the app's current game path. Each DLC entry's Location is the folder
        /// name searched under the base game folder or under the packs folder. The list is static
        /// and mutable: IncludeUnknownDLC and IncludeSDX append entries at runtime, so it can grow
        /// across Init calls for the life of the process, while their Any checks keep a folder name
        /// from being added twice.
        /// </summary>
        public static List<AssetPathProduct> DLCAssets = new List<AssetPathProduct>()
        {
            new AssetPathProduct() { Type = ProductType.BG, Name = "The Sims 4" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "FP01", Name = "The Sims 4 Holiday Celebration Pack" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP01", Name = "The Sims 4 Outdoor Retreat" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP02", Name = "The Sims 4 Spa Day" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP03", Name = "The Sims 4 Dine Out" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP04", Name = "The Sims 4 Vampires" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP05", Name = "The Sims 4 Parenthood" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP06", Name = "The Sims 4 Jungle Adventure" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP07", Name = "The Sims 4 StrangerVille" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP08", Name = "The Sims 4 Realm of Magic" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP09", Name = "The Sims 4 Star Wars: Journey to Batuu" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP10", Name = "The Sims 4 Dream Home Decorator" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP11", Name = "The Sims 4 My Wedding Stories" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "GP12", Name = "The Sims 4 Werewolves" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP01", Name = "The Sims 4 Luxury Party Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP02", Name = "The Sims 4 Perfect Patio Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP03", Name = "The Sims 4 Cool Kitchen Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP04", Name = "The Sims 4 Spooky Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP05", Name = "The Sims 4 Movie Hangout Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP06", Name = "The Sims 4 Romantic Garden Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP07", Name = "The Sims 4 Kids Room Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP08", Name = "The Sims 4 Backyard Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP09", Name = "The Sims 4 Vintage Glamour Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP10", Name = "The Sims 4 Bowling Night Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP11", Name = "The Sims 4 Fitness Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP12", Name = "The Sims 4 Toddler Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP13", Name = "The Sims 4 Laundry Day Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP14", Name = "The Sims 4 My First Pet" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP15", Name = "The Sims 4 Moschino Stuff" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP16", Name = "The Sims 4 Tiny Living" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP17", Name = "The Sims 4 Nifty Knitting" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP18", Name = "The Sims 4 Paranormal" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP01", Name = "The Sims 4 Get To Work" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP02", Name = "The Sims 4 Get Together" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP03", Name = "The Sims 4 City Living" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP04", Name = "The Sims 4 Cats & Dogs" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP05", Name = "The Sims 4 Seasons" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP06", Name = "The Sims 4 Get Famous" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP07", Name = "The Sims 4 Island Living" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP08", Name = "The Sims 4 Discover University" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP09", Name = "The Sims 4 Eco Lifestyle" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP10", Name = "The Sims 4 Snowy Escape" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP11", Name = "The Sims 4 Cottage Living" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP12", Name = "The Sims 4 High School Years" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP13", Name = "The Sims 4 Growing Together" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP14", Name = "The Sims 4 Horse Ranch" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "EP15", Name = "The Sims 4 For Rent" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP20", Name = "The Sims 4 Throwback Fit Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP21", Name = "The Sims 4 Country Kitchen Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP22", Name = "The Sims 4 Bust The Dust Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP23", Name = "The Sims 4 Courtyard Oasis Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP24", Name = "The Sims 4 Fashion Street Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP25", Name = "The Sims 4 Industrial Loft Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP26", Name = "The Sims 4 Incheon Arrivals Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP28", Name = "The Sims 4 Modern Menswear Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP29", Name = "The Sims 4 Blooming Rooms Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP30", Name = "The Sims 4 Carnaval Streetwear Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP31", Name = "The Sims 4 Décor to the Max Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP32", Name = "The Sims 4 Moonlight Chic Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP33", Name = "The Sims 4 Little Campers Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP34", Name = "The Sims 4 First Fits Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP35", Name = "The Sims 4 Desert Luxe Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP36", Name = "The Sims 4 Pastel Pop Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP37", Name = "The Sims 4 Everyday Clutter Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP38", Name = "The Sims 4 Simtimates Collection Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP39", Name = "The Sims 4 Bathroom Clutter Kit" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP40", Name = "The Sims 4 Greenhouse Haven" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP41", Name = "The Sims 4 Basement Treasures" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP42", Name = "The Sims 4 Grunge Revival" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP43", Name = "The Sims 4 Book Nook" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP44", Name = "The Sims 4 Poolside Splash" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP45", Name = "The Sims 4 Modern Luxe" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP46", Name = "The Sims 4 Home Chef Hustle" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP47", Name = "The Sims 4 Castle Estate" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP48", Name = "The Sims 4 Goth Galore" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP49", Name = "The Sims 4 Crystal Creations" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP50", Name = "The Sims 4 Urban Homage" },
            new AssetPathProduct() { Type = ProductType.DLC, Location = "SP51", Name = "The Sims 4 Party Essentials" },

        };

        /// <summary>
        /// Carries the exception thrown while reading one mod resource to ModLoadingError
        /// subscribers; loading of the other resources continues after the event.
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            private Exception ex;

            public ErrorEventArgs(Exception ex)
            {
                this.ex = ex;
            }

            public Exception Ex => ex;
        }

        /// <summary>
        /// Root folder for the database and the tuning folder; ConnectionString and the
        /// old-database cleanup in Init both resolve against it.
        /// </summary>
        private static string SettingsRoot = AppGlobals.StudioFolder;

        public static string TuningRoot = Path.Combine(SettingsRoot, "Tuning");

        private static string[] OldSettingsRoots = new[]
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SolneNia"),
        };

        /// <summary>
        /// File names of earlier database files; Init deletes each one it finds under SettingsRoot
        /// before opening the current file, and names that are absent are skipped.
        /// </summary>
        private static string[] OldDatabases = new[]
        {
            "TS4.sqlite",
            "SolneNia.sqlite",
            "SolneNia_v1.0.sqlite",
            "SolneNia_v1.1.sqlite",
            "SolneNia_v1.2.sqlite",
            "SolneNia_v1.3.sqlite",
            "SolneNia_v2.0.sqlite",
            "SolneNia_v2.1.sqlite",
            "SolneNia_v3.0.sqlite",
            "SolneNia_v3.1.sqlite",
            "SolneNia_v3.3.sqlite",
            "SolneNia_v3.4.sqlite",
            "SolneNia_v3.5.sqlite",
        };

        private static string[] OtherDatabases = new[]
        {
            "SolneNia_v1.1.sqlite"
        };

        /// <summary>
        /// Holds the file path of the current database, which is passed directly to
        /// SQLiteConnection, File.Exists and File.Delete. A new file name makes Init find no file,
        /// set is_reinit and build a fresh database; listing the previous name in OldDatabases gets
        /// that file deleted on the next Init.
        /// </summary>
        public static string ConnectionString = Path.Combine(SettingsRoot, "SolneNia_v3.6.sqlite");

        public const string PACKAGE_EXT = ".package";


        /// <summary>
        /// Run by CreateConnection on every new connection; IF EXISTS makes each statement a no-op
        /// once the index is gone, so repeating them is harmless.
        /// </summary>
        private static string[] StartupCommands = new string[]
        {
            "DROP INDEX IF EXISTS [Package_Priority]",
            "DROP INDEX IF EXISTS [Resource_All]",
            "DROP INDEX IF EXISTS [Resource_GroupId]",
            "DROP INDEX IF EXISTS [Resource_PackageId]",
        };

        /// <summary>
        /// Run once near the end of Init, inside its transaction, after every Resource row is
        /// written. When the database is being built from a deleted file these indexes do not exist
        /// yet, so the bulk REPLACE statements run without maintaining them. IF NOT EXISTS makes
        /// the commands no-ops on runs where the indexes already exist.
        /// </summary>
        private static string[] PostInitCommands = new string[]
        {
            "CREATE INDEX IF NOT EXISTS [Resource_TGI] ON [Resource] ([TypeId],[GroupId],[InstanceId])",
            "CREATE INDEX IF NOT EXISTS [Resource_TI] ON [Resource] ([TypeId],[InstanceId])",
            "CREATE INDEX IF NOT EXISTS [Resource_TypeId] ON [Resource] ([TypeId])",
            "CREATE INDEX IF NOT EXISTS [Resource_InstanceId] ON [Resource] ([InstanceId])",
        };

        /// <summary>
        /// Guards only the ObjectItems getter; the other lazy properties read and fill their caches
        /// without a lock.
        /// </summary>
        private object objLock = new();

        /// <summary>
        /// Folders relative to an install root: Data/Client and Data/Simulation hold package files,
        /// Game/Bin the binaries.
        /// </summary>
        public static string PATH_PACKAGE = Path.Combine("Data", "Client");
        public static string PATH_SIMULATION = Path.Combine("Data", "Simulation");
        public static string PATH_GAME = Path.Combine("Game", "Bin");

        /// <summary>
        /// Backing field for Mods; when non-null, InitializeMetadata appends that provider's
        /// resources to every list it builds.
        /// </summary>
        private IResourceProvider mMods;

        /// <summary>
        /// Folder named Recolorables beside the running assembly; a mod package whose directory
        /// string equals this exactly is marked StudioRecolorable.
        /// </summary>
        private static string RecolorableDirectory = Path.Combine(Path.GetDirectoryName(typeof(Sims4FileTable).Assembly.Location), "Recolorables");



        public Sims4FileTable()
        {
            // Ready is the enum's first member and so already the value of mStatus, which makes
            // the setter's equality check return early here without raising any event.
            _ = this.Status = States.Ready;
        }

        /// <summary>
        /// Deletes the database file and rebuilds it with is_reinit true, so every product found is
        /// inserted instead of being treated as a mismatch. File.Delete raises no error for a
        /// missing file but does throw when the file exists and cannot be removed, which aborts the
        /// rebuild.
        /// </summary>
        public void ReInit(bool load_simulation)
        {
            // delete throws in case the db exists but are not access, we want that anyway
            File.Delete(ConnectionString);
            Init(load_simulation, true);
        }

        /// <summary>
        /// Synchronizes the database with the installed products. With is_reinit true rows are
        /// inserted freely; with false an existing database is only checked, and any product that
        /// is new or changed sets failurePresent, which after the commit triggers ReInit. Example:
        /// the database lists the base game and two packs and a third pack is now installed;
        /// InsertDLC inserts its Game row and returns false, the loop breaks, the transaction
        /// commits, then ReInit deletes the file and runs Init again, which indexes all three
        /// packs.
        /// </summary>
        public void Init(bool load_simulation = true, bool is_reinit = false)
        {
            this.Status = States.Loading;
            // Removes files of earlier database versions from SettingsRoot; only names that exist
            // are deleted.
            foreach (string fname in OldDatabases)
            {
                string fname1 = Path.Combine(SettingsRoot, fname);
                if (File.Exists(fname1))
                {
                    File.Delete(fname1);
                }
            }

            List<AssetPathProduct> dlc_Assets = DLCAssets;
            // Taken before IncludeUnknownDLC and IncludeSDX append entries further down in this
            // method.
            this.TotalGames = dlc_Assets.Count;

            int n_game = 0;
            bool failurePresent = false;

            // Backwards forwards compatibility: the database scheme is append only and adds new tables
            // and columns, because SQLite-net is based on reflection and the code is a mix of old and new code

            if (!File.Exists(ConnectionString))
            {
                // A missing file means a fresh database, so newly inserted products must not count
                // as failures. The check has to come before CreateConnection, because opening a
                // SQLiteConnection creates the file.
                is_reinit = true;
            }

            // One connection and one transaction cover every insert below, so Game rows inserted
            // earlier in the run are visible to later lookups on the same connection, and an
            // exception rolls the whole scan back.
            using (SQLiteConnection connection = CreateConnection())
            {
                connection.BeginTransaction();

                try
                {
                    AssetPathProduct bg_path = dlc_Assets.FirstOrDefault(x => x.Type == ProductType.BG);
                    // The base game's folder comes from app settings, not from DLCAssets. An empty
                    // value skips both InsertGame passes; if the database then holds no BG row
                    // either, the pack and SDX scans are skipped as well.
                    bg_path.ActualLocation = SolneNia.Shared.AppModel.Instance.CurrentGamePath;
                    this.CurrentGame = bg_path.Name;
                    this.GameIndex = ++n_game;
                    string bg_install = bg_path.ActualLocation;
                    bool addedBaseGame = false;
                    if (!string.IsNullOrEmpty(bg_install))
                    {
                        // First pass with delta false: inserts or verifies the base game's Game
                        // row and registers its non-Delta packages; addedBaseGame becomes true
                        // only when packages were actually registered in this run.
                        if (!this.InsertGame(connection, bg_path.Name, bg_install, is_reinit, load_simulation, false, ref addedBaseGame))
                        {
                            failurePresent = true;
                        }
                    }

                    // Read back from the database rather than taken from bg_install, so packs are
                    // resolved relative to the stored base game path even when the settings path
                    // is empty or its folder is missing now.
                    Game BGGame = connection.Table<Game>().FirstOrDefault(x => x.ProductType == ProductType.BG);
                    if (BGGame != null)
                    {
                        this.IncludeUnknownDLC(BGGame);
                        // Packs are processed in Location order (EP, then FP, GP and SP folders),
                        // so their Package and Resource rows are written in that order.
                        foreach (AssetPathProduct product in from x in DLCAssets
                                                             where x.Type == ProductType.DLC
                                                             orderby x.Location
                                                             select x)
                        {
                            this.CurrentGame = product.Name;
                            this.GameIndex = ++n_game;
                            // First candidate is the Location folder under the base game path,
                            // e.g. base path C:\Game and Location EP01 give C:\Game\EP01, with the
                            // delta folder C:\Game\Delta\EP01. deltaPath is taken from this first
                            // candidate and is not recomputed when the packs-folder fallback below
                            // is used.
                            string dlc_install = Path.Combine(BGGame.Path, product.Location);
                            string deltaPath = Path.Combine(Directory.GetParent(dlc_install).FullName, "Delta", Path.GetFileName(dlc_install));

                            if (!Directory.Exists(dlc_install))
                            {
                                // Falls back to the packs folder two levels above the base game
                                // path. GetDirectoryName returns null at a drive root, and then
                                // the pack is skipped.
                                string parentFolder = Path.GetDirectoryName(Path.GetDirectoryName(BGGame.Path));
                                if (parentFolder == null)
                                {
                                    continue;
                                }

                                dlc_install = Path.Combine(parentFolder, TheDraneto.PacksFolder, product.Location);
                                if (!Directory.Exists(dlc_install))
                                {
                                    continue;
                                }
                            }

                            // Only folders that contain Version.ini count as installed packs;
                            // other folders are passed over.
                            if (File.Exists(Path.Combine(dlc_install, "Version.ini")))
                            {
                                if (!string.IsNullOrEmpty(dlc_install))
                                {
                                    // The first pack that fails ends the loop, leaving later packs
                                    // unexamined; the database is rebuilt from scratch after the
                                    // commit in any case.
                                    if (!this.InsertDLC(connection, product.Name, dlc_install, deltaPath, is_reinit, true))
                                    {
                                        failurePresent = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // Adds one SDX entry per folder in the user content path when LoadSDX is
                        // on; each is then inserted with its Client subfolder passed as the delta
                        // path.
                        this.IncludeSDX(BGGame);
                        foreach (AssetPathProduct product in from x in DLCAssets
                                                             where x.Type == ProductType.SDX
                                                             select x)
                        {
                            this.CurrentGame = product.Name;
                            this.GameIndex = ++n_game;
                            string sdx_install = Path.Combine(this.SDXPath, product.Location);
                            string deltaPath = Path.Combine(sdx_install, "Client");
                            if (!string.IsNullOrEmpty(sdx_install) && !this.InsertSDX(connection, product.Name, sdx_install, deltaPath, is_reinit, true))
                            {
                                failurePresent = true;
                                break;
                            }
                        }
                    }

                    // Second pass with delta true, after all packs and SDX content: registers the
                    // base game's Delta packages with priority 1. InsertGame only does this when
                    // the first pass registered packages in this run; otherwise it returns true
                    // without inserting anything.
                    if (!string.IsNullOrEmpty(bg_install))
                    {
                        if (!this.InsertGame(connection, bg_path.Name, bg_install, is_reinit, load_simulation, true, ref addedBaseGame))
                        {
                            failurePresent = true;
                        }
                    }

                    // Creates the lookup indexes after the bulk inserts.
                    foreach (string command in PostInitCommands)
                    {
                        int r = connection.Execute(command);
                    }

                    // The commit happens even when failurePresent is set; the rebuild below
                    // deletes the file, so that partial data does not survive.
                    connection.Commit();
                }
                catch (Exception ex)
                {
                    // On any exception Status becomes Cancelled, the transaction is rolled back
                    // and the exception is rethrown, so a failing Init never reaches ReInit or the
                    // Finished state.
                    this.Status = States.Cancelled;
                    BRADATOLog.Instance.Log(ex);
                    connection.Rollback();
                    throw;
                }
            }

            // Any failure indicates that there is invalid information in the database, so recreate it
            // Deleting is valid here because you cant have any foreign key constrained data in the database
            if (failurePresent)
            {
                // Deleting the file and rerunning Init with is_reinit true rebuilds every product
                // from scratch; the nested call also sets Finished and Ready before control
                // returns here.
                this.ReInit(load_simulation);
            }

            // Setting Finished and then Ready raises two StatusChanged events, so listeners see
            // completion even though the resting state is Ready.
            this.Status = States.Finished;
            this.Status = States.Ready;
        }

        /// <summary>
        /// Registers pack folders that DLCAssets does not list: any subfolder holding a
        /// Version.ini, under the base game folder or under the packs folder two levels above it.
        /// Each becomes a DLC entry named after its folder, so the pack loop in Init indexes it
        /// like the listed packs.
        /// </summary>
        private void IncludeUnknownDLC(Game bg)
        {
            string gameFolder = bg.Path;
            List<string> gameFolders = new();
            if (Directory.Exists(gameFolder))
            {
                gameFolders.Add(gameFolder);
            }

            string parentFolder = Path.GetDirectoryName(Path.GetDirectoryName(bg.Path));
            if (parentFolder != null)
            {
                string dlcFolder = Path.Combine(parentFolder, TheDraneto.PacksFolder);
                if (Directory.Exists(dlcFolder))
                {
                    gameFolders.Add(dlcFolder);
                }
            }

            foreach (string folder in gameFolders)
            {
                foreach (string dlc_install in Directory.EnumerateDirectories(folder))
                {
                    if (File.Exists(Path.Combine(dlc_install, "Version.ini")))
                    {
                        // Matching is by folder name against Location, so a listed pack found in
                        // either folder is not added again, and repeated Init calls do not
                        // duplicate entries.
                        if (!DLCAssets.Any(x => x.Location == Path.GetFileName(dlc_install)))
                        {
                            string dlcName = Path.GetFileName(dlc_install);
                            DLCAssets.Add(new AssetPathProduct { Location = dlcName, ActualLocation = dlcName, Name = dlcName, Type = ProductType.DLC });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Folder named content under the documents path from app settings; InitializeMetadata
        /// builds the same path to tell user content packages apart from other mod packages.
        /// </summary>
        public string SDXPath => Path.Combine(SolneNia.Shared.AppModel.Instance.Settings.SimsDocumentsPath, "content");

        /// <summary>
        /// Does nothing unless the LoadSDX setting is on. Unlike packs, no Version.ini is required:
        /// every subfolder of SDXPath becomes an SDX entry, in name order, unless its name already
        /// matches a Location.
        /// </summary>
        private void IncludeSDX(Game bg)
        {
            if (!Settings.Default.LoadSDX)
            {
                return;
            }

            string simPath = SDXPath;

            foreach (string folder in new[] { simPath })
            {
                if (Directory.Exists(folder))
                {
                    foreach (string dlc_install in Directory.EnumerateDirectories(folder).OrderBy(x => Path.GetFileName(x)))
                    {
                        if (!DLCAssets.Any(x => x.Location == Path.GetFileName(dlc_install)))
                        {
                            string dlcName = Path.GetFileName(dlc_install);
                            DLCAssets.Add(new AssetPathProduct { Location = dlcName, ActualLocation = dlcName, Name = dlcName, Type = ProductType.SDX });
                        }
                    }
                }
            }
        }

        #region BGDB Content Metadata

        /// <summary>
        /// Object catalog metadata, built on first access and then cached. The lock makes
        /// concurrent first reads run InitObjects only once; calling InitObjects directly rebuilds
        /// the cache.
        /// </summary>
        public IEnumerable<ObjectContentMetadata> ObjectItems
        {
            get
            {
                lock (this.objLock)
                {
                    if (this.objects == null)
                    {
                        this.InitObjects();
                    }

                    return this.objects;
                }
            }
        }

        /// <summary>
        /// Each *Items property follows the same pattern: a null backing list triggers
        /// InitializeMetadata for that resource type, and the result, with the mod entries present
        /// at that moment, stays cached until the matching Init method or a direct
        /// InitializeMetadata assignment refreshes it.
        /// </summary>
        public IEnumerable<FloorContentMetadata> FloorItems
        {
            get
            {
                if (this.floors == null)
                {
                    this.InitFloors();
                }

                return this.floors;
            }
        }

        /// <summary>
        /// Rebuilds the cached floor list, re-reading Mods; the other Init methods below do the
        /// same for their kinds.
        /// </summary>
        public void InitFloors()
        {
            this.floors = this.InitializeMetadata<FloorResource, FloorContentMetadata>();
        }

        public IEnumerable<FoundationContentMetadata> FoundationItems
        {
            get
            {
                if (this.foundations == null)
                {
                    this.InitFoundations();
                }

                return this.foundations;
            }
        }

        public void InitFoundations()
        {
            this.foundations = this.InitializeMetadata<FoundationResource, FoundationContentMetadata>();
        }

        public IEnumerable<PlatformContentMetadata> PlatformItems
        {
            get
            {
                if (this.platforms == null)
                {
                    this.InitPlatforms();
                }

                return this.platforms;
            }
        }

        public IEnumerable<FriezeContentMetadata> FriezeItems
        {
            get
            {
                if (this.friezes == null)
                {
                    this.friezes = this.InitializeMetadata<FriezeResource, FriezeContentMetadata>();
                }

                return this.friezes;
            }
        }

        public IEnumerable<RailingContentMetadata> RailingItems
        {
            get
            {
                if (this.railings == null)
                {
                    this.railings = this.InitializeMetadata<RailingResource, RailingContentMetadata>();
                }

                return this.railings;
            }
        }

        public IEnumerable<PoolTrimContentMetadata> PoolTrimItems
        {
            get
            {
                if (this.poolTrims == null)
                {
                    this.poolTrims = this.InitializeMetadata<PoolTrimResource, PoolTrimContentMetadata>();
                }

                return this.poolTrims;
            }
        }

        public IEnumerable<StairsContentMetadata> StairsItems
        {
            get
            {
                if (this.stairs == null)
                {
                    this.stairs = this.InitializeMetadata<StairsResource, StairsContentMetadata>();
                }

                return this.stairs;
            }
        }

        public IEnumerable<SpandrelContentMetadata> SpandrelItems
        {
            get
            {
                if (this.spandrels == null)
                {
                    this.spandrels = this.InitializeMetadata<SpandrelResource, SpandrelContentMetadata>();
                }

                return this.spandrels;
            }
        }

        public IEnumerable<HalfWallTrimContentMetadata> HalfWallTrimItems
        {
            get
            {
                if (this.halfWallTrims == null)
                {
                    this.halfWallTrims = this.InitializeMetadata<HalfWallTrimResource, HalfWallTrimContentMetadata>();
                }

                return this.halfWallTrims;
            }
        }

        public IEnumerable<WallTrimContentMetadata> WallTrimItems
        {
            get
            {
                if (this.wallTrims == null)
                {
                    this.wallTrims = this.InitializeMetadata<WallTrimResource, WallTrimContentMetadata>();
                }

                return this.wallTrims;
            }
        }

        public IEnumerable<FloorTrimContentMetadata> FloorTrimItems
        {
            get
            {
                if (this.floorTrims == null)
                {
                    this.floorTrims = this.InitializeMetadata<FloorTrimResource, FloorTrimContentMetadata>();
                }

                return this.floorTrims;
            }
        }

        public IEnumerable<DecoTrimContentMetadata> DecoTrimItems
        {
            get
            {
                if (this.decoTrims == null)
                {
                    this.decoTrims = this.InitializeMetadata<DecoTrimResource, DecoTrimContentMetadata>();
                }

                return this.decoTrims;
            }
        }

        public IEnumerable<RoofTrimContentMetadata> RoofTrimItems
        {
            get
            {
                if (this.roofTrims == null)
                {
                    this.roofTrims = this.InitializeMetadata<RoofTrimResource, RoofTrimContentMetadata>();
                }

                return this.roofTrims;
            }
        }

        public IEnumerable<LadderContentMetadata> LadderItems
        {
            get
            {
                if (this.ladders == null)
                {
                    this.ladders = this.InitializeMetadata<SolneNia.Shared.LadderResource, LadderContentMetadata>();
                }

                return this.ladders;
            }
        }

        public IEnumerable<FountainTrimContentMetadata> FountainTrimItems
        {
            get
            {
                if (this.fountainTrims == null)
                {
                    this.fountainTrims = this.InitializeMetadata<FountainTrimResource, FountainTrimContentMetadata>();
                }

                return this.fountainTrims;
            }
        }

        public IEnumerable<ColumnContentMetadata> ColumnItems
        {
            get
            {
                if (this.columns == null)
                {
                    this.columns = this.InitializeMetadata<ColumnResource, ColumnContentMetadata>();
                }

                return this.columns;
            }
        }


        public IEnumerable<FenceContentMetadata> FenceItems
        {
            get
            {
                if (this.fences == null)
                {
                    this.InitFences();
                }

                return this.fences;
            }
        }

        public void InitPlatforms()
        {
            this.platforms = this.InitializeMetadata<SolneNia.Shared.PlatformResource, PlatformContentMetadata>();
        }

        public void InitFences()
        {
            this.fences = this.InitializeMetadata<FenceResource, FenceContentMetadata>();
        }

        public IEnumerable<RoofPatternContentMetadata> RoofPatternItems
        {
            get
            {
                if (this.roofpatterns == null)
                {
                    this.InitRoofPatterns();
                }

                return this.roofpatterns;
            }
        }

        public void InitRoofPatterns()
        {
            this.roofpatterns = this.InitializeMetadata<RoofPatternResource, RoofPatternContentMetadata>();
        }

        public IEnumerable<RoofContentMetadata> RoofItems
        {
            get
            {
                if (this.roofs == null)
                {
                    this.InitRoofs();
                }

                return this.roofs;
            }
        }

        public void InitRoofs()
        {
            this.roofs = this.InitializeMetadata<RoofResource, RoofContentMetadata>();
        }

        public IEnumerable<TerrainContentMetadata> TerrainPaintItems
        {
            get
            {
                if (this.terrain_paints == null)
                {
                    this.InitTerrainPaints();
                }

                return this.terrain_paints;
            }
        }

        public void InitTerrainPaints()
        {
            this.terrain_paints = this.InitializeMetadata<TerrainPaintResource, TerrainContentMetadata>();
        }

        public IEnumerable<WallContentMetadata> Walls
        {
            get
            {
                if (this.walls == null)
                {
                    this.InitWalls();
                }

                return this.walls;
            }
        }

        public void InitWalls()
        {
            this.walls = this.InitializeMetadata<WallResource, WallContentMetadata>();
        }

        #endregion


        /// <summary>
        /// Caches behind the *Items properties, one per catalog kind; null means not yet loaded.
        /// </summary>
        private List<ObjectContentMetadata> objects;
        private List<FloorContentMetadata> floors;
        private List<FoundationContentMetadata> foundations;
        private List<PlatformContentMetadata> platforms;
        private List<FriezeContentMetadata> friezes;
        private List<RailingContentMetadata> railings;
        private List<PoolTrimContentMetadata> poolTrims;
        private List<StairsContentMetadata> stairs;
        private List<SpandrelContentMetadata> spandrels;
        private List<HalfWallTrimContentMetadata> halfWallTrims;
        private List<WallTrimContentMetadata> wallTrims;
        private List<FloorTrimContentMetadata> floorTrims;
        private List<DecoTrimContentMetadata> decoTrims;
        private List<RoofTrimContentMetadata> roofTrims;
        private List<LadderContentMetadata> ladders;
        private List<FountainTrimContentMetadata> fountainTrims;
        private List<ColumnContentMetadata> columns;
        private List<FenceContentMetadata> fences;
        private List<RoofPatternContentMetadata> roofpatterns;
        private List<RoofContentMetadata> roofs;
        private List<TerrainContentMetadata> terrain_paints;
        private List<WallContentMetadata> walls;


        /// <summary>
        /// Empties a metadata table and removes its entry from sqlite_sequence, so AUTOINCREMENT
        /// keys start again from 1 when the table is refilled.
        /// </summary>
        private void ClearTable<TTable>(SQLiteConnection connection)
        {
            var mapping = connection.GetMapping<TTable>();
            _ = connection.Execute("DELETE FROM " + mapping.TableName);
            _ = connection.Execute("DELETE FROM sqlite_sequence WHERE name =  '" + mapping.TableName + "'");
        }

        /// <summary>
        /// Invoked once for each mod resource that throws while InitializeMetadata reads it.
        /// </summary>
        public EventHandler<ErrorEventArgs> ModLoadingError;

        /// <summary>
        /// Looks up which metadata type stores resources of this type id; an id missing from the
        /// registry gives false without opening the database.
        /// </summary>
        public bool IsGamePrototype(uint type_id, ulong prototype)
        {
            if (ContentMetadata.MetadataTypeRegistry.ContainsKey(type_id))
            {
                Type meta_type = ContentMetadata.MetadataTypeRegistry[type_id];
                return this.IsGamePrototype(meta_type, prototype);
            }

            return false;
        }

        /// <summary>
        /// Counts rows in that metadata type's table whose PrototypeId equals proto as 16
        /// zero-padded uppercase hex digits, e.g. 0x2A is queried as 000000000000002A, so stored
        /// values must use the same text form. Opening the connection also runs every CreateTable
        /// call.
        /// </summary>
        public bool IsGamePrototype(Type meta_type, ulong proto)
        {
            using SQLiteConnection connection = CreateConnection();
            string hex_proto = $"{proto:X16}";
            TableMapping table = connection.GetMapping(meta_type, CreateFlags.None);
            int count = connection.ExecuteScalar<int>($"SELECT COUNT(*) FROM {table.TableName} WHERE PrototypeId = ?", new object[] { hex_proto });
            return count > 0;
        }

        /// <summary>
        /// Returns the metadata list for one resource kind, using the database as a cache. On first
        /// use, or after a metadata version change, it reads every matching resource from the
        /// indexed game files, builds a TMetadata and its tags, and saves both; later calls load
        /// the rows and reattach tags. Mod entries are appended in memory on each call and never
        /// written. extra_func, when given, computes arguments once per call that are passed to
        /// each game-file Initialize.
        /// </summary>
        public List<TMetadata> InitializeMetadata<TResource, TMetadata>(Func<FiletableResourceProvider, object[]> extra_func = null) where TResource : PackedResource, new() where TMetadata : ContentMetadata, new()
        {
            // TResource must declare a public static field named Type holding a uint; it is read
            // by reflection and serves both to find resources and as the TypeId of this kind's
            // ContentTag rows.
            uint type = (uint)typeof(TResource).GetField("Type").GetValue(null);
            List<TMetadata> result = new List<TMetadata>();
            List<ContentTag> contentTags = new List<ContentTag>();
            using (SQLiteConnection connection = this.CreateConnection())
            {
                result.AddRange(connection.Table<TMetadata>());
                // One stale row invalidates the whole kind: all of its rows and this type's tags
                // are deleted, so the block below rebuilds everything with the current metadata
                // version.
                if (result.Any(x => x.MetadataVersion != x.CurrentMetadataVersion()))
                {
                    result.Clear();
                    this.ClearTable<TMetadata>(connection);
                    _ = connection.Execute("delete from ContentTag where typeId = ?", type);
                }

                // Also runs whenever the table is simply empty, e.g. on first use; if the game
                // files hold no resources of this type nothing is saved, and the scan repeats on
                // every call.
                if (!result.Any())
                {
                    using (FiletableResourceProvider provider = new FiletableResourceProvider(this))
                    {
                        object[] func_args = System.Array.Empty<object>();
                        if (extra_func != null)
                        {
                            func_args = extra_func(provider);
                        }

                        foreach (FiletableResourceProvider.FiletableResourceHandle input in provider.FindAll(type).Cast<FiletableResourceProvider.FiletableResourceHandle>().ToArray())
                        {
                            // Each handle is checked for null before use, since Cast lets null
                            // elements through.
                            if (input is not null)
                            {
                                // Initialized stays false until Initialize has run; a resource
                                // whose data reads as null is skipped and gets no row or tags.
                                TMetadata cmeta = new TMetadata()
                                {
                                    GameId = input.Result.GameId,
                                    Instance = (long)input.Instance,
                                    Initialized = false,
                                };
                                TResource data = input.Data<TResource>();
                                if (data is not null)
                                {
                                    cmeta.Initialize(data, provider, func_args);
                                    IEnumerable<ContentTag> tags = GetTags(data);
                                    cmeta.MetadataVersion = cmeta.CurrentMetadataVersion();
                                    cmeta.Tags = tags.ToArray();
                                    cmeta.Initialized = true;
                                    result.Add(cmeta);
                                    contentTags.AddRange(cmeta.Tags);
                                }
                            }
                        }
                    }

                    // Both lists are written with runInTransaction true. Tags are stored
                    // separately and found again on later runs by type id and instance.
                    _ = connection.InsertAll(result, true);
                    _ = connection.InsertAll(contentTags, true);
                }
                else
                {
                    DateTime time1 = DateTime.Now;
                    // Groups this type's tags by resource instance once, so each metadata row
                    // needs a dictionary lookup instead of its own query.
                    Dictionary<long, IGrouping<long, ContentTag>> all_tags = connection.Table<ContentTag>().Where(x => x.TypeId == type).GroupBy(x => x.Instance).ToDictionary(x => x.Key, x => x);
                    foreach (TMetadata meta in result)
                    {
                        if (all_tags.TryGetValue(meta.Instance, out IGrouping<long, ContentTag> tags))
                        {
                            meta.Tags = tags.ToArray();
                        }
                        else
                        {
                            // Rows without stored tags get an empty array, never null.
                            meta.Tags = new ContentTag[0];
                        }
                    }

                    TimeSpan time2 = DateTime.Now - time1;
                }
            }

            // Mod resources are read on every call and added after the game-file entries, whether
            // those came from the scan or from the database.
            if (Mods is not null)
            {
                IEnumerable<PackageResourceProviderBase.PackageResourceHandle> inputs = Mods.FindAll(type).Cast<PackageResourceProviderBase.PackageResourceHandle>();
                int n_resource = 0;
                using (FiletableResourceProvider fs = new FiletableResourceProvider(this))
                {
                    // Initialize for mod resources receives a provider that combines the Mods
                    // provider and the indexed game files, instead of the file table alone.
                    CompositeResourceProvider composite = new CompositeResourceProvider(null);
                    composite.Add(Mods);
                    composite.Add(fs);
                    // Lowercased here and compared against the lowercased package path below,
                    // which makes the test case-insensitive.
                    string contentPath = Path.Combine(SolneNia.Shared.AppModel.Instance.Settings.SimsDocumentsPath, "content").ToLower();
                    foreach (PackageResourceProviderBase.PackageResourceHandle input in inputs)
                    {
                        try
                        {
                            TResource data = input.Data<TResource>();
                            TMetadata cmeta = new TMetadata();
                            cmeta.Initialize(data, composite);
                            cmeta.MetadataVersion = cmeta.CurrentMetadataVersion();
                            cmeta.Tags = GetTags(data).ToArray();
                            cmeta.Initialized = true;
                            // Instance comes from the resource key for mod entries, whereas
                            // game-file entries take it from the handle.
                            cmeta.Instance = (long)data.Key.Instance;

                            // The package file name is recorded only for packages outside the user
                            // content folder; a package whose path contains the content folder
                            // path gets no PackageName.
                            if (!string.IsNullOrWhiteSpace(input.PackageName) && !input.PackageName.ToLower().Contains(contentPath))
                            {
                                cmeta.PackageName = Path.GetFileNameWithoutExtension(input.PackageName);
                            }

                            // Compared as exact strings, so a difference in letter case or a
                            // trailing separator means no match.
                            if (Path.GetDirectoryName(input.PackageName) == RecolorableDirectory)
                            {
                                cmeta.StudioRecolorable = true;
                            }

                            result.Add(cmeta);

                            n_resource++;

                        }
                        catch (Exception ex)
                        {
                            // A failing mod resource is logged, reported through ModLoadingError
                            // and skipped; the remaining resources still load.
                            BRADATOLog.Instance.Log(ex);
                            this.OnModLoadError(ex);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds ContentTag rows carrying the resource's type and instance. Buy/build resources
        /// drop duplicate tag entries before taking their values, CAS parts drop duplicate numeric
        /// values; any other resource gets no tags.
        /// </summary>
        private static IEnumerable<ContentTag> GetTags(IPackedResource data)
        {
            switch (data)
            {
                case IBuyBuildCatalogResource bb:
                    return bb.Common.Tags.Distinct().Select(x => new ContentTag() { Tag = x.TagValue.Value, Instance = (long)data.Key.Instance, TypeId = data.Key.Type });
                case CASPartResource cas:
                    return cas.Tags.Select(x => x.TagValueNumber.Value).Distinct().Select(x => new ContentTag() { Tag = x, Instance = (long)data.Key.Instance, TypeId = data.Key.Type });
                default:
                    return Enumerable.Empty<ContentTag>();
            }
        }

        /// <summary>
        /// Calls subscribers synchronously on the thread that is loading metadata.
        /// </summary>
        protected void OnModLoadError(Exception ex)
        {
            if (this.ModLoadingError is not null)
            {
                this.ModLoadingError(this, new ErrorEventArgs(ex));
            }
        }

        /// <summary>
        /// Rebuilds the object cache; ObjectItems calls this under objLock, but direct callers run
        /// it without the lock.
        /// </summary>
        public void InitObjects()
        {
            this.objects = this.InitializeMetadata<ObjectCatalogResource, ObjectContentMetadata>();
        }

        #region TunableResources

        /// <summary>
        /// Creates TuningRoot when missing, then loads tuning metadata the same way as the catalog
        /// kinds.
        /// </summary>
        public void InitTuning()
        {
            if (!Directory.Exists(TuningRoot))
            {
                _ = Directory.CreateDirectory(TuningRoot);
            }

            this.tuning_items = this.InitializeMetadata<CombinedBinaryTuningResource, TuningMetadata>();
        }

        private IEnumerable<TuningMetadata> tuning_items;
        public IEnumerable<TuningMetadata> TuningItems
        {
            get
            {
                if (this.tuning_items == null)
                {
                    this.InitTuning();
                }

                return this.tuning_items;
            }
        }

        #endregion

        #region Animations

        private IEnumerable<ClipContentMetadata> animation_items;

        public IEnumerable<ClipContentMetadata> AnimationItems
        {
            get
            {
                if (this.animation_items == null)
                {
                    this.InitAnimation();
                }

                return this.animation_items;
            }
        }
        public void InitAnimation()
        {
            this.animation_items = this.InitializeMetadata<ClipHeaderResource, ClipContentMetadata>();
        }

        private IEnumerable<CASContentMetadata> cas_items;

        public void InitCAS()
        {
            this.cas_items = this.InitializeMetadata<CASPartResource, CASContentMetadata>();
        }

        public IEnumerable<CASContentMetadata> CASItems
        {
            get
            {
                if (this.cas_items == null)
                {
                    this.InitCAS();
                }

                return this.cas_items;
            }
        }

        /// <summary>
        /// Writes ClipContentMetadata rows directly from clip resources: only clips whose Id has no
        /// row yet are read, and new rows get just Instance and Name, so existing rows are never
        /// refreshed. All inserts share one transaction; an exception rolls back the whole batch
        /// and is logged, not rethrown, unlike in Init.
        /// </summary>
        public void _InitAnimation()
        {
            FiletableResourceProvider.FiletableResourceHandle[] clips;
            using (FiletableResourceProvider provider1 = new FiletableResourceProvider(this))
            {
                // Handles are collected first, before the connection and transaction are opened.
                clips = provider1.FindAllByType(ClipResource.Type).Cast<FiletableResourceProvider.FiletableResourceHandle>().ToArray();
            }

            int n_count = 0;
            using (SQLiteConnection connection = this.CreateConnection())
            {
                connection.BeginTransaction();

                try
                {
                    foreach (FiletableResourceProvider.FiletableResourceHandle clip in clips)
                    {
                        ClipContentMetadata existingClip = connection.Find<ClipContentMetadata>(clip.Id);
                        if (existingClip is null)
                        {
                            ClipHeaderResource hdr = clip.Data<ClipHeaderResource>();

                            existingClip = new ClipContentMetadata()
                            {
                                Instance = clip.Id,
                                Name = hdr.ClipName,
                            };
                            int v = connection.InsertOrReplace(existingClip);
                        }

                        n_count++;
                    }
                    connection.Commit();
                }
                catch (Exception ex)
                {
                    BRADATOLog.Instance.Log(ex);
                    connection.Rollback();
                }
            }
        }
        #endregion


        /// <summary>
        /// Status values used by Init: Ready at rest, Loading while scanning, Finished briefly at
        /// the end, Cancelled when an exception aborted the scan.
        /// </summary>
        public enum States
        {
            Ready,

            Loading,

            Finished,

            Cancelled
        }

        public event EventHandler<StatusChangedEventArgs> StatusChanged;

        /// <summary>
        /// Called by the Status setter with the state's name, e.g. Loading.
        /// </summary>
        protected void OnStatusChanged(string status)
        {
            if (this.StatusChanged is not null)
            {
                this.StatusChanged(this, new StatusChangedEventArgs(status));
            }
        }

        /// <summary>
        /// Opens a new connection to the database file, creating the file if absent, then runs
        /// CreateTable for every model; in SQLite-net this creates missing tables and adds missing
        /// columns but drops nothing, matching the append-only schema rule noted in Init. The
        /// caller owns the connection and must dispose it.
        /// </summary>
        public SQLiteConnection CreateConnection()
        {
            // The second argument makes SQLite-net store DateTime values as ticks.
            SQLiteConnection connection = new SQLiteConnection(ConnectionString, true);

            // A long busy timeout makes a connection that meets another connection's lock, such as
            // Init's long transaction, wait instead of failing at once.
            connection.BusyTimeout = TimeSpan.FromMinutes(20);
            _ = connection.CreateTable<Game>();
            _ = connection.CreateTable<Package>();
            _ = connection.CreateTable<Resource>();
            _ = connection.CreateTable<CASContentMetadata>();
            _ = connection.CreateTable<ClipContentMetadata>();
            _ = connection.CreateTable<ObjectContentMetadata>();
            _ = connection.CreateTable<FloorContentMetadata>();
            _ = connection.CreateTable<TerrainContentMetadata>();
            _ = connection.CreateTable<WallContentMetadata>();
            _ = connection.CreateTable<RoofContentMetadata>();
            _ = connection.CreateTable<RoofPatternContentMetadata>();
            _ = connection.CreateTable<FoundationContentMetadata>();
            _ = connection.CreateTable<PlatformContentMetadata>();
            _ = connection.CreateTable<FenceContentMetadata>();
            _ = connection.CreateTable<StairsContentMetadata>();
            _ = connection.CreateTable<SpandrelContentMetadata>();
            _ = connection.CreateTable<PoolTrimContentMetadata>();
            _ = connection.CreateTable<RailingContentMetadata>();
            _ = connection.CreateTable<FriezeContentMetadata>();
            _ = connection.CreateTable<ColumnContentMetadata>();
            _ = connection.CreateTable<FountainTrimContentMetadata>();
            _ = connection.CreateTable<LadderContentMetadata>();
            _ = connection.CreateTable<RoofTrimContentMetadata>();
            _ = connection.CreateTable<DecoTrimContentMetadata>();
            _ = connection.CreateTable<FloorTrimContentMetadata>();
            _ = connection.CreateTable<WallTrimContentMetadata>();
            _ = connection.CreateTable<HalfWallTrimContentMetadata>();
            _ = connection.CreateTable<TuningMetadata>();
            _ = connection.CreateTable<ContentTag>();

            // Runs on every open, outside any transaction.
            foreach (string command in StartupCommands)
            {
                _ = connection.Execute(command);
            }

            return connection;
        }

        /// <summary>
        /// Carries the state name passed by OnStatusChanged.
        /// </summary>
        public class StatusChangedEventArgs : EventArgs
        {
            public StatusChangedEventArgs(string status)
            {
                this.Status = status;
            }

            public string Status { get; private set; }
        }

        public class GameInfo
        {
            public Guid ProductGuid { get; set; }

            public long Version { get; set; }
        }

        public class ProductInfo
        {
            public string DisplayName { get; set; }

            public string Install_Dir { get; set; }
        }

        /// <summary>
        /// Inserts the game into the database with the specified install path
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="product"></param>
        /// <param name="install"></param>
        /// <param name="is_reinit">indicates that the database is being recreated; otherwise a newly inserted game reports a failure</param>
        /// <param name="load_simulation"></param>
        /// <param name="delta"></param>
        /// <param name="addedBaseGame"></param>
        /// <returns>true if the insert was successfull, otherwise false</returns>
        private bool InsertGame(SQLiteConnection connection, string product, string install, bool is_reinit, bool load_simulation, bool delta, ref bool addedBaseGame)
        {
            // A missing install folder is not a failure; the game simply is not indexed.
            if (!Directory.Exists(install))
            {
                return true;
            }

            this.CurrentGame = product;
            string ini = "";
            // The ini path is derived from the install folder; the file's existence is checked
            // only when an existing row is verified.
            ini = TheDraneto.GetIniPath(install);

            IniFile iniFile = new IniFile(ini);
            string productVersion = iniFile.GetGameVersion();

            // there must be only one base game
            Game game = connection.Table<Game>().FirstOrDefault(x => x.DisplayName == product);
            // Non-delta pass: an existing row is only verified (path, version and ini file) and
            // its packages are left as they are; returning before addedBaseGame is set also makes
            // the later delta pass do nothing.
            if (!delta)
            {
                if (game != null)
                {
                    // used to check if replacing the database is really neccessary
                    if (game.Path != install || game.ProductVersion != productVersion || !File.Exists(ini))
                    {
                        return false;
                    }

                    return true;
                }

                game = new Game
                {
                    DisplayName = product,
                    Enabled = true,
                    Name = product,
                    ProductVersion = productVersion,
                    Path = install,
                    DeltaPath = Path.Combine(install, "Delta"),
                    ProductType = ProductType.BG,
                };
                _ = connection.Insert(game);
                // A base game newly inserted into an existing database means the database is
                // stale, so failure is reported right after the row is added.
                if (!is_reinit)
                {
                    return false;
                }
            }

            // if we are in delta mode make sure that the base game was inserted before,
            if (delta && !addedBaseGame)
            {
                // Delta pass without a fresh first pass in this run: the base game was already
                // indexed earlier, so nothing is inserted.
                return true;
            }

            string[] EmptyFiles = Array.Empty<string>();

            string PackagePath = Path.Combine(install, PATH_PACKAGE);
            this.CurrentGameIcon = "";

            string[] PackageList = Directory.Exists(PackagePath)
                ? Directory.GetFiles(PackagePath, $"*{PACKAGE_EXT}", SearchOption.TopDirectoryOnly)
                : EmptyFiles;

            int n_package = 0;
            this.TotalPackages = PackageList.Length;
            // Sorted descending by PackageSorter: names containing FullBuild first, other names
            // next, Delta names last, e.g. ClientFullBuild0 and ClientFullBuild1 before
            // ClientDeltaBuild0. Names of equal rank keep the order GetFiles returned.
            foreach (string packageFile in PackageList.OrderByDescending(x => x, new PackageSorter()))
            {
                this.PackageIndex = ++n_package;
                string packageFName = Path.GetFileNameWithoutExtension(packageFile);
                // Priority 1 marks Delta packages, 0 the rest; the condition below takes non-Delta
                // files on the first pass and Delta files on the second.
                int packagePriority = packageFName.Contains("Delta") ? 1 : 0;

                if (delta == (packagePriority == 1))
                {
                    this.InsertPackage(connection, game.Id, packagePriority, PackageType.Client, packageFName, packageFile);
                }
            }

            if (load_simulation)
            {
                // Simulation packages follow the same Delta split and are stored with type
                // Simulation; PackageIndex and TotalPackages restart for this folder.
                string SimulationPath = Path.Combine(install, PATH_SIMULATION);
                string[] SimulationPackageList = Directory.Exists(SimulationPath)
                    ? Directory.GetFiles(SimulationPath, $"*{Sims4FileTable.PACKAGE_EXT}", SearchOption.TopDirectoryOnly)
                    : EmptyFiles;

                n_package = 0;
                this.PackageIndex = 0;
                this.TotalPackages = SimulationPackageList.Length;
                foreach (string packageFile in SimulationPackageList.OrderByDescending(x => x, new PackageSorter()))
                {
                    this.PackageIndex = ++n_package;
                    string packageFName = Path.GetFileNameWithoutExtension(packageFile);
                    int packagePriority = packageFName.Contains("Delta") ? 1 : 0;
                    if (delta == (packagePriority == 1))
                    {
                        this.InsertPackage(connection, game.Id, packagePriority, PackageType.Simulation, packageFName, packageFile);
                    }
                }
            }

            // True after the first pass so the later delta pass proceeds; the delta pass sets it
            // back to false.
            addedBaseGame = !delta;
            return true;
        }

        /// <summary>
        /// Applies InsertGame's verify-or-insert rules to one pack. On insert, packages in the pack
        /// folder get priority 0 and packages in its delta folder priority 1; a file name
        /// containing Simulation makes the package type Simulation, otherwise Client.
        /// </summary>
        private bool InsertDLC(SQLiteConnection connection, string product, string install, string delta_path, bool is_reinit, bool load_simulation = false)
        {
            if (!Directory.Exists(install))
            {
                return true;
            }

            this.CurrentGame = product;
            string file1 = Path.Combine(install, "Version.ini");
            string file2 = Path.Combine(delta_path, "Version.ini");
            // The delta folder's Version.ini wins when it exists, so a delta update changes the
            // stored version and forces a rebuild; the pack folder's own Version.ini must still
            // exist for an existing row to pass.
            IniFile iniFile = new IniFile(File.Exists(file2) ? file2 : file1);
            string version = iniFile.GetPackVersion();

            Game game = connection.Table<Game>().FirstOrDefault(x => x.DisplayName == product);
            if (game != null)
            {
                if (game.Path != install || game.ProductVersion != version || !File.Exists(file1))
                {
                    return false;
                }

                // An existing row without any package also fails, so a pack whose Game row was
                // saved but whose packages were never added gets rebuilt.
                if (connection.ExecuteScalar<int>("select count(*) from package where gameid = ?", game.Id) == 0)
                {
                    return false;
                }

                return true;
            }

            game = new Game
            {
                DisplayName = product,
                Enabled = true,
                Name = product,
                ProductVersion = version,
                Path = install,
                DeltaPath = delta_path,
                ProductType = ProductType.DLC,
            };
            _ = connection.Insert(game);
            // A pack newly inserted into an existing database reports failure, which leads Init to
            // rebuild the database.
            if (!is_reinit)
            {
                return false;
            }

            string[] EmptyFiles = Array.Empty<string>();
            this.CurrentGameIcon = "";

            string[] PackageList = Directory.Exists(install) ? Directory.GetFiles(install, $"*{PACKAGE_EXT}", SearchOption.TopDirectoryOnly) : EmptyFiles;
            int n_package = 0;
            this.PackageIndex = 0;
            this.TotalPackages = PackageList.Length;
            foreach (string packageFile in PackageList.OrderByDescending(x => x, new PackageSorter()))
            {
                this.PackageIndex = ++n_package;
                string packageFName = Path.GetFileNameWithoutExtension(packageFile);
                PackageType type = packageFName.Contains("Simulation") ? PackageType.Simulation : PackageType.Client;
                this.InsertPackage(connection, game.Id, 0, type, packageFName, packageFile);
            }

            string[] DeltaPackageList = Directory.Exists(delta_path) ? Directory.GetFiles(delta_path, $"*{PACKAGE_EXT}", SearchOption.TopDirectoryOnly) : EmptyFiles;
            n_package = 0;
            this.PackageIndex = 0;
            this.TotalPackages = DeltaPackageList.Length;
            foreach (string packageFile in DeltaPackageList.OrderByDescending(x => x, new PackageSorter()))
            {
                this.PackageIndex = ++n_package;
                string packageFName = Path.GetFileNameWithoutExtension(packageFile);
                PackageType type = packageFName.Contains("Simulation") ? PackageType.Simulation : PackageType.Client;
                // Delta packages are inserted after the pack's own packages, so their rows and any
                // deletions they carry come later.
                this.InsertPackage(connection, game.Id, 1, type, packageFName, packageFile);
            }

            return true;
        }

        /// <summary>
        /// Adds a Package row and one Resource row per live entry of the file; files whose name
        /// starts with ._ are skipped. Deleted or zero-size entries instead remove rows with the
        /// same type, group and instance from Resource, which can remove entries recorded by
        /// packages inserted earlier, so the order in which callers insert packages decides the
        /// final table.
        /// </summary>
        private void InsertPackage(SQLiteConnection connection, int gameId, int priority, PackageType type, string filename, string fullpath)
        {
            if (Path.GetFileName(fullpath).StartsWith("._"))
            {
                return;
            }

            this.CurrentPackage = filename;
            Package package = new Package
            {
                Filename = filename,
                Priority = priority,
                Type = type,
                GameId = gameId,
            };
            // Inserted first so that package.Id, used in every Resource row below, holds the value
            // assigned by this insert.
            _ = connection.Insert(package);
            IPackageEntryQuery dbpfResolver = new DBPFPackage(fullpath);

            List<IDBPFResourcePointer> resources = dbpfResolver.FindAll().ToList();
            this.TotalResources = resources.Count;
            int idx = 0;
            // All live entries go into one multi-row statement, e.g. two entries give VALUES
            // (7,1,0,42),(7,3,0,42) after the trailing comma is removed. Every value is a number
            // formatted with the invariant culture, so no quoting or locale separators appear.
            StringBuilder insertCommand = new StringBuilder("REPLACE INTO Resource(PackageId,TypeId,GroupId,InstanceId) VALUES ");
            bool any = false;

            for (int i = 0; i < resources.Count; i++)
            {
                IDBPFResourcePointer resptr = resources[i];
                if (resptr.CompressionType == DBPFCompressionType.DeletedRecord || resptr.SizeDecompressed == 0)
                {
                    // Instance is cast to long here and in the insert because SQLite integers are
                    // signed 64-bit; ids above long.MaxValue become negative, and using the same
                    // cast in both places keeps them matching.
                    _ = connection.Execute("delete from Resource where  typeid = ? and groupid = ? and instanceid = ?", resptr.Type, resptr.Group, (long)resptr.Instance);

                    continue;
                }

                _ = insertCommand.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "({0},{1},{2},{3}),", package.Id, resptr.Type, resptr.Group, (long)resptr.Instance);
                any = true;
                this.ResourceIndex = ++idx;
            }

            // Skipped when every entry was deleted or empty, since a VALUES list with no rows
            // would not be valid SQL.
            if (any)
            {
                _ = insertCommand.Remove(insertCommand.Length - 1 /* remove ',' */, 1);
                _ = connection.Execute(insertCommand.ToString());
            }
        }

        /// <summary>
        /// Inserts or verifies one user content folder, only when LoadSDX is on. Top-level packages
        /// get priority 0, packages under Data/Client and Data/Simulation priority 100; the
        /// Simulation or Client type again comes from the file name.
        /// </summary>
        private bool InsertSDX(SQLiteConnection connection, string product, string install, string delta_path, bool is_reinit, bool load_simulation = false)
        {
            if (!Settings.Default.LoadSDX)
            {
                return true;
            }

            if (!Directory.Exists(install))
            {
                return true;
            }

            this.CurrentGame = product;
            // The product name doubles as the version, so an existing row fails only when its path
            // changed or it has no packages.
            string version = product;

            Game game = connection.Table<Game>().FirstOrDefault(x => x.DisplayName == product);
            if (game != null)
            {
                if (game.Path != install || game.ProductVersion != version)
                {
                    return false;
                }

                if (connection.ExecuteScalar<int>("select count(*) from package where gameid = ?", game.Id) == 0)
                {
                    return false;
                }

                return true;
            }

            game = new Game
            {
                DisplayName = product,
                Enabled = true,
                Name = product,
                ProductVersion = version,
                Path = install,
                DeltaPath = delta_path,
                ProductType = ProductType.SDX,
            };
            _ = connection.Insert(game);
            if (!is_reinit)
            {
                return false;
            }

            string[] EmptyFiles = Array.Empty<string>();
            this.CurrentGameIcon = "";

            string[] PackageList = Directory.Exists(install) ? Directory.GetFiles(install, $"*{PACKAGE_EXT}", SearchOption.TopDirectoryOnly) : EmptyFiles;
            int n_package = 0;
            this.PackageIndex = 0;
            this.TotalPackages = PackageList.Length;

            foreach (string packageFile in PackageList.OrderByDescending(x => x, new PackageSorter()))
            {
                this.PackageIndex = ++n_package;
                string packageFName = Path.GetFileNameWithoutExtension(packageFile);
                PackageType type = packageFName.Contains("Simulation") ? PackageType.Simulation : PackageType.Client;
                this.InsertPackage(connection, game.Id, 0, type, packageFName, packageFile);
            }

            // Union drops paths returned by both enumerations.
            string[] all_files = FileUtil.EnumerateFiles(Path.Combine(install, PATH_PACKAGE), $"*{PACKAGE_EXT}")
                .Union(FileUtil.EnumerateFiles(Path.Combine(install, PATH_SIMULATION), $"*{PACKAGE_EXT}")).ToArray();
            n_package = 0;
            this.PackageIndex = 0;
            this.TotalPackages = all_files.Length;
            foreach (string packageFile in all_files.OrderByDescending(x => x, new PackageSorter()))
            {
                this.PackageIndex = ++n_package;
                string packageFName = Path.GetFileNameWithoutExtension(packageFile);
                PackageType type = packageFName.Contains("Simulation") ? PackageType.Simulation : PackageType.Client;
                this.InsertPackage(connection, game.Id, 100, type, packageFName, packageFile);
            }

            return true;
        }

        /// <summary>
        /// Ranks package file names: Delta 10, FullBuild 100, anything else 50. Delta is tested
        /// first, so a name containing both ranks 10. Callers sort descending, which puts FullBuild
        /// first and Delta last.
        /// </summary>
        private class PackageSorter : IComparer<string>
        {
            private int GetPriority(string x)
            {
                if (x.Contains("Delta"))
                {
                    return 10;
                }

                if (x.Contains("FullBuild"))
                {
                    return 100;
                }

                return 50;
            }

            public int Compare(string x, string y)
            {
                int nx = this.GetPriority(x);
                int ny = this.GetPriority(y);

                return nx.CompareTo(ny);
            }
        }

        /// <summary>
        /// Setting an equal value does nothing; a change marks the view model changed, notifies
        /// bindings and raises StatusChanged with the state name.
        /// </summary>
        public States Status
        {
            get => this.mStatus;
            private set
            {
                if (this.mStatus == value)
                {
                    return;
                }

                this.mStatus = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(Status));
                this.OnStatusChanged(this.mStatus.ToString());
            }
        } private States mStatus;

        /// <summary>
        /// Name of the product being scanned, set by Init and the Insert methods; the ordinal
        /// comparison skips notifications when the name repeats.
        /// </summary>
        public string CurrentGame
        {
            get => this.mCurrentGame; private set
            {
                if (string.Equals(this.mCurrentGame, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.mCurrentGame = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.CurrentGame));
            }
        } private string mCurrentGame;

        public string CurrentGameIcon
        {
            get => this.mCurrentGameIcon; private set
            {
                if (string.Equals(this.mCurrentGameIcon, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.mCurrentGameIcon = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.CurrentGameIcon));
            }
        } private string mCurrentGameIcon;

        /// <summary>
        /// One-based counter of products visited by Init, including those skipped for missing
        /// folders.
        /// </summary>
        public int GameIndex
        {
            get => this.mGameIndex;
            private set
            {
                if (this.mGameIndex == value)
                {
                    return;
                }

                this.mGameIndex = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.GameIndex));
            }
        } private int mGameIndex;

        public int TotalGames
        {
            get => this.mTotalGames;

            private set
            {
                if (this.mTotalGames == value)
                {
                    return;
                }

                this.mTotalGames = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.TotalGames));
            }
        } private int mTotalGames;

        public string CurrentPackage
        {
            get => this.mCurrentPackage;

            private set
            {
                if (string.Equals(this.mCurrentPackage, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.mCurrentPackage = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.CurrentPackage));
            }
        } private string mCurrentPackage;

        /// <summary>
        /// One-based position in the package list being inserted; set to 0 before each new list.
        /// </summary>
        public int PackageIndex
        {
            get => this.mPackageIndex;

            private set
            {
                if (this.mPackageIndex == value)
                {
                    return;
                }

                this.mPackageIndex = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.PackageIndex));
            }
        } private int mPackageIndex;

        public int TotalPackages
        {
            get => this.mTotalPackages;
            private set
            {
                if (this.mTotalPackages == value)
                {
                    return;
                }

                this.mTotalPackages = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.TotalPackages));
            }
        } private int mTotalPackages;

        /// <summary>
        /// Set once per inserted resource without raising PropertyChanged, so the per-resource loop
        /// in InsertPackage triggers no notifications.
        /// </summary>
        public int ResourceIndex
        {
            get => this.mResourceIndex;

            private set => this.mResourceIndex = value;
        } private int mResourceIndex;

        /// <summary>
        /// Entry count of the package being read, counting deleted and empty entries too.
        /// </summary>
        public int TotalResources
        {
            get => this.mTotalResources;

            private set
            {
                if (this.mTotalResources == value)
                {
                    return;
                }

                this.mTotalResources = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.TotalResources));
            }
        } private int mTotalResources;

        /// <summary>
        /// Assigning a different provider leaves the cached lists as they are; the Init methods
        /// must run again for the new mods to appear.
        /// </summary>
        public IResourceProvider Mods
        {
            get => this.mMods;
            set
            {
                if (object.Equals(this.mMods, value))
                {
                    return;
                }

                this.mMods = value;
                this.IsChanged = true;
                this.OnPropertyChanged(nameof(this.Mods));
            }
        }
    }
}
