using System;
using SolneNia.Shared.ViewModels.Objects;

namespace SolneNia.ViewModels
{
    /// <summary>
    /// Draws the marker of one rig bone's slot in the object preview.
    /// </summary>
    public interface ISlotRenderer : IDisposable
    {
        void UpdatePreview(ObjectBoneViewModel bone);

        /// <summary>
        /// What the preview scene shows for the slot.
        /// </summary>
        object Render { get; }
    }
}
