/*
 * Re-encodes every DST image in a package whose width or height is not a power of two. Four lazily
 * built lookups collect the texture instance IDs that walls, floors, terrain paint and model
 * meshes reference through their material definitions. They are computed only when the first such
 * image is found. Wall textures get a size worked out from wall height and UV scale, other
 * referenced textures are rounded per dimension to a power of two, and unreferenced images with
 * more than one mipmap are recompressed at their current size, each change setting the context's
 * Modified flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRADATO;
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Shared.Util;
using SolneNia.Resources;

namespace SolneNia.Shared;

public class UpdateTexturesForDX11BatchFix : UI.Cheats.Batch.BatchResourceEditor
{
    /// <summary>
    /// Material fields whose textures count as wall textures; textures in other fields of a wall
    /// material are not collected.
    /// </summary>
    private static readonly ShaderField[] WallShaderFields = new[]
    {
        ShaderField.DiffuseMap, ShaderField.SpecularMap, ShaderField.NormalMap,
    };
    public override string TitleText { get; } = nameof(Strings.BatchFix_DX11Image);
    public override IEnumerable<uint> ResourceTypes { get; } = new[] { DSTImageResource.Type };
    public override int FixVersion => 1;

    public override Task<bool> ConfirmWarnings(IWindow window, string path)
    {
        return window.ConfirmAsync(string.Format(Strings.BatchFix_DX11Image_Warning, path), Strings.BatchFix_DX11Image);
    }

    public override void ProcessResources(BatchFixContext ctx)
    {
        var provider = new PackageResourceProvider(ctx.Package);

        // Maps a texture instance to (wall height, UV scale). Corner textures use scale 1.0,
        // material textures use the first diffuse UV scale component. Union removes only identical
        // tuples, so GroupBy then keeps the first entry per instance when a texture is referenced
        // with different heights or scales.
        var compressedWallTextures = new Lazy<Dictionary<ulong, (byte, float)>>(
            () => provider.FindAllByType(WallResource.Type)
                .Select(x => x.Data<WallResource>())
                .Select(wall => (wall, corners: wall.WallCorners.SelectMany(corner =>
                {
                    return new ValueTuple<ulong, (byte, float)>[]
                    {
                        (corner.TextureDiffuse.Key.Instance, (corner.WallHeight, 1.0f)),
                        (corner.TextureNormal.Key.Instance, (corner.WallHeight, 1.0f)),
                        (corner.TextureSpecular.Key.Instance, (corner.WallHeight, 1.0f)),
                    };
                })))
                .Select(a =>
                {
                    // Materials whose key is not found in the package are dropped by the null
                    // check instead of failing the query.
                    return (a, mat: from m in a.wall.WallMaterials
                                    let matd = provider.Find(m.Material.Key)?.Data<MaterialDefinition>()
                                    where matd != null
                                    from itm in matd.Material.Items
                                    where WallShaderFields.Contains(itm.Field)
                                    where itm.Texture != null && itm.Texture.Key.Type == DSTImageResource.Type
                                    select (itm.Texture.Key.Instance, (m.WallHeight, matd.Material.DiffuseUVScale.FloatValue[0])));
                })
                .SelectMany(a => a.a.corners.Union(a.mat))
                .Select(instance => instance)
                .GroupBy(x => x.Item1)
                .Select(x => x.First())
                .ToDictionary(x => x.Item1, x => x.Item2));

        // Only the texture instance survives this query; the floor and material wrappers carried
        // through the projections are not read afterwards.
        var compressedFloorTextures = new Lazy<HashSet<ulong>>(
            () => new HashSet<ulong>(provider.FindAllByType(FloorResource.Type)
                .Select(x => x.Data<FloorResource>())
                .SelectMany(floor => floor.Materials, (floor, m) => new { floor, m })
                .Select(a => new
                {
                    tuple = a,
                    matd = provider.Find(a.m.Key)?.Data<MaterialDefinition>(),
                })
                .Where(a => a.matd != null)
                .SelectMany(a => a.matd!.Material.Items, (a, itm) => new
                {
                    tuple = a,
                    itm,
                })
                .Where(a => a.itm.Texture != null && a.itm.Texture.Key.Type == DSTImageResource.Type)
                .Select(a => a.itm.Texture!.Key.Instance)));

        // Same query shape as the floor set, applied to terrain paint resources.
        var compressedTerrainTextures = new Lazy<HashSet<ulong>>(
            () => new HashSet<ulong>(provider.FindAllByType(TerrainPaintResource.Type)
                .Select(x => x.Data<TerrainPaintResource>())
                .SelectMany(terrain => terrain.Materials, (terrain, m) => new { terrain, m })
                .Select(a => new
                {
                    tuple = a,
                    matd = provider.Find(a.m.Key)?.Data<MaterialDefinition>(),
                })
                .Where(a => a.matd != null)
                .SelectMany(a => a.matd!.Material.Items, (a, itm) => new
                {
                    tuple = a,
                    itm,
                })
                .Where(a => a.itm.Texture != null && a.itm.Texture.Key.Type == DSTImageResource.Type)
                .Select(a => a.itm.Texture!.Key.Instance)));

        // A LOD entry may hold the LOD itself or only a reference; when the cast fails it is
        // looked up by key, and LODs found neither way are skipped.
        var compressedMeshTextures = new Lazy<HashSet<ulong>>(() => new HashSet<ulong>(
            provider.FindAllByType(Model.Type)
                .Select(x => x.Data<Model>())
                .SelectMany(model => model.Lods, (model, lodEntry) => new { model, lodEntry })
                .Select(a => new
                {
                    a,
                    lod = a.lodEntry.Model.Resource as ModelLOD ?? provider.Find(a.lodEntry.Model.Resource.Key)?.Data<ModelLOD>(),
                })
                .Where(a => a.lod != null)
                .SelectMany(a => a.lod!.Meshes, (a, mesh) => new { a, mesh })
                .SelectMany(a => a.mesh.QueryMaterials(), (a, mentry) => new { a, mentry })
                .Select(a => new
                {
                    a,
                    matd = a.mentry.Item1,
                })
                .Where(a => a.matd != null)
                .SelectMany(a => a.matd!.Material.Items, (a, itm) => new
                {
                    a,
                    itm,
                })
                .Where(a => a.itm.Texture != null && a.itm.Texture.Key.Type == DSTImageResource.Type)
                .Select(a => a.itm.Texture!.Key.Instance)));

        // Rounds to the closer power of two, with ties going up. For 300, above is 512 and way is
        // 256; 44 is less than 212, so 256 is returned. For 400, 144 is more than 112, so 512.
        // Zero passes the first check and is returned as 0.
        static int NearestPowerOf2(int ai)
        {
            if ((ai & (ai - 1)) == 0)
            {
                return ai;
            }

            var above = (int)Math.Pow(2, Math.Ceiling(Math.Log(ai, 2)));
            var way = above >> 1;

            if (above > ai && Math.Abs(ai - way) < Math.Abs(ai - above))
            {
                return way;
            }

            return above;
        }

        foreach (var dst in provider.FindAllByType(DSTImageResource.Type).Select(x => x.Data<DSTImageResource>()))
        {
            // Only the header is read here; the bitmap is decoded only inside the branches that
            // re-encode.
            var header = dst.GetHeader();

            // Check for npot images
            if (!NumberUtil.IsPowerOfTwo(header.Width) || !NumberUtil.IsPowerOfTwo(header.Height))
            {
                // For wall textures this also yields the (wall height, UV scale) pair used for the
                // target size.
                var isWallBitmap = compressedWallTextures.Value.TryGetValue(dst.Key.Instance, out var uvscale);
                var isFloorBitmap = compressedFloorTextures.Value.Contains(dst.Key.Instance);
                var isTerrainBitmap = compressedTerrainTextures.Value.Contains(dst.Key.Instance);
                var isMeshBitmap = compressedMeshTextures.Value.Contains(dst.Key.Instance);

                if (isWallBitmap)
                {
                    // Target width is 256 divided by the UV scale, rounded to a power of two.
                    // Scale 1.0 gives 256, and scale 0.3 gives 853, which rounds to 1024. Height
                    // is 1024 for wall heights above 4 and 512 otherwise, so wall textures ignore
                    // their source dimensions.
                    using var bitmap = dst.Bitmap;
                    // Get the original bitmap rescaled to the nearest power of two
                    using var resized = bitmap.Resize(NearestPowerOf2((int)((1.0f / uvscale.Item2) * 256)), uvscale.Item1 > 4 ? 1024 : 512);
                    // The re-encoded data replaces the resource's raw image, which is what makes
                    // the package count as modified.
                    dst.RawImageData = TC.DDS.CompressImage(resized, false, CompressOption.None);
                    ctx.Modified = true;
                }
                else if (isFloorBitmap || isTerrainBitmap || isMeshBitmap)
                {
                    using var bitmap = dst.Bitmap;
                    // Each side is rounded on its own, so a 300x600 image becomes 256x512.
                    using var resized = bitmap.Resize(NearestPowerOf2(header.Width), NearestPowerOf2(header.Height));
                    dst.RawImageData = TC.DDS.CompressImage(resized, false, CompressOption.None);
                    ctx.Modified = true;
                }
                else if (header.MipMapCount > 1)
                {
                    // This is probably some type of dx10/9 mipmap. resave this
                    using var bitmap = dst.Bitmap;
                    // Recompressed at its original size, so the image stays non-power-of-two and
                    // only its encoding changes.
                    dst.RawImageData = TC.DDS.CompressImage(bitmap, false, CompressOption.None);
                    ctx.Modified = true;
                }
            }
        }
    }
}
