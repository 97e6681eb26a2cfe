/*
 * Describes one tuning root type by name and looks up its description XML and instance type in the
 * shared TDescSource repository. Equality and hashing use only Name, so two instances with the
 * same name are equal whatever their path. Type is fetched once and cached, while Document is
 * fetched again on each read.
 */
using System.Linq;
using System.Xml.Linq;
using SolneNia.ViewModels;
using System;
using SolneNia.TuningEditor.Data;
using SolneNia.Util;

namespace SolneNia.TuningEditor.Models
{
    public class TuningRootDescriptionModel : ViewModelBase
    {
        private readonly string path;
        private string type;

        protected bool Equals(TuningRootDescriptionModel other)
        {
            return string.Equals(this.Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return this.Equals((TuningRootDescriptionModel)obj);
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }

        public ITDescSource TDescSource
        {
            get
            {
                return TuningEditorData.TDescSource;
            }
        }

        public XDocument Document => this.TDescSource.Repository.Get(this.Name);

        public TuningRootDescriptionModel(string name, string path = null)
        {
            this.Name = name;
            this.path = path;
        }

        public bool IsFragment
        {
            get
            {
                // A case-insensitive substring test on the path. A null path always means the root
                // is not a fragment.
                return this.path != null && this.path.ToLower().Contains("tdescfrag");
            }
        }

        public XElement TuningDescription
        {
            get
            {
                // Takes the first child element of the document root and throws if that root has
                // no child elements.
                return this.Document.Root.Elements().First();
            }
        }

        public string Name { get; }

        /// <summary>
        /// Underscores become spaces before SplitCamelCase runs, and the result is trimmed at both
        /// ends.
        /// </summary>
        public string DisplayName => this.Name.Replace('_', ' ').SplitCamelCase().Trim();

        public string Type
        {
            get
            {
                // Cached on the first read. A null result is not cached, so the next read looks it
                // up again.
                if (this.type == null)
                    this.type = this.TDescSource.Repository.GetInstanceType(this.Name);
                return type;
            }
        }

        public override string ToString()
        {
            return this.GetType().Name + ": " + this.DisplayName;
        }
    }
}
