namespace SolneNia.Shared
{
    /// <summary>
    /// The kind of animation project a new package starts as. The Mac home screen parses its button
    /// identifiers by these names.
    /// </summary>
    public enum AnimationProjectOption
    {
        /// <summary>
        /// A pose pack of new clips, built without prototypes.
        /// </summary>
        ClipPack,

        /// <summary>
        /// Copies of the picked game clips, to be replaced.
        /// </summary>
        Override,

        /// <summary>
        /// Blank clips stored under the picked game clips' keys.
        /// </summary>
        CASTraitOverride,
    }
}
