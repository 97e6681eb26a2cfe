/*
 * Loads CAS part geometry and textures from a resource provider and exports a mannequin (geometry
 * files, a composite texture and a rig) to disk. The model and texture caches are static, so every
 * SimBuilder with caching on reads and fills the same dictionaries, while one with caching off
 * neither reads nor writes them. The instance methods choose a LOD and resolve geometry or diffuse
 * maps. The path-taking ExtractMannequin writes the rig first, then creates the folder and fills
 * it.
 */
using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Tags;
using SolneNia.Rendering;
using SolneNia.Shared;
using SolneNia.Util;
using SolneNia.ViewModels.CAS.Categorization;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Windows;
using Buffer = System.Buffer;
using Vector2 = System.Numerics.Vector2;
using Vector3 = System.Numerics.Vector3;

namespace SolneNia.ViewModels.CAS
{
	public class SimBuilder
	{
		/// <summary>
		/// Keyed by LOD level, prototype id and age/gender flags rather than by part id, so two
		/// parts sharing all three reuse one cached mesh list.
		/// </summary>
		private static Dictionary<CASMeshKey, IEnumerable<MeshData>> ModelCache { get; set; }
		private static Dictionary<IResourceKey, IBitmap> TextureCache { get; set; }

		public IResourceProvider GlobalSource { get; private set; }

		private int preferred_lod;
		private bool cache;

		static SimBuilder()
		{
			ModelCache = new Dictionary<CASMeshKey, IEnumerable<MeshData>>();
			TextureCache = new Dictionary<IResourceKey, IBitmap>();
		}

		public SimBuilder(IResourceProvider globalSource, int preferred_lod, bool cache)
		{
			this.preferred_lod = preferred_lod;
			this.cache = cache;
			GlobalSource = globalSource;
		}

		public IEnumerable<MeshData> LoadCASModel(ulong casp)
		{
			var handle = GlobalSource.Find(CASPartResource.Type, casp);
			if (handle != null) return LoadCASModel(handle.Data<CASPartResource>());
			return null;
		}

		public IEnumerable<MeshData> LoadCASModel(CASPartResource casp)
		{
			// Picks the LOD whose level is nearest preferred_lod; OrderBy is stable, so ties go to
			// the earlier entry. Example: preferred 1 with levels 0 and 2 (both distance 1)
			// chooses whichever is listed first. No LODs yields an empty sequence, whereas the
			// ulong overload returns null for an unknown part.
			var lod_entry = casp.Lods.OrderBy(x => Math.Abs(preferred_lod - x.Level)).FirstOrDefault();

			if(lod_entry == null)
			{
				return Enumerable.Empty<MeshData>();
			}

			var key = new CASMeshKey 
			{
				LodLevel = lod_entry.Level,
				PrototypeId = casp.PrototypeId,
				AgeGenderFlags = casp.AgeGender.Value
			};

			if (cache && ModelCache.ContainsKey(key))
			{
				return ModelCache[key];
			}

			List<MeshData> meshes = new List<MeshData>();

			// Geometry keys the provider cannot find are skipped, so the result may hold fewer
			// meshes than the LOD lists, or none.
			var handles = lod_entry.LodModels.Select(x => GlobalSource.Find(x));
			foreach (var h in handles)
			{
				if(h == null)
				{
					continue;
				}

				var data = h.Data<GeometryResource>();
				var result = data.RenderableMeshes.ToArray();

				meshes.AddRange(result);
			}

			// The same list object is stored and returned, so a caller that changes it changes the
			// cached entry seen by later calls.
			if (cache)
				ModelCache[key] = meshes;

			return meshes;
		}

		public IBitmap LoadCASTexture(IResourceKey key)
		{
			if (cache && TextureCache.ContainsKey(key))
			{
				return TextureCache[key];
			}

			Sims4Image image = null;

			// DST keys are read as DST images; other keys try an LRLE image under the same key
			// with the LRLE type, then an RLE2 image under the original key. When nothing is found
			// the method returns null without caching, so the lookup repeats on the next call.
			if (key.Type == DSTImageResource.Type)
			{
				image = GlobalSource.Find(key)?.Data<DSTImageResource>();
			}
			else
			{
				image = GlobalSource.Find(key.OfType(LRLEImageResource.Type))?.Data<LRLEImageResource>();
				if (image == null) image = GlobalSource.Find(key)?.Data<RLE2ImageResource>();
			}

			if (image == null)
			{
				return null;
			}

			var bmp = image.Bitmap;
			if (cache && !TextureCache.ContainsKey(key))
			{
				TextureCache[key] = bmp;
			}
			return bmp;
		}

		public IBitmap LoadCASTexture(CASPartResource casp)
		{
			if (casp == null)
				return null;
			return LoadCASTexture(casp.DiffuseMap);
		}

		public IBitmap LoadSkinOverlay(ulong instance)
		{
			// Instance 0 returns null without any lookup.
			if (instance == 0)
				return null;
			return LoadCASTexture(new ResourceKey(RLE2ImageResource.Type, 0, instance));
		}

		public IBitmap LoadSkinTexture(ulong instance)
		{
			return LoadCASTexture(new ResourceKey(DDSImageResource.Type, 0, instance));
		}

