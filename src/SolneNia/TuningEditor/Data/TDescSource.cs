/*
 * Picks one tuning-description source, either a folder or a .zip under the studio's
 * tuning-descriptions folder, and keeps a repository built for it. The constructor selects the
 * first source in the comparer's descending order. Assigning SourcePath raises a change that
 * creates a repository, and assigning that Repository raises a change that initializes it and adds
 * the path, so one assignment sets off the whole chain.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Data
{
    /// <inheritdoc/>
    public class TDescSource : ViewModelBase, ITDescSource
    {
        private string _sourcePath;
        private TDescRepository _repository;

        /// <inheritdoc/>
        public override void OnPropertyChanged(string propertyName)
        {
            // The base notification runs first, so listeners hear of the change before the
            // repository is replaced; a null or empty path leaves the existing repository as it
            // is.
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(SourcePath):
                    if (!string.IsNullOrEmpty(SourcePath))
                    {
                        Repository = TDescRepository.Create(SourcePath);
                    }
                    break;
                case nameof(Repository):
                    if (Repository != null)
                    {
                        Repository.Initialize();
                        // When this runs because of the SourcePath case, SourcePath already holds
                        // the new path.
                        Repository.Add(SourcePath);
                    }
                    break;
            }
        }

        /// <inheritdoc/>
        public IEnumerable<string> Sources =>
            Directory.EnumerateDirectories(AppGlobals.StudioTuningDescriptions).Union(
                Directory.EnumerateFiles(AppGlobals.StudioTuningDescriptions, "*.zip")).OrderByDescending(x=>x, new TDescComparer());

        /// <summary>
        /// Initializes a new instance of the <see cref="TDescSource"/> class.
        /// </summary>
        public TDescSource() => SourcePath = Sources.FirstOrDefault();

        /// <inheritdoc/>
        public string SourcePath
        {
            get { return _sourcePath; }
            set
            {
                // The comparison is ordinal, so a path that differs only in letter case still
                // counts as a change and builds a new repository.
                if (string.Equals(_sourcePath, value, System.StringComparison.Ordinal))
                    return;
                _sourcePath = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SourcePath));
            }
        }

        /// <inheritdoc/>
        public TDescRepository Repository
        {
            get { return _repository; }
            set
            {
                if (Equals(_repository, value))
                    return;
                _repository = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Repository));
            }
        }

        public class TDescComparer : IComparer<string>
        {
            public int Compare(string x, string y)
            {

                // Whole paths are split on dots and compared piece by piece; pieces that both
                // parse as integers compare as numbers, and all others compare as strings. For
                // "v/1.10" against "v/1.9", the first pieces "v/1" tie and then 10 beats 9, so
                // 1.10 sorts first in descending order.
                var a = x.Split('.');
                var b = y.Split('.');

                int i = 0;
                // Zip stops at the shorter array, so extra trailing pieces are ignored and "a.1"
                // compares equal to "a.1.2".
                foreach (var v in a.Zip(b, (a, b) => Tuple.Create(a, b)))
                {
                    var av = v.Item1;
                    var bv = v.Item2;

                    if (int.TryParse(av, out var ia) && int.TryParse(bv, out var ib))
                    {
                        i = ia.CompareTo(ib);
                        if (i == 0) continue;
                        return i;
                    }

                    i = (av ?? string.Empty).CompareTo(bv ?? string.Empty);

                    if (i != 0) return i;

                }

                return i;
            }
        }
    }
}
