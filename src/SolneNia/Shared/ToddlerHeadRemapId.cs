/*
 * Extension that rewrites a blend geometry's vertex deltas using an id remap table loaded from an
 * embedded JSON resource, with one dictionary per LOD. Only the first LOD is remapped. Deltas
 * whose id maps to -1, or that have no entry, are removed, and the rest get the mapped id. Deltas
 * that end up sharing an id are merged into one by averaging. Every LOD after the first loses all
 * its deltas.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared
{
	public static class ToddlerHeadRemapId
	{
		public static void Unscramble(this BlendGeometryResource blendGeometry) 
		{
			var maps = BRADATOJson.DeserializeObject<Dictionary<int, int>[]>(Res.GetString("SolneNia.Resources.BatchFixes.ToddlerPresetScramble2024.HeadRemaps.json"));

			// Zip pairs LOD n with table n and stops at the shorter list, and Take(1) limits the
			// work to LOD 0.
			foreach (var p in blendGeometry.Lods.Zip(maps, (a, b) => Tuple.Create(a, b)).Take(1))
			{
				var lod = p.Item1;
				var map = p.Item2;

				//delete vertexdeltas that map to -1
				var dels = map.Where(x => x.Value == -1).Select(x => x.Key).ToList();
				lod.VertexDeltas.RemoveAll(x => dels.Contains(x.Id));

				//remap IDs
				foreach (var del in lod.VertexDeltas.ToArray())
				{
					// Iterating a snapshot lets the loop remove deltas from the live list.
					if (map.TryGetValue(del.Id, out var id)) //source -> dest
						del.Id = id;
					else lod.VertexDeltas.Remove(del);
				}

				//remove dup vert deltas
				var dups = lod.VertexDeltas.GroupBy(x => x.Id).Where(x => x.Count() > 1).ToArray();
				foreach (var dup in dups)
				{
					// Positions and normals are averaged separately, each over only the duplicates
					// that carry one. For example, positions (0,2,0) and (0,4,0) plus one delta
					// without a position give (0,3,0).
					var pos = dup.Any(x => x.HasPosition) ? new System.Numerics.Vector3(dup.Where(x => x.HasPosition).Average(x => x.Position.X), dup.Where(x => x.HasPosition).Average(x => x.Position.Y), dup.Where(x => x.HasPosition).Average(x => x.Position.Z)) : System.Numerics.Vector3.Zero;
					var nrm = dup.Any(x => x.HasNormal) ? new System.Numerics.Vector3(dup.Where(x => x.HasNormal).Average(x => x.Normal.X), dup.Where(x => x.HasNormal).Average(x => x.Normal.Y), dup.Where(x => x.HasNormal).Average(x => x.Normal.Z)) : System.Numerics.Vector3.Zero;
					lod.VertexDeltas.RemoveAll(x => x.Id == dup.Key);
					// An average that comes out as exactly zero is flagged as absent.
					lod.VertexDeltas.Add(new BlendVertex(dup.Key, pos, nrm) { HasNormal = nrm != System.Numerics.Vector3.Zero, HasPosition = pos != System.Numerics.Vector3.Zero });
				}
			}

			//clear remaining lod vertex deltas
			foreach (var lod in blendGeometry.Lods.Skip(1))
			{
				lod.VertexDeltas.Clear();
			}
		}
	}
}
