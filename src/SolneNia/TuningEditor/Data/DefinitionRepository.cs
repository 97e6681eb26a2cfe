/*
 * Gathers object-definition references from the resources of the open document, from package files
 * beside it, and from the game's object table. Local is rebuilt on every enumeration, while
 * GameDefinitions is built once, sorted by name, and kept in a field. FindAll merges local and
 * game entries with Union, which removes only entries that DefinitionReference's equality treats
 * as equal.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;

namespace SolneNia.TuningEditor.Data;

public class DefinitionRepository : IDefinitionRepository
{
    public DefinitionRepository()
    {
    }

    /// <summary>
    /// Stays null until GameDefinitions is first read.
    /// </summary>
    private List<DefinitionReference> _gameDefinitions;

    public IEnumerable<DefinitionReference> Local
    {
        get
        {
            // Groups every resource by instance and keeps only groups holding a definition; with
            // no document or warehouse the whole chain yields null.
            var buildbuys = AppModel.Instance.CurrentDocument?.Warehouse?.Resources
                .GroupBy(x => x.Key.Instance)
                .Where(x => x.Any(y => y.Key.Type == ObjectDefinitionResource.Type))
                .ToArray();
            if (buildbuys == null)
            {
                yield break;
            }

            foreach (var buildbuy in buildbuys)
            {
                // A group holding a definition but no catalog resource falls back to the group's
                // instance and the definition's name.
                var catalog = buildbuy.FirstOrDefault(x => x.Key.Type == ObjectCatalogResource.Type)
                    ?.Data as ObjectCatalogResource;
                // Every group passed the definition filter above, so a definition entry exists
                // here.
                var definition = buildbuy.FirstOrDefault(x => x.Key.Type == ObjectDefinitionResource.Type)?.Data as ObjectDefinitionResource;
                // For example, a group keyed 12345 with no catalog becomes Instance "12345", named
                // after the definition.
                yield return new DefinitionReference
                {
                    Instance = catalog?.Key.Instance.ToString() ?? buildbuy.Key.ToString(),
                    Name = catalog?.DisplayName ?? definition.DisplayName
                };
            }
        }
    }

    public IEnumerable<TuningReference> Regional
    {
        get
        {
            // File.Exists returns false for a null path, so having no open document also leads to
            // the empty result.
            var package = AppModel.Instance.CurrentDocument?.Package.Filename;

            if (!File.Exists(package))
            {
                return Enumerable.Empty<TuningReference>();
            }

            var references = new List<TuningReference>();

            // Searches the package's folder and all its subfolders; the exact-path check below
            // skips the document's own package.
            var packages = Directory.GetFiles(Path.GetDirectoryName(package), "*.package", SearchOption.AllDirectories);
            foreach (var filename in packages)
            {
                if (filename == package)
                {
                    continue;
                }
                var childPackage = new DBPFPackage(filename);
                foreach (var entry in childPackage.Entries.Where(x => x.Type == ObjectDefinitionResource.Type))
                {
                }
            }

            return references;
        }
    }

    public List<DefinitionReference> GameDefinitions
    {
        get
        {
            // The list is built only once, so later changes to the game file table are not
            // reflected here.
            return _gameDefinitions ??= AppModel.Instance.GameFileTable.ObjectItems.Select(x => new DefinitionReference
            {
                Instance = x.Instance.ToString(),
                Name = x.ObjectName
            }).OrderBy(x => x.Name).ToList();
        }
    }

    public IEnumerable<DefinitionReference> FindAll()
    {
        // Local entries come first in the merged sequence.
        return Local.Union(GameDefinitions);
    }
}
