using System;
using SolneNia.Shared.ViewModels.Tuning.Data.Impl;
using SolneNia.Shared.ViewModels.Tuning.Data.Interfaces;
using SolneNia.TuningEditor.Data.Interfaces;

namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// The repositories the tuning editor's elements and pickers share. Each is made on first use
    /// and kept for the life of the program.
    /// </summary>
    public static class TuningEditorData
    {
        /// <summary>
        /// Lazy's default mode runs each factory at most once, even when threads race. A factory
        /// that throws has its exception cached and rethrown on every later access.
        /// </summary>
        private static readonly Lazy<ITDescSource> tdescSource = new Lazy<ITDescSource>(() => new TDescSource());
        private static readonly Lazy<IStringTableRepository> stringRepository = new Lazy<IStringTableRepository>(() => new StringTableRepository());
        private static readonly Lazy<ICASPartRepository> casPartRepository = new Lazy<ICASPartRepository>(() => new CASPartRepository());
        private static readonly Lazy<IDefinitionRepository> definitionRepository = new Lazy<IDefinitionRepository>(() => new DefinitionRepository());
        private static readonly Lazy<IEnumRepository> enumRepository = new Lazy<IEnumRepository>(() => new EnumRepository());
        private static readonly Lazy<IIconrepository> iconRepository = new Lazy<IIconrepository>(() => new IconRepository());
        private static readonly Lazy<IAudioRepository> audioRepository = new Lazy<IAudioRepository>(() => new AudioRepository());
        private static readonly Lazy<IResourceKeyReferenceRepository> resourceKeyRepository = new Lazy<IResourceKeyReferenceRepository>(() => new ResourceKeyReferenceRepository());

        /// <summary>
        /// Because this is exposed as a Lazy, a caller can test IsValueCreated without building the
        /// repository.
        /// </summary>
        public static Lazy<ITuningReferenceRepository> LazyTuningReferenceRepository { get; } = new Lazy<ITuningReferenceRepository>(() => new TuningReferenceRepository());

        public static ITuningReferenceRepository TuningReferenceRepository => LazyTuningReferenceRepository.Value;

        public static ITDescSource TDescSource => tdescSource.Value;

        public static IStringTableRepository StringRepository => stringRepository.Value;

        public static ICASPartRepository CASPartRepository => casPartRepository.Value;

        public static IDefinitionRepository DefinitionRepository => definitionRepository.Value;

        public static IEnumRepository EnumRepository => enumRepository.Value;

        public static IIconrepository IconRepository => iconRepository.Value;

        public static IAudioRepository AudioRepository => audioRepository.Value;

        public static IResourceKeyReferenceRepository ResourceKeyRepository => resourceKeyRepository.Value;
    }
}
