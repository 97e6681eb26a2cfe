/*
 * Batch fix for CAS presets flagged as both adult and toddler. Each such preset loses its toddler
 * flag. If it has no sculpts and every modifier has a toddler counterpart in the adult-to-toddler
 * map, a toddler-only copy with remapped modifiers and a copied thumbnail is added under a derived
 * instance. Otherwise its unmapped modifiers and all its sculpts are recorded as bad. After the
 * run, toddler sims in save games have face modifier keys remapped and bad modifiers and sculpts
 * stripped, so BeforeRun has to clear the bad lists before each run.
 */
using SolneNia.UI.Cheats.Batch;
using System;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using EA.Draneto.Persistence;
using ProtoBuf;
using System.IO;

namespace SolneNia.Shared
{
	public class ToddlerPresetRemap2024BatchFix : BatchResourceEditor
	{
		public override string TitleText => "ToddlerPresetRemapBatchFix";

		/// <summary>
		/// These lists are filled by ProcessResources, read by FixAttrs during AfterRun, and
		/// emptied by BeforeRun.
		/// </summary>
		public List<ulong> badMods = new List<ulong>();
		public List<ulong> badSculpts = new List<ulong>();

		public override IEnumerable<uint> ResourceTypes => new[] { CASPreset.Type };

		/// <summary>
		/// Built once and then cached in a static field. It pairs the adult set's instances with
		/// the toddler set's by position within one fixed age/gender map resource, skipping adult
		/// entries equal to ulong.MaxValue. A repeated adult instance would make Add throw.
		/// </summary>
		public static Dictionary<ulong, ulong> AdultToToodlers
		{
			get
			{
				if (_a2pu == null)
				{
					var m = BRADATO.Query.Find<AgeGenderMapResource>(0x0B957AC448989E80);
					_a2pu = new Dictionary<ulong, ulong>();

					foreach (var p in m.Sets.FirstOrDefault(x => x.AgeGenderFlags.Adult).Instances.Zip(m.Sets.FirstOrDefault(x => x.AgeGenderFlags.Toddler).Instances, (a, b) => Tuple.Create(a, b)))
					{
						if (p.Item1.Instance != ulong.MaxValue)
						{
							_a2pu.Add(p.Item1.Instance, p.Item2.Instance);
						}
					}
				}
				return _a2pu;
			}
		}

		/// <summary>
		/// The original instance is hashed with this suffix, so every run gives the same new
		/// instance for the same preset.
		/// </summary>
		const string BatchFixInstanceSuffix = "_BatchFixPresetToddlerHead";

		static Dictionary<ulong, ulong> _a2pu;

		public override void AfterRun(BatchFixContext ctx)
		{
			base.AfterRun(ctx);
			foreach (var save in ctx.SaveGames)
			{
				// Marks this save as modified once any toddler sim in it has had an attribute blob
				// rewritten.
				var d = false;
				foreach (var s in save.FindAllByType(SaveGameDataResource.Type).Select(x => save.FetchResource<SaveGameDataResource>(x)))
				{
					foreach (SimData sim in s.SaveGameData.sims)
					{
						var ag = new AgeGenderFlags(sim.age);
						if (ag.Toddler)
						{

							//facial_attr
							if (FixAttrs(sim.facial_attr, out var fixed0))
							{
								sim.facial_attr = fixed0;
								d = true;
								s.IsChanged = true;
							}

							//sculpts_and_mods_attr
							if (FixAttrs(sim.genetic_data.sculpts_and_mods_attr, out var fixed1))
							{
								sim.genetic_data.sculpts_and_mods_attr = fixed1;
								d = true;
								s.IsChanged = true;
							}
						}
					}
					if (d && !ctx.ModifiedSaveGames.Contains(save))
					{
						ctx.ModifiedSaveGames.Add(save);
					}
				}
			}
		}

		/// <summary>
		/// Decodes a protobuf facial customization blob, remaps face modifier keys that have a
		/// toddler counterpart, drops modifiers listed as bad and filters out bad sculpts. It
		/// reserializes and returns true only when something changed; otherwise fixed stays null.
		/// </summary>
		bool FixAttrs(byte[] attr, out byte[] @fixed)
		{
			@fixed = null;
			var m = false;
			var data = ProtoBuf.Serializer.Deserialize<BlobSimFacialCustomizationData>(new MemoryStream(attr));
			if (data.face_modifiers?.Any() ?? false)
				foreach (var c in data.face_modifiers.ToArray())
				{
					if (AdultToToodlers.TryGetValue(c.key, out var u))
					{
						c.key = u;
						m = true;
					}
					else if (badMods.Contains(c.key))
					{
						data.face_modifiers.Remove(c);
						m = true;
					}
				}
			if (data.sculpts?.Any() ?? false)
			{
				var c = data.sculpts.Length;
				data.sculpts = data.sculpts.Where(x => !badSculpts.Contains(x)).ToArray();
				// A shorter array after filtering means at least one sculpt was dropped.
				if (data.sculpts.Length < c) m = true;
			}
			if (m)
			{
				using (var s = new MemoryStream())
				{
					ProtoBuf.Serializer.Serialize<BlobSimFacialCustomizationData>(s, data);
					@fixed = s.ToArray();
				}
			}
			return m;
		}

