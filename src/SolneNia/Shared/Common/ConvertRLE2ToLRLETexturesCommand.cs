/*
 * Converts the open package's RLE2 and LRLE images through the LRLE conversion, skipping images
 * used as shadow, emission, normal or specular maps of a CAS part. The work runs under the loading
 * indicator. Each image is converted on its own, so one failure does not stop the rest, and a
 * "done" alert follows the loop.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Resources;
using System;
using System.Linq;

namespace SolneNia.Shared.Common
{
    class ConvertRLE2ToLRLETexturesCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.Package == null) return;

            d.Window.BeginLoading(Strings.generic_loading, () =>
            {
                var casParts = d.PackageSource.FindAllByType(CASPartResource.Type).Select(x => x.Data<CASPartResource>()).ToArray();

                var usedInCAS = casParts.SelectMany(x => new[]
                {
                    x.ShadowMap,
                    x.EmissionMap,
                    x.NormalMap,
                    x.SpecularMap,
                }).Distinct().ToArray();

                // Union drops any handle that would otherwise appear twice.
                var imageFiles = d.PackageSource.FindAllByType(RLE2ImageResource.Type).Union(
                    d.PackageSource.FindAllByType(LRLEImageResource.Type)).ToArray();

                for (int i = 0; i < imageFiles.Length; ++i)
                {
                    var ifile = imageFiles[i];
                    if (!usedInCAS.Contains(ifile))
                    {
                        try
                        {
                            // The CAS part whose diffuse map has this instance is passed along. If
                            // there is none, null is passed.
                            LRLEImageResource.ConvertRLE2toLRLE(ifile, d.Package, casParts.FirstOrDefault(x => x.DiffuseMap.Instance == ifile.Instance));
                        }
                        catch (Exception ex)
                        {
                            // The exception is rethrown inside the window's invoke, so it surfaces
                            // there while the loop here moves on to the next image.
                            d.Window.BeginInvoke(() =>
                            {
                                throw ex;
                            });
                        }
                    }
                }

                d.Window.BeginInvoke(() =>
                {
                    d.Window.Alert(Strings.generic_done);
                });
            });
        }
    }

}
