/*
 * Round-trips clip, rig and state machine resources through their own write and read paths, then
 * drives the animation pack view model over packages it writes to temporary folders. WriteAndRead
 * and SaveAndLoad give every format test a fresh object read back from bytes, so nothing carries
 * over from the object that was written. OpenClipPackage saves a package holding one clip of
 * instance 0x99, reopens it and returns it wrapped in AnimationPackCustomContent with a FakeWindow
 * that scripts dialogs. The pack tests that use it dispose that package and delete its folder
 * themselves. AnimationProjectTests points the global mods folder at its own folder and puts the
 * old one back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using Sims4ASM;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data;
using SolneNia.Shared;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.ViewModels.Warehouse;
using Swing;
using Xunit;

namespace SolneNia.Tests;

public class AnimationTests
{
    /// <summary>
    /// Writes the clip to memory and reads it into a new ClipResource, so each assertion sees only
    /// what survived the bytes.
    /// </summary>
    private static ClipResource WriteAndRead(ClipResource clip)
    {
        using var ms = new MemoryStream();
        clip.Write(ms);
        // Write leaves the position at the end, and Read would find no data without this rewind.
        ms.Position = 0;
        var back = new ClipResource();
        back.Read(ms);
        return back;
    }

    /// <summary>
    /// Internal so that AnimationProjectTests and MacAnimationTests build the same base clip; the
    /// caller's version picks which layout is written. The values agree with each other: 75 ticks
    /// of 1/30 s is 2.5 s, the Duration given.
    /// </summary>
    internal static ClipResource NewClip(uint version)
    {
        var clip = new ClipResource { Version = version, ClipName = "a_wave", ActorName = "x", Duration = 2.5f };
        // The inner clip carries a version of its own, separate from the resource version passed
        // in.
        clip.Clip.Version = 2;
        clip.Clip.Name = "a_wave";
        clip.Clip.SourceAssetName = "a_wave.blend";
        clip.Clip.TickLength = 1f / 30;
        clip.Clip.TickCount = 75;
        return clip;
    }

    [Fact]
    public void ClipWithTwoEventsReadsBackEqual()
    {
        // This test writes kEventStringChangeVersion and the next one kSnap, so both event string
        // layouts named by the tests are exercised.
        var clip = NewClip(ClipResource.kEventStringChangeVersion);
        // Two channels of different types, sub-targets and frame data lengths (4 and 2 bytes); the
        // frame bytes must come back unchanged.
        clip.Clip.Channels.Add(new Channel { Target = 0x1234, ChannelType = ChannelType.F4_SuperHighPrecision_Quaternion, ChannelSubTarget = SubTargetType.Orientation, FrameCount = 2, Scale = 1, FrameData = new byte[] { 1, 2, 3, 4 } });
        clip.Clip.Channels.Add(new Channel { Target = 0x5678, ChannelType = ChannelType.F3_HighPrecisionNormalized, ChannelSubTarget = SubTargetType.Translation, FrameCount = 1, Offset = 0.5f, FrameData = new byte[] { 5, 6 } });
        // Each event is created with its owning clip; their types, order and fields are checked
        // after the read.
        clip.Events.Add(new SoundEvent(clip) { Timecode = 0.5f, SoundName = "wave_sound" });
        clip.Events.Add(new SnapEvent(clip) { Timecode = 1.25f, U1 = 7, F1 = 1, F7 = 3 });

        var back = WriteAndRead(clip);

        Assert.Equal(("a_wave", "x", 2.5f), (back.ClipName, back.ActorName, back.Duration));
        Assert.Equal(new[] { ClipEventType.Sound, ClipEventType.Snap }, back.Events.Select(x => x.Type));
        var sound = Assert.IsType<SoundEvent>(back.Events[0]);
        Assert.Equal((0.5f, "wave_sound"), (sound.Timecode, sound.SoundName));
        var snap = Assert.IsType<SnapEvent>(back.Events[1]);
        Assert.Equal((1.25f, 7u, 1f, 3f), (snap.Timecode, snap.U1, snap.F1, snap.F7));
        Assert.Equal(("a_wave", "a_wave.blend", (ushort)75), (back.Clip.Name, back.Clip.SourceAssetName, back.Clip.TickCount));
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, back.Clip.Channels[0].FrameData);
        Assert.Equal(new byte[] { 5, 6 }, back.Clip.Channels[1].FrameData);
        Assert.Equal((0x5678u, SubTargetType.Translation, 0.5f), (back.Clip.Channels[1].Target, back.Clip.Channels[1].ChannelSubTarget, back.Clip.Channels[1].Offset));
    }

    [Fact]
    public void OldClipKeepsEventStringsInFixedFields()
    {
        // Older kSnap format: the sound name must still come back as written.
        var clip = NewClip(ClipResource.kSnap);
        clip.Events.Add(new SoundEvent(clip) { SoundName = "old_sound" });

        var back = WriteAndRead(clip);

        Assert.Equal("old_sound", Assert.IsType<SoundEvent>(back.Events.Single()).SoundName);
    }

    [Fact]
    public void EventOfUnlistedTypeKeepsItsBytes()
    {
        var clip = NewClip(ClipResource.kEventStringChangeVersion);
        // An event type with no class of its own is kept as UnknownClipEvent with raw Data, and
        // the bytes 9, 8, 7 must come back in the same order.
        clip.Events.Add(new UnknownClipEvent(ClipEventType.OverrideReferenceMotionFrameRange, clip) { Timecode = 2, Data = new byte[] { 9, 8, 7 } });

        var back = Assert.IsType<UnknownClipEvent>(WriteAndRead(clip).Events.Single());

        Assert.Equal((ClipEventType.OverrideReferenceMotionFrameRange, 2f), (back.Type, back.Timecode));
        Assert.Equal(new byte[] { 9, 8, 7 }, back.Data);
    }

    [Fact]
    public void ClipNewerThanKnownIsRefused()
    {
        // The stream starts with a 4-byte version one above kMaxVersion and is padded with 64 zero
        // bytes; Read must throw UnsupportedResourceVersionException for it.
        using var ms = new MemoryStream(BitConverter.GetBytes(ClipResource.kMaxVersion + 1).Concat(new byte[64]).ToArray());

        Assert.Throws<UnsupportedResourceVersionException>(() => new ClipResource().Read(ms));
    }

    [Fact]
    public void RigKeepsBonesAndTheirLinks()
    {
        // Bones refer to each other as objects in memory and come back as indices: root has no
        // parent, so -1, and both hands have parent 0.
        var rig = new RigResource();
        var root = new Bone(rig) { Name = "b__ROOT__" };
        var left = new Bone(rig) { Name = "b__L_Hand__", Parent = root, Position = new System.Numerics.Vector3(1, 2, 3) };
        var right = new Bone(rig) { Name = "b__R_Hand__", Parent = root, Opposite = left };
        // Set only after right exists, which closes the pair: left's opposite reads back as 2 and
        // right's as 1, while root, which has none set, is expected to read back as 0.
        left.Opposite = right;
        rig.Bones.Add(root);
        rig.Bones.Add(left);
        rig.Bones.Add(right);

        using var ms = new MemoryStream();
        rig.Write(ms);
        ms.Position = 0;
        var back = new RigResource();
        back.Read(ms);

        Assert.Equal(new[] { "b__ROOT__", "b__L_Hand__", "b__R_Hand__" }, back.Bones.Select(x => x.Name));
        Assert.Equal(new[] { -1, 0, 0 }, back.Bones.Select(x => x.ParentIndex));
        Assert.Equal(new[] { 0, 2, 1 }, back.Bones.Select(x => x.OppositeIndex));
        Assert.Equal(new System.Numerics.Vector3(1, 2, 3), back.Bones[1].Position);
    }

    /// <summary>
    /// Smallest machine used here: one master actor, a public entry state, a private wave state
    /// whose controller names clip a_wave, and one connection between them.
    /// </summary>
    private const string StateMachineXml =
        "<ASM name=\"wave\" dcc=\"sage\">" +
        "<Actor name=\"x\" type=\"Sim\" master=\"True\" virtual=\"False\" />" +
        "<State unique_id=\"1\" type=\"public\" name=\"entry\" focus=\"none\" />" +
        "<State unique_id=\"2\" type=\"private\" name=\"wave\" focus=\"none\">" +
        "<Controller unique_id=\"3\" target=\"x\" controller=\"a_wave\" track=\"normal\" />" +
        "</State>" +
        "<Connection from=\"entry\" to=\"wave\" />" +
        "</ASM>";

    /// <summary>
    /// Writes the Asm into a new AnimationStateMachine and parses it back, so a test sees what a
    /// saved file would load as.
    /// </summary>
    private static Asm SaveAndLoad(Asm asm)
    {
        var saved = new AnimationStateMachine();
        asm.ToResource(saved);
        return saved.FromResource();
    }

    [Fact]
    public void StateMachineKeepsStatesAndTransitionWhenSaved()
    {
        // The XML is parsed first, so the round trip starts from a loaded machine and not from one
        // built in code.
        var asm = new AnimationStateMachine { XmlText = StateMachineXml }.FromResource();

        var again = SaveAndLoad(asm);

        Assert.Equal(new[] { ("entry", StateType.Public), ("wave", StateType.Private) }, again.State.Select(x => (x.Name, x.Type)));
        Assert.Equal(("entry", "wave"), (again.Connection.Single().From, again.Connection.Single().To));
        Assert.Equal("a_wave", Assert.IsType<Controller>(again.State[1].Actions.Single()).ControllerName);
        Assert.True(again.Actor.Single().Master);
    }

    [Fact]
    public void StateMachineWithUnknownElementIsNotLoaded()
    {
        // An element the loader does not know makes FromResource throw InvalidOperationException;
        // it is not skipped.
        var resource = new AnimationStateMachine { XmlText = StateMachineXml.Replace("<Connection", "<Unknown /><Connection") };

        Assert.Throws<InvalidOperationException>(() => resource.FromResource());
    }

    [Fact]
    public void SwingSceneKeepsItsLights()
    {
        // Built in code with only three lights set; decimals are compared exactly, and Key1Light,
        // never set, must still be null after the save.
        var asm = new Asm { Name = "scene" };
        asm.SwingPrivate.Add(new SwingPrivate
        {
            Lighting = new Lighting
            {
                Key0Light = new KeyLight { Red = 1, Green = 0.5m, Blue = 0.25m, Intensity = 2, Rot = 45, Height = 3 },
                Rim1Light = new RimLight { Intensity = 0.75m },
                DirectonalLight = new DirectonalLight { Yaw = 10, Pitch = -20, Intensity = 1 },
            },
        });

        var lighting = SaveAndLoad(asm).SwingPrivate.Single().Lighting;

        Assert.Equal((1m, 0.5m, 0.25m, 2m, 45m, 3m), (lighting.Key0Light.Red, lighting.Key0Light.Green, lighting.Key0Light.Blue, lighting.Key0Light.Intensity, lighting.Key0Light.Rot, lighting.Key0Light.Height));
        Assert.Equal(0.75m, lighting.Rim1Light.Intensity);
        Assert.Equal((10m, -20m, 1m), (lighting.DirectonalLight.Yaw, lighting.DirectonalLight.Pitch, lighting.DirectonalLight.Intensity));
        Assert.Null(lighting.Key1Light);
    }

    // The studio's view of a package of clips, as the studio opens it.
    private static (AnimationPackCustomContent Pack, DBPFPackage Package, FakeWindow Fake, string Folder) OpenClipPackage()
    {
        // Each call makes its own temporary folder; the test that called deletes it.
        var folder = Directory.CreateTempSubdirectory("animation-test-").FullName;
        var path = Path.Combine(folder, "clips.package");
        // The writing package is disposed before the same file is opened again for the pack.
        using (var mod = new DBPFPackage(path))
        {
            var clip = NewClip(ClipResource.kEventStringChangeVersion);
            // Instance 0x99 is the key the header checks below look for.
            clip.Key.Instance = 0x99;
            mod.Add(clip);
            mod.Save();
        }
        var (window, fake) = FakeWindow.Create();
        // Left open and returned, because the view model reads and edits through it until the test
        // saves and disposes it.
        var package = new DBPFPackage(path);
        return (new AnimationPackCustomContent(window, new CompositeResourceProvider(), package), package, fake, folder);
    }

    [Fact]
    public void PoseAddedToAPosePackIsSavedWithIt()
    {
        var (pack, package, _, folder) = OpenClipPackage();
        // Turns the pack into a pose pack; the new name must be set before ConfirmAddAnimation
        // runs.
        pack.AddPosePack.Execute(null);
        pack.NewAnimationName = "a_pose2";
        pack.ConfirmAddAnimation.Execute(null);

        package.Save();

        // A separate package read from disk, so the assertions see only what Save wrote.
        using var back = new DBPFPackage(package.Filename);
        var saved = new AnimationPackCustomContent(pack.Window, new CompositeResourceProvider(), back);
        Assert.Equal(new[] { "a_wave", "a_pose2" }, saved.Animations.Select(x => x.Name));
        // One ClipHeaderResource per animation: the original clip plus the added pose make 2.
        Assert.Equal(2, back.FindAllByType(ClipHeaderResource.Type).Count());
        package.Dispose();
        // The package is disposed first, since it still holds the file inside the folder.
        Directory.Delete(folder, true);
    }

    [Fact]
    public void ImportedClipGivesItsHeaderItsRig()
    {
        var (pack, package, fake, folder) = OpenClipPackage();
        var file = Path.Combine(folder, "wolf.clip");
        // A werewolf-version clip with rig 0x1234 and duration 9, written to a .clip file that
        // FakeWindow hands to GetOpenFilepath in place of a dialog.
        var imported = NewClip(ClipResource.kWerewolfVersion);
        imported.Rig = 0x1234;
        imported.Duration = 9;
        using (var stream = File.Create(file))
            imported.Write(stream);
        fake.Pick("GetOpenFilepath", file);

        pack.SelectedAnimation.ImportAnimation.Execute(null);
        package.Save();

        using var back = new DBPFPackage(package.Filename);
        var header = back.FetchResource<ClipHeaderResource>(back.FindAllByType(ClipHeaderResource.Type).Single());
        // The header keeps the pack clip's key 0x99 and name a_wave but takes the imported
        // duration and rig.
        Assert.Equal((0x99ul, "a_wave", 9f, 0x1234ul), (header.Key.Instance, header.ClipName, header.Duration, header.Rig));
        package.Dispose();
        Directory.Delete(folder, true);
    }

    [Fact]
    public void EventsEditedOnAnOverriddenClipAreSavedInItsHeader()
    {
        var (pack, package, fake, folder) = OpenClipPackage();
        // CreateNew gives the selected animation an overriding clip whose Events the list editor
        // below works on, with SoundEvent as the only type it may add.
        pack.CreateNew.Execute(null);
        var clip = pack.SelectedAnimation.Clip;
        var editor = new WarehouseResourceListEditorViewModel(clip.Events, new[] { typeof(SoundEvent) }, clip, clip.Events.GetType()) { Window = pack.Window };
        // Add, name, select, then Copy duplicates the selected event, so Save stores two sound
        // events both named wave_sound.
        editor.AddCommand.Execute(null);
        ((SoundEvent)editor.SelectedItem.Data).SoundName = "wave_sound";
        editor.SelectedItem.IsSelected = true;
        editor.CopyCommand.Execute(null);
        editor.SaveCommand.Execute(null);

        package.Save();

        using var back = new DBPFPackage(package.Filename);
        var header = back.FetchResource<ClipHeaderResource>(back.FindAllByType(ClipHeaderResource.Type).Single());
        Assert.Equal(new[] { "wave_sound", "wave_sound" }, header.Events.Cast<SoundEvent>().Select(x => x.SoundName));
        package.Dispose();
        Directory.Delete(folder, true);
    }

    [Fact]
    public void AnimationPickerCountsClipsOfModsAsCustomContent()
    {
        // Only the mod's metadata has a PackageName; the Custom filter keeps that item and drops
        // the game's.
        var game = new AnimationItem(new ClipContentMetadata { Instance = 1, Name = "a_game" }, null);
        var mod = new AnimationItem(new ClipContentMetadata { Instance = 2, Name = "a_mod", PackageName = "my_mod" }, null);

        var custom = new SolneNia.Shared.ViewModels.Core.ContentTypeFilter(SolneNia.Shared.ViewModels.Core.ContentType.Custom);

        Assert.Equal(new[] { mod }, new[] { game, mod }.Where(custom.Filter));
    }
}

// The project test loads the studio's mods, which another class may be reading at the same time,
// so it runs while no other test does.
[CollectionDefinition(nameof(AnimationProjectTests), DisableParallelization = true)]
[Collection(nameof(AnimationProjectTests))]
public class AnimationProjectTests
{
    /// <summary>
    /// Runs alone because it repoints AppGlobals.StudioModsFolder, a global that other classes
    /// read.
    /// </summary>
    [Fact]
    public async Task ProjectStartedFromAClipHoldsABlankClipUnderItsKeyAndItsHeader()
    {
        var folder = Directory.CreateTempSubdirectory("animation-test-").FullName;
        var studio_mods = AppGlobals.StudioModsFolder;
        // The old folder is restored in finally and mods are loaded again, so later tests see the
        // real mods.
        AppGlobals.StudioModsFolder = folder;
        try
        {
            var source = AnimationTests.NewClip(ClipResource.kEventStringChangeVersion);
            source.Key.Instance = 0x99;
            // The source clip has a channel, yet the project's clip must have none: it keeps key,
            // name and source asset name but starts blank.
            source.Clip.Channels.Add(new Channel { Target = 0x1234, ChannelType = ChannelType.F3_HighPrecisionNormalized, ChannelSubTarget = SubTargetType.Translation, FrameCount = 1, FrameData = new byte[] { 5, 6 } });
            using (var mod = new DBPFPackage(Path.Combine(folder, "clips.package")))
            {
                mod.Add(source);
                mod.Save();
            }
            // Reloads mods from the temporary folder so that GlobalFiles can find instance 0x99.
            AppModel.Instance.LoadMods();
            var (window, fake) = FakeWindow.Create();
            var project = Path.Combine(folder, "project.package");
            // The save dialog is answered with the project path, and the fake records the
            // LoadProject call checked below.
            fake.Pick("GetSaveFilepath", project);
            var feature = new AnimationFeatureViewModel(window, null);

            // The item names only the instance and name; the clip itself is looked up through
            // GlobalFiles.
            await feature.CreateItem(new[] { new AnimationItem(new ClipContentMetadata { Instance = 0x99, Name = "a_wave" }, AppModel.Instance.GlobalFiles) });

            Assert.Contains(fake.Calls, x => x.Method == "LoadProject" && (string)x.Args[0] == project);
            using var package = new DBPFPackage(project);
            var clip = package.FetchResource<ClipResource>(package.FindAllByType(ClipResource.Type).Single());
            Assert.Equal((0x99ul, "a_wave", "a_wave.blend"), (clip.Key.Instance, clip.Clip.Name, clip.Clip.SourceAssetName));
            Assert.Empty(clip.Clip.Channels);
            Assert.Equal(0x99ul, package.FindAllByType(ClipHeaderResource.Type).Single().Instance);
        }
        finally
        {
            AppGlobals.StudioModsFolder = studio_mods;
            AppModel.Instance.LoadMods();
            Directory.Delete(folder, true);
        }
    }
}