		public override void BeforeRun()
		{
			badMods.Clear();
			badSculpts.Clear();
		}
		public override void ProcessResources(BatchFixContext ctx)
		{
			// Provider over the batch package, used to look up the preset's thumbnail by instance.
			var p = new PackageResourceProvider(ctx.Package);
			// ToArray takes a snapshot before copies are added to the package below.
			foreach (var b in ctx.Resources<CASPreset>().ToArray())
			{
				var d = b;
				if (d.AgeGenderFlags.Toddler && d.AgeGenderFlags.Adult)
				{
					ctx.Modified = true;
					// The original becomes adult-only in both branches.
					d.AgeGenderFlags.Toddler = false;
					
					// A copy is made only when there are no sculpts and every modifier maps. For
					// example, two modifiers with one unmapped send the preset to the bad-list
					// branch instead.
					if (!d.Sculpts.Any() && d.Modifiers.All(x => AdultToToodlers.ContainsKey(x.Instance)))
					{
						var thumb = BRADATO.QueryBase.Find<BodyPartThumbnail>(p, d.Key.Instance);

						//copy
						d = d.Copy();
						// The new instance is an FNV 64-bit hash of the old instance and the
						// suffix.
						d.Key.Instance = Data.Util.FNV.Hash64(d.Key.Instance, BatchFixInstanceSuffix);
						Toddlerize(d.AgeGenderFlags);

						ctx.Package.Add(d, DBPFCompressionType.Zlib);

						//copy thumbnail
						if (thumb != null)
						{
							thumb = thumb.Copy();
							// The thumbnail copy takes the preset copy's instance, so the two stay
							// paired.
							thumb.Key.Instance = d.Key.Instance;
							ctx.Package.Add(thumb, DBPFCompressionType.Zlib);
						}

						//replace modifiers with mapped
						foreach (var m in d.Modifiers)
						{
							if (AdultToToodlers.TryGetValue(m.Instance, out var n))
							{
								ctx.Modified = true;
								m.Instance = n;
							}
						}

						continue;
					}
					else
					{
						//find bad mods
						foreach (var m in d.Modifiers)
						{
							if (!AdultToToodlers.ContainsKey(m.Instance) && !badMods.Contains(m.Instance))
							{
								badMods.Add(m.Instance);
							}
						}

						//find bad sculpts
						foreach (var m in d.Sculpts)
						{
							if (!badSculpts.Contains(m.Instance))
							{
								badSculpts.Add(m.Instance);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks up a resource by instance and, if the condition accepts it, finds or creates a
		/// copy under the instance hashed with the suffix. An existing copy is reused rather than
		/// added again. It returns false with default outputs when the instance is zero or the
		/// condition rejects. The condition receives the lookup result, which may be null, and a
		/// null original yields no new copy.
		/// </summary>
		static bool Clone<T>(BatchFixContext ctx, PackageResourceProvider p, ulong instance, string suffix, Func<T, bool> condition, out T clone, out T original)
			where T : PackedResource, new()
		{
			if (instance != 0)
			{
				var re = BRADATO.QueryBase.Find<T>(p, instance);
				if (condition(re))
				{
					var clonedRe = Data.Util.FNV.Hash64(instance, suffix);

					//clone resource

					var get = BRADATO.QueryBase.Find<T>(p, clonedRe);
					if ((get == null) && (re != null))
					{
						get = re.Copy();
						get.Key.Instance = clonedRe;
						ctx.Package.Add(get, DBPFCompressionType.Zlib);
					}

					clone = get;
					original = re;
					return true;
				}
			}

			clone = default(T);
			original = default(T);
			return false;
		}

		/// <summary>
		/// Sets toddler and clears the six other age flags named here; any flags not named are left
		/// as they are.
		/// </summary>
		static void Toddlerize(AgeGenderFlags ag)
		{
			ag.Toddler = true;
			ag.Adult = false;
			ag.YoungAdult = false;
			ag.Teen = false;
			ag.Elder = false;
			ag.Child = false;
			ag.Infant = false;
		}
	}
}
