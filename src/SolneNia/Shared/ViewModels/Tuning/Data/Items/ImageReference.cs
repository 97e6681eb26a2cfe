/*
 * Adds Preview, which looks up the image by group and instance through a provider over the open
 * document's package source and the global files. It needs an open document and a decimal
 * Instance.
 */
using System;
using SolneNia.Data;
using SolneNia.Data.IO.Images;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Items
{
    public class ImageReference : ResourceKeyReference
    {
        public Sims4Image Preview
        {
            get
            {
                return new CompositeResourceProvider(AppModel.Instance.CurrentDocument.PackageSource,
                    AppModel.Instance.GlobalFiles).Find(DSTImageResource.Type, Group, UInt64.Parse(this.Instance))?.Data<DSTImageResource>();
            }
        }
    }
}
