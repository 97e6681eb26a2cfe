/*
 * Runs package hooks at set points in a package's life. A static registry finds every concrete
 * IPackageTrigger by reflection. Execute hands the triggers that match a condition one shared
 * context, holding the package and a resource provider over it, and runs them in ascending
 * Priority. The clip trigger, before a save, copies each clip's data into its related header and
 * keeps only the channels with one target value.
 */
using System;
using SolneNia.Data;
using SolneNia.Data.IO.Package;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using BRADATO;
using SolneNia.Data.IO.Animation;

namespace SolneNia.Shared;

public class PackageTriggerContext
{
    public PackageTriggerCondition Condition { get; set; }

    public IDBPFPackage? Package { get; set; }

    public IResourceProvider PackageProvider { get; set; } = null!;
}

public static class PackageTriggerRegistry
{
    private static HashSet<IPackageTrigger> triggers;

    static PackageTriggerRegistry()
    {
        // The static constructor fills the set before first use; each implementer needs a public
        // parameterless constructor for Activator.
        Init();
    }

    public static void Init()
    {
        // Init replaces the whole set, so triggers added with Register before a later Init call
        // are dropped.
        triggers = new HashSet<IPackageTrigger>();
        foreach (var thing in typeof(IPackageTrigger).Assembly.GetTypes()
                     .Where(t => t.IsAbstract == false && typeof(IPackageTrigger).IsAssignableFrom(t))
                     .Select(t => (IPackageTrigger)Activator.CreateInstance(t)!))
            triggers.Add(thing);
    }

    public static void Register(IPackageTrigger trigger)
    {
        triggers.Add(trigger);
    }

    public static void Execute(PackageTriggerCondition cond, IDBPFPackage p)
    {
        // Lower Priority values run first; the matching triggers are fixed in an array before any
        // of them runs.
        var applicableTriggers = triggers.Where(x => x.Condition == cond).OrderBy(x => x.Priority).ToArray();


        var provider = new PackageResourceProvider(p);
        var ctx = new PackageTriggerContext
        {
            Package = p,
            PackageProvider = provider,
            Condition = cond
        };
        foreach (var thing in applicableTriggers) thing.Execute(ctx);
    }
}


public class ClipHeaderGeneratorTrigger : IPackageTrigger
{
    public PackageTriggerCondition Condition { get; } = PackageTriggerCondition.BeforeSave;
    public int Priority { get; } = 1;

    public void Execute(PackageTriggerContext ctx)
    {
        var clips = ctx.PackageProvider.All<ClipResource>()
            .Where(x => x.Key.Type == ClipResource.Type)
            .Select(clip => new { clip, header = ctx.PackageProvider.FindRelated<ClipHeaderResource>(clip) })
            .Where(a => a is { header: not null } && a.header.Key.Type == ClipHeaderResource.Type)
            .Select(a => new { clip = a.clip, header = a.header! });
        foreach (var thing in clips)
        {
            using var ms = new MemoryStream();
            thing.clip.Write(ms);
            // Rewinds so the header reads the bytes just written, starting from the first one.
            ms.Position = 0;
            thing.header.Read(ms);
            var cameraChannels = thing.header.Clip.Channels.Where(x => x.Target == 720414894).ToArray();
            // The channels are rebuilt from the filtered copy, so every channel with another
            // Target is removed and the kept ones stay in their original order.
            thing.header.Clip.Channels.Clear();
            if (cameraChannels.Any())
                foreach (var cameraChannel in cameraChannels)
                    thing.header.Clip.Channels.Add(cameraChannel);
        }
    }
}