        public static void ExtractMannequin(IResourceProvider resources, BodyType body_type_focus, SimBody simbody, int lod_level, string mannequin_folder, string mannequin_texture_path)
		{
			var body_keys = new List<ulong>();

			var mannequin_keys = new HashSet<IResourceKey>();
			body_keys.Add(simbody.Head);
			body_keys.Add(simbody.Teeth);
			body_keys.Add(simbody.Feet);
			body_keys.Add(simbody.Top);
			body_keys.Add(simbody.Bottom);
			body_keys.Add(simbody.Body);
			body_keys.Add(simbody.Ears);
			body_keys.Add(simbody.Tail);
			body_keys.Add(simbody.Whiskers);


			int j = 1;
			foreach (var body_key in body_keys)
			{
				int modelCount = 1;

				bool isHidden = true;
				string meshKey = "mannequin";

				// Ids are compared in a fixed order, so when two SimBody fields hold the same id
				// the earlier branch names both files. Whiskers keep the initial true, so they are
				// always written hidden. Example: focus FullBody writes top, bottom, body and
				// whiskers with ".hidden", while head, teeth, feet, ears and tail stay visible.
				if (body_key == simbody.Head)
				{
					meshKey = "head";
					isHidden = body_type_focus == BodyType.Head;
				}
				else if (body_key == simbody.Teeth)
				{
					meshKey = "teeth";
					isHidden = body_type_focus == BodyType.Face;
				}
				else if (body_key == simbody.Top)
				{
					meshKey = "top";
					isHidden = body_type_focus == BodyType.UpperBody || body_type_focus == BodyType.FullBody;
				}
				else if (body_key == simbody.Bottom)
				{
					meshKey = "bottom";
					isHidden = body_type_focus == BodyType.LowerBody || body_type_focus == BodyType.FullBody || body_type_focus == BodyType.Tail;
				}
				else if (body_key == simbody.Feet)
				{
					meshKey = "feet";
					isHidden = body_type_focus == BodyType.Shoes || body_type_focus == BodyType.Tail;
				}
				else if (body_key == simbody.Body)
				{
					meshKey = "body";
					isHidden = body_type_focus == BodyType.LowerBody || body_type_focus == BodyType.UpperBody || body_type_focus == BodyType.FullBody;
				}
				else if (body_key == simbody.Ears)
				{
					meshKey = "ears";
					isHidden = body_type_focus == BodyType.Ears;
				}
				else if (body_key == simbody.Tail)
				{
					meshKey = "tail";
					isHidden = body_type_focus == BodyType.Tail;
				}
				else if (body_key == simbody.Whiskers)
				{
					meshKey = "whiskers";
				}

			    

				var seg_res = resources.Find(CASPartResource.Type, body_key);
				var casp = seg_res?.Data<CASPartResource>();

				if (casp != null)
				{
					mannequin_keys.Add(casp.DiffuseMap);
					// Uses the exact requested LOD, else the lowest level present, unlike
					// LoadCASModel's nearest match; a part with no LODs writes no geometry, but
					// its diffuse map is already collected.
					var lod_entry = casp.Lods.FirstOrDefault(l => l.Level == lod_level);
					if (lod_entry == null)
					{
						lod_entry = casp.Lods.OrderBy(l => l.Level).FirstOrDefault();
					}
					if (lod_entry != null)
					{
						var anims = lod_entry.LodModels.Select(z => resources.Find(z)?.Data<GeometryResource>()).ToArray();

						foreach (var geom in anims)
						{
							if (geom == null)
								continue;

							if (modelCount > 1)
								meshKey = meshKey + "_" + modelCount.ToString();

							string full = meshKey + ".simgeom";
							if (isHidden)
								full += ".hidden";
							// File.Create overwrites an existing file of the same name.
							using (var s = File.Create(Path.Combine(mannequin_folder, full)))
							{
								geom.Write(s);
							}
							modelCount++;
						}
						j++;
					}
				}
			}

			List<IBitmap> body_textures = new List<IBitmap>();

            foreach (var key in mannequin_keys)
            {
				// Same LRLE-then-RLE2 lookup as LoadCASTexture, but without its DST branch or the
				// cache; the set has already dropped diffuse maps shared by several parts.
				Sims4Image data = resources.Find(key.OfType(LRLEImageResource.Type))?.Data<LRLEImageResource>();
				if (data == null) data = resources.Find(key)?.Data<RLE2ImageResource>();
				if(data != null)
                    body_textures.Add(data.Bitmap);
            }

			IBitmap texOut = null;
            // Humans get a 1024x2048 canvas and other species 2048x1024; with no textures found
            // the blank canvas is still saved.
            if (simbody.Species == Species.Human)
            {
                //height must be 2 times width
                texOut = TC.CreateImage(1024, 2048);
            }
            else
            {
                //width must be 2 times height
                texOut = TC.CreateImage(2048, 1024);
			}

			if (body_textures.Any())
				texOut.LoadComposite(body_textures);

			texOut.SaveFile(mannequin_texture_path);
		}

		public static RigResource ExtractMannequinRig(IResourceProvider resources, SimBody simbody, string rig_path)
		{
			

			var rig_res = resources.Find(RigResource.Type, simbody.Rig)?.Data<RigResource>();

			// A missing rig is replaced by a default-constructed RigResource, so a rig file is
			// written and returned even when none is found.
			if (rig_res == null)
				rig_res = new();

			using (var s = File.Create(rig_path))
			{
				rig_res.Write(s);
			}

			return rig_res;
		}

		public static void ExtractMannequin(IResourceProvider resources, string path, SimBody simbody, BodyType body_type, int lod_level, out string mannequin_folder, out string mannequin_texture_path, out string rig_path)
		{
			// The rig goes to path first, then the MANNEQUIN folder is created before any geometry
			// file is written into it; the folder path ends with a backslash.
			rig_path = Path.Combine(path, "rig.binary");
			ExtractMannequinRig(resources, simbody, rig_path);

			mannequin_folder = Path.Combine(path, "MANNEQUIN") + "\\";
			FileUtil.CreateDirectory(mannequin_folder);

			mannequin_texture_path = Path.Combine(path, "mannequin.png");
			ExtractMannequin(resources, body_type, simbody, lod_level, mannequin_folder, mannequin_texture_path);
		}
	}
}
