/*
 * These tests check several round trips. String tables go through package files and the locale
 * manager, SimData goes between XML and binary, and combined tuning is read both from plain XML
 * and from a packed table layout built by hand. The rest drive the tuning editor against temporary
 * packages. The editor tests point process-wide settings at a temporary folder and put the saved
 * values back afterwards: the description folder, mods folder, documents path, file table
 * connection string and home window. EditorSession gathers that setup and teardown. Its fake
 * window answers dialogs through handlers keyed by names such as Prompt or PickTuningInstance.
 */
using System.Text;
using System.Xml.Linq;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.Shared;
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Models;
using SolneNia.TuningEditor.Models.Document.Elements;
using Xunit;

namespace SolneNia.Tests;

// The editor test sets the shared Settings.Default, which another class may be loading at the same
// time, so these tests run while no other test does.
[CollectionDefinition(nameof(TuningTests), DisableParallelization = true)]
[Collection(nameof(TuningTests))]
public class TuningTests
{
	/// <summary>
	/// A GUID in "N" format (32 hex digits) makes each name unique, so tests never share or
	/// overwrite each other's files.
	/// </summary>
	static string TempFile(string extension) => Path.Combine(Path.GetTempPath(), "tuning-test-" + Guid.NewGuid().ToString("N") + extension);

	[Fact]
	public void StringTableSavedInAPackageReadsBackAndAMissingKeyGivesNoText()
	{
		var file = TempFile(".package");
		var table = new StringTable(new ResourceKey(StringTable.Type, 0x80000000, 0x0012_3456_789A_BCDEul));
		table[0x11] = "One";
		// Non-ASCII letters check that the text keeps its characters through the package's write
		// and read.
		table[0x22] = "Größe und Ärger";
		table[0x33] = "Three";
		// The package is saved and disposed before a second instance reopens the file, so the
		// checks below read from disk rather than memory.
		using (var package = new DBPFPackage(file))
		{
			package.Add(table);
			package.Save();
		}

		using (var package = new DBPFPackage(file))
		{
			var read = package.FetchResource<StringTable>(package.FindAllByType(StringTable.Type).Single());
			// Compares key/value pairs in order, so a reordered or dropped entry fails as well as
			// a changed text.
			Assert.Equal(table.Entries.Select(x => (x.Key, x.Value)), read.Entries.Select(x => (x.Key, x.Value)));

			var manager = new StringTableManager(package);
			Assert.Equal("Größe und Ärger", manager.LocalizeString(0x22u));
			// A key that is not present gives an empty string rather than null or an exception;
			// ContainsString is the way to tell it apart.
			Assert.Equal(string.Empty, manager.LocalizeString(0x44u));
			Assert.False(manager.ContainsString(0x44u));
		}
		File.Delete(file);
	}

	[Fact]
	public void StringTableRefusesOtherDataAndOtherVersions()
	{
		// The bytes start with another resource's four-character identifier, which Read must
		// reject before looking at the rest.
		Assert.Throws<InvalidDataException>(() => new StringTable().Read(new MemoryStream(Encoding.ASCII.GetBytes("DATA\u0005\0\0"))));

		var ms = new MemoryStream();
		// Write accepts any Version, so an unsupported one is only caught when the data is read
		// back.
		new StringTable { Version = 6 }.Write(ms);
		ms.Position = 0;
		Assert.Throws<UnsupportedResourceVersionException>(() => new StringTable().Read(ms));
	}

	[Fact]
	public void TextSetInOneLanguageReachesOnlyTheUntranslatedOthers()
	{
		using var package = new DBPFPackage();
		var manager = new StringTableManager(package);
		manager.SetString(0x10u, "Hello");
		StringTable Table(StringTableLocale l) => manager.Languages.Single(x => x.LanguageCode == l).StringTable;
		// German is given its own text, so it no longer matches the shared one.
		Table(StringTableLocale.GER_DE)[0x10u] = "Hallo";

		manager.SetString(0x10u, "Hi", StringTableLocale.ENG_US);

		Assert.Equal("Hi", Table(StringTableLocale.ENG_US)[0x10u]);
		// Spanish was never given its own text, so the English change reaches it, while German
		// keeps "Hallo".
		Assert.Equal("Hi", Table(StringTableLocale.SPA_ES)[0x10u]);
		Assert.Equal("Hallo", Table(StringTableLocale.GER_DE)[0x10u]);
	}

	/// <summary>
	/// One Buff row with a column of each of several types: a non-ASCII string, a float and a
	/// two-item Int32 vector.
	/// </summary>
	const string SimDataXml = """
		<?xml version="1.0" encoding="utf-8"?>
		<SimData version="0x00000101" u="0x00000000">
		  <Instances>
		    <I name="buff_Test" schema="Buff" type="Object">
		      <T name="visible">1</T>
		      <T name="audio_key">0x0000ABCD</T>
		      <T name="weight">1.5</T>
		      <T name="count">7</T>
		      <T name="label">héllo</T>
		      <L name="ids"><T type="Int32">3</T><T type="Int32">4</T></L>
		    </I>
		  </Instances>
		  <Schemas>
		    <Schema name="Buff" schema_hash="0x0D045687">
		      <Columns>
		        <Column name="visible" type="Boolean" flags="0x00000000" />
		        <Column name="audio_key" type="LocalizationKey" flags="0x00000000" />
		        <Column name="weight" type="Single" flags="0x00000000" />
		        <Column name="count" type="Int32" flags="0x00000000" />
		        <Column name="label" type="String" flags="0x00000000" />
		        <Column name="ids" type="Vector" flags="0x00000000" />
		      </Columns>
		    </Schema>
		  </Schemas>
		</SimData>
		""";

	static byte[] Bytes(SimDataResource resource)
	{
		var ms = new MemoryStream();
		resource.Write(ms);
		return ms.ToArray();
	}

	[Fact]
	public void SimDataConvertedToXmlAndBackGivesTheSameBytes()
	{
		// Setting XmlText and writing produces the binary form; reading it back regenerates
		// XmlText from the binary.
		var binary = Bytes(new SimDataResource { XmlText = SimDataXml });

		var read = new SimDataResource();
		read.Read(new MemoryStream(binary));
		var row = XDocument.Parse(read.XmlText).Descendants("I").Single();
		Assert.Equal("héllo", row.Elements("T").Single(x => (string)x.Attribute("name") == "label").Value);
		Assert.Equal(new[] { "3", "4" }, row.Element("L").Elements("T").Select(x => x.Value));

		// Writing the re-read resource must give the very same bytes, so the XML step loses
		// nothing that is serialized.
		Assert.Equal(binary, Bytes(read));
	}

	[Fact]
	public void SimDataRefusesDataWithoutItsIdentifier()
	{
		Assert.Throws<InvalidDataException>(() => new SimDataResource().Read(new MemoryStream(Encoding.ASCII.GetBytes("STBL\u0001\u0001\0\0\0\0\0\0"))));
	}

	[Fact]
	public void PackedXmlResourceReadFromPlainXmlKeepsTheText()
	{
		var resource = new CombinedBinaryTuningResource();
		// Input that is already XML text is kept exactly as given instead of being read as tables.
		resource.Read(new MemoryStream(Encoding.UTF8.GetBytes("<combined><R /></combined>")));
		Assert.Equal("<combined><R /></combined>", resource.XmlText);
	}

	// Combined tuning in its packed form: table 0 points at the first element row, 1 holds the
	// elements (children, text, attributes), 2 the attribute name/value pairs, 3 the child lists,
	// 4 the attribute lists and 5 the strings; a null reference ends each list. Element C has the
	// empty attribute list, a terminator alone.
	static byte[] PackedXml()
	{
		var ms = new MemoryStream();
		var w = new BinaryWriter(ms);
		var at = new Dictionary<string, long>();
		var refs = new List<(long from, string to)>();
		// Ref notes where a 4-byte offset belongs and writes a placeholder; the loop at the end
		// fills it in once every label's position is known.
		void Ref(string to) { refs.Add((ms.Position, to)); w.Write(0); }
		// int.MinValue is the null reference; it also ends each list.
		void Null() => w.Write(int.MinValue);
		void Label(string name) => at[name] = ms.Position;
		// Every block starts on a 16-byte boundary, padded with zero bytes.
		void Align() { while (ms.Position % 16 != 0) w.Write((byte)0); }
		const uint String = (uint)SimDataType.String, Object = (uint)SimDataType.Object, UInt32 = (uint)SimDataType.UInt32;

		// Header: identifier, version 0x101 (the same as in SimDataXml), offsets to the six table
		// headers and three schemas with their counts, then a zero word.
		w.Write(Encoding.ASCII.GetBytes("DATA"));
		w.Write(0x101u);
		Ref("tables"); w.Write(6);
		Ref("schemas"); w.Write(3);
		w.Write(0u);
		Align(); Label("tables");
		// Each table header: null name, zero word, schema reference (null for the list and string
		// tables), data type, row size and row count. The sizes match the schemas: 12 bytes for
		// three 4-byte element columns, 8 for a name/value pair.
		foreach (var (schema, type, size, count) in new[] { ("S0", Object, 4u, 1), ("S1", Object, 12u, 2), ("S2", Object, 8u, 1), (null, Object, 4u, 2), (null, Object, 4u, 3), (null, String, 4u, 4) })
		{
			Null(); w.Write(0u);
			if (schema == null) Null(); else Ref(schema);
			w.Write(type); w.Write(size); w.Write(0); w.Write(count);
		}
		Align(); Ref("C");
		// Element row C: no children, name index 1 ("C"), attribute list A0.
		Align(); Label("C"); Null(); w.Write(1u); Ref("A0");
		// R is written straight after C, as the second 12-byte element row: child list K0, name
		// index 0 ("R"), attribute list A1.
		Label("R"); Ref("K0"); w.Write(0u); Ref("A1");
		// Attribute pair P: name index 2 ("a"), value index 3 ("1").
		Align(); Label("P"); w.Write(2u); w.Write(3u);
		// R's child list holds only C, then the terminator.
		Align(); Label("K0"); Ref("C"); Null();
		Align(); Label("A0"); Null(); Label("A1"); Ref("P"); Null();
		// String table 5: the references come in index order 0 to 3, which the name and value
		// columns above select by number.
		Align(); foreach (var text in new[] { "R", "C", "a", "1" }) Ref("$" + text);
		Align(); Label("schemas");
		var schemas = new[] { ("S0", 4u, new[] { ("first_element", Object, 0) }), ("S1", 12u, new[] { ("children", Object, 0), ("text", UInt32, 4), ("attrs", Object, 8) }), ("S2", 8u, new[] { ("name", UInt32, 0), ("value", UInt32, 4) }) };
		foreach (var (name, size, columns) in schemas)
		{
			// Schema header, ending with the row size, a zero and the column count; the column
			// entries follow all three headers, in the same schema order.
			Label(name); Null(); w.Write(0u); w.Write(0u); w.Write(size); w.Write(0); w.Write(columns.Length);
		}
		foreach (var (_, _, columns) in schemas)
			foreach (var (name, type, offset) in columns)
			{
				// Column entry: reference to its name string, zero word, 16-bit type, 16-bit zero,
				// byte offset within the row, null.
				Ref("$" + name); w.Write(0u); w.Write((ushort)type); w.Write((ushort)0); w.Write(offset); Null();
			}
		foreach (var text in new[] { "R", "C", "a", "1", "first_element", "children", "text", "attrs", "name", "value" })
		{
			// Each string is UTF-8 followed by a zero byte and labelled with "$" so Ref can reach
			// it.
			Label("$" + text); w.Write(Encoding.UTF8.GetBytes(text)); w.Write((byte)0);
		}
		foreach (var (from, to) in refs)
		{
			ms.Position = from;
			// The offset is the target minus the position of the field itself. The header's first
			// Ref sits at 8 and the tables label lands at 32 after alignment, so it gets 24.
			w.Write((int)(at[to] - from));
		}
		return ms.ToArray();
	}

	[Fact]
	public void PackedXmlResourceReadFromItsTablesGivesTheDocument()
	{
		var resource = new CombinedBinaryTuningResource();
		resource.Read(new MemoryStream(PackedXml()));
		// DisableFormatting gives the element on one line, so the comparison ignores indentation.
		Assert.Equal("<R a=\"1\"><C /></R>", XDocument.Parse(resource.XmlText).Root.ToString(SaveOptions.DisableFormatting));
	}

	const string BuffDescription = """
		<TuningRoot>
		  <Instance class="Buff" instance_type="buff" module="buffs.buff">
		    <Tunable class="Tunable" type="int" name="weight" default="1" />
		    <Tunable class="Tunable" type="str" name="label" default="None" />
		  </Instance>
		</TuningRoot>
		""";

	const string BuffTuning = """
		<?xml version="1.0" encoding="utf-8"?>
		<I c="Buff" i="buff" m="buffs.buff" n="buff_Test" s="4660">
		  <T n="weight">3</T>
		</I>
		""";

	static TuningEditorModel OpenTuningEditor(StudioDocumentModel document)
	{
		var editor = document.DocumentEditors.OfType<TuningEditorModel>().Single();
		// Init runs before Items is read, and selecting the only item gives Weight a Document to
		// search.
		editor.Init();
		editor.SelectedItem = editor.Items.Single();
		return editor;
	}

	static TunableElementModel Weight(TuningEditorModel editor) =>
		editor.Document.Root.Children.OfType<TunableElementModel>().Single(x => x.Name == "weight");

	[Fact]
	public void ValueChangedInTheTuningEditorIsSavedAndShowsWhenReopened()
	{
		var descriptions = Directory.CreateTempSubdirectory("tuning-test-").FullName;
		Directory.CreateDirectory(Path.Combine(descriptions, "1.0"));
		File.WriteAllText(Path.Combine(descriptions, "1.0", "Buff.tdesc"), BuffDescription);
		// The current value is kept so it can be put back when the test ends.
		var studioDescriptions = AppGlobals.StudioTuningDescriptions;
		AppGlobals.StudioTuningDescriptions = descriptions;
		// The description source is chosen once per run; an editor opened before this test chose another.
		TuningEditorData.TDescSource.SourcePath = Path.Combine(descriptions, "1.0");
		// The editor's reference scan reads the mods under the game's documents folder.
		Settings.Default.SimsDocumentsPath = descriptions;
		// The scan keeps what it found in the game file table's database; another test may have moved it.
		var connectionString = Sims4FileTable.ConnectionString;
		Sims4FileTable.ConnectionString = Path.Combine(descriptions, "files.sqlite");
		var file = TempFile(".package");
		using (var package = new DBPFPackage(file))
		{
			package.Add(new BuffTuningResource(new ResourceKey(BuffTuningResource.Type, 0, 4660)) { XmlText = BuffTuning });
			package.Save();
		}

		// A null window is passed, as no dialog is needed here.
		using (var document = new StudioDocumentModel(null) { Package = new DBPFPackage(file) })
		{
			var weight = Weight(OpenTuningEditor(document));
			Assert.Equal("3", weight.Value);
			weight.Value = "7";
			// Save writes the change to the file; the next block reopens it from disk, so the
			// assert sees what was stored.
			document.Save();
		}

		using (var document = new StudioDocumentModel(null) { Package = new DBPFPackage(file) })
		{
			var editor = OpenTuningEditor(document);
			Assert.Equal("7", Weight(editor).Value);
			// Values left at their defaults are not written.
			Assert.DoesNotContain("label", editor.SelectedItem.TuningResource.XmlText);
		}
		// Settings are restored in the reverse order of the changes, and the folder holding the
		// database goes last.
		File.Delete(file);
		Sims4FileTable.ConnectionString = connectionString;
		AppGlobals.StudioTuningDescriptions = studioDescriptions;
		Directory.Delete(descriptions, true);
	}

	/// <summary>
	/// A package of the given tunings opened in the tuning editor, with a window that answers as a
	/// test sets up and stands as the program's current document.
	/// </summary>
	sealed class EditorSession : IDisposable
	{
		/// <summary>
		/// Adds to the description a reference to another buff, an int list and a resource key
		/// limited to two resource types.
		/// </summary>
		const string Description = """
			<TuningRoot>
			  <Instance class="Buff" instance_type="buff" module="buffs.buff">
			    <Tunable class="Tunable" type="int" name="weight" default="1" />
			    <Tunable class="TunableReference" type="buff" name="next" />
			    <TunableList name="ids"><Tunable class="Tunable" type="int" default="0" /></TunableList>
			    <Tunable class="Tunable" type="ResourceKey" name="icon" resource_types="0x2f7d0004,0x2f7d0006" />
			  </Instance>
			</TuningRoot>
			""";

		/// <summary>
		/// Field initializers run before the constructor body, so these hold the global values from
		/// before the session replaced them.
		/// </summary>
		readonly string folder = Directory.CreateTempSubdirectory("tuning-test-").FullName;
		readonly IHomeWindow home = AppModel.Instance.HomeWindow;
		readonly string connectionString = Sims4FileTable.ConnectionString;
		readonly string descriptions = AppGlobals.StudioTuningDescriptions, mods = AppGlobals.StudioModsFolder;
		public readonly FakeWindow Fake;
		public readonly StudioDocumentModel Document;
		public readonly TuningEditorModel Editor;

		public EditorSession(params IPackedResource[] resources)
		{
			Directory.CreateDirectory(Path.Combine(folder, "1.0"));
			File.WriteAllText(Path.Combine(folder, "1.0", "Buff.tdesc"), Description);
			AppGlobals.StudioTuningDescriptions = folder;
			AppGlobals.StudioModsFolder = Directory.CreateDirectory(Path.Combine(folder, "Mods")).FullName;
			TuningEditorData.TDescSource.SourcePath = Path.Combine(folder, "1.0");
			Settings.Default.SimsDocumentsPath = folder;
			Sims4FileTable.ConnectionString = Path.Combine(folder, "files.sqlite");
			// The window goes to the document and the home window, while the fake is kept so tests
			// can set its answers.
			var (window, fake) = FakeWindow.Create();
			Fake = fake;
			var file = Path.Combine(folder, "buffs.package");
			using (var package = new DBPFPackage(file))
			{
				foreach (var resource in resources)
					package.Add(resource);
				package.Save();
			}
			Document = new StudioDocumentModel(window) { Package = new DBPFPackage(file) };
			var main = new MainWindowViewModel { Document = Document };
			// Asking the window for its view model returns a main window model holding this
			// document, so code that looks up the current document finds it.
			fake.Answers["get_ViewModel"] = _ => main;
			AppModel.Instance.HomeWindow = window;
			Editor = Document.DocumentEditors.OfType<TuningEditorModel>().Single();
			Editor.Init();
		}

		/// <summary>
		/// Single throws when no tuning or more than one has this display name.
		/// </summary>
		public TuningEditorItem Item(string name) => Editor.Items.Single(x => x.DisplayName == name);

		public void Dispose()
		{
			// The document is disposed first, releasing the package file before the folder holding
			// it is deleted.
			Document.Dispose();
			AppModel.Instance.HomeWindow = home;
			Sims4FileTable.ConnectionString = connectionString;
			(AppGlobals.StudioTuningDescriptions, AppGlobals.StudioModsFolder) = (descriptions, mods);
			Directory.Delete(folder, true);
		}
	}

	/// <summary>
	/// The s attribute repeats the key's instance in decimal, which the editor tests compare
	/// against the item's pointer.
	/// </summary>
	static BuffTuningResource Buff(string name, ulong instance, string values = "") =>
		new(new ResourceKey(BuffTuningResource.Type, 0, instance)) { XmlText = $"<I c=\"Buff\" i=\"buff\" m=\"buffs.buff\" n=\"{name}\" s=\"{instance}\">{values}</I>" };

	[Fact]
	public void AnObjectDefinitionWithoutACatalogIsListedAmongThePackagesDefinitions()
	{
		var definition = new SolneNia.Data.IO.BuyBuild.ObjectDefinitionResource(new ResourceKey(SolneNia.Data.IO.BuyBuild.ObjectDefinitionResource.Type, 0, 0x4321)) { Name = "object_lamp_Test" };
		using var session = new EditorSession(Buff("buff_Test", 4660), definition);

		var local = Assert.Single(new DefinitionRepository().Local);
		// 0x4321 is 17185 in decimal.
		Assert.Equal(("17185", "object_lamp_Test"), (local.Instance, local.Name));
	}

	[Fact]
	public void ListItemsAddedAndRemovedInTheEditorAreWrittenToTheTuning()
	{
		using var session = new EditorSession(Buff("buff_Test", 4660, "<L n=\"ids\"><T>5</T><T>6</T></L>"));
		session.Editor.SelectedItem = session.Item("buff_Test");
		var ids = session.Editor.Document.Root.Children.OfType<TunableListElementModel>().Single();

		// The new item goes last and becomes 9; deleting the first (5) leaves 6 and 9.
		ids.AddCommand.Execute(null);
		((TunableElementModel)ids.Children.Last()).Value = "9";
		session.Editor.Document.DeleteCommand.Execute(ids.Children.First());

		// The change is read from the item's XmlText without saving the package.
		var saved = XElement.Parse(session.Item("buff_Test").TuningResource.XmlText).Element("L");
		Assert.Equal(new[] { "6", "9" }, saved.Elements("T").Select(x => x.Value));
	}

	[Fact]
	public void TuningPickedForAReferenceIsWrittenWithItsName()
	{
		using var session = new EditorSession(Buff("buff_Test", 4660), Buff("buff_Other", 4661));
		session.Fake.Answers["PickTuningInstance"] = a =>
		{
			var picker = (IEditorPickerViewModel)a[0];
			// The filter must leave only buff_Test; otherwise Single throws.
			picker.FilterText = "test";
			picker.SelectedItem = picker.Items.Cast<TuningReference>().Single();
			return Task.FromResult(true);
		};
		session.Editor.SelectedItem = session.Item("buff_Other");

		session.Editor.Document.Root.Children.OfType<TunableReferenceModel>().Single().ChooseValueCommand.Execute(null);

		// The reference is written as the decimal instance followed by a comment with the tuning's
		// name.
		Assert.Contains("<T n=\"next\">4660<!--buff_Test--></T>", session.Item("buff_Other").TuningResource.XmlText);
	}

	[Fact]
	public void NewTuningOfAChosenClassIsAddedUnderItsNameWithItsInstance()
	{
		using var session = new EditorSession(Buff("buff_Test", 4660));
		session.Fake.Answers["AddTuningDialog"] = a =>
		{
			((NewTuningDocumentViewModel)a[0]).Name = "buff_New";
			return Task.CompletedTask;
		};

		session.Editor.AddTuning.Execute(null);

		var added = session.Item("buff_New");
		Assert.Equal(BuffTuningResource.Type, added.Pointer.Type);
		// The s attribute in the new XML must match the instance in the item's pointer.
		Assert.Equal(added.Pointer.Instance.ToString(), XElement.Parse(added.TuningResource.XmlText).Attribute("s").Value);
	}

	[Fact]
	public void RenamedTuningIsFollowedByTheReferencesToIt()
	{
		using var session = new EditorSession(Buff("buff_Test", 4660), Buff("buff_Other", 4661, "<T n=\"next\">4660</T>"));
		session.Fake.Answers["Prompt"] = _ => Task.FromResult("buff_Renamed");

		session.Editor.SelectedItem = session.Item("buff_Test");
		session.Editor.RenameTuning.Execute(null);

		var renamed = session.Item("buff_Renamed").Pointer.Instance;
		// Renaming gives the tuning a new instance, so the reference in buff_Other must be
		// rewritten to it.
		Assert.NotEqual(4660ul, renamed);
		var next = XElement.Parse(session.Item("buff_Other").TuningResource.XmlText).Elements("T").Single(x => (string)x.Attribute("n") == "next");
		// Only the text node is compared, so a name comment written after the number does not
		// matter.
		Assert.Equal(renamed.ToString(), next.Nodes().OfType<XText>().Single().Value);
	}

	[Fact]
	public void DuplicatedTuningCarriesItsOwnInstanceInItsXml()
	{
		using var session = new EditorSession(Buff("buff_Test", 4660, "<T n=\"weight\">3</T>"));
		session.Fake.Answers["Prompt"] = _ => Task.FromResult("buff_Copy");

		session.Editor.SelectedItem = session.Item("buff_Test");
		session.Editor.DuplicateTuning.Execute(null);

		var copy = session.Item("buff_Copy");
		session.Editor.SelectedItem = copy;
		// The copy's root element carries the copy's own instance, while the original keeps 4660.
		Assert.Equal(copy.Pointer.Instance, ((InstanceElementModel)session.Editor.Document.Root).Instance);
		Assert.Equal("4660", XElement.Parse(session.Item("buff_Test").TuningResource.XmlText).Attribute("s").Value);
	}

	[Fact]
	public void ImageChosenForAResourceKeyIsAnImageOfThePackageStoredUnderItsTuningType()
	{
		// A 4×4 bitmap saved as PNG supplies the image data for the package.
		using var bitmap = new System.Drawing.Bitmap(4, 4);
		using var png = new MemoryStream();
		bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
		var image = new DSTImageResource(new ResourceKey(DSTImageResource.Type, 0, 0x99)) { DDS = TC.ConvertData(".png", ".dds", png.ToArray(), true) };
		using var session = new EditorSession(Buff("buff_Test", 4660), image);
		session.Fake.Answers["PickTuningInstance"] = a =>
		{
			var picker = (IEditorPickerViewModel)a[0];
			// The picker's only item is the package's image.
			picker.SelectedItem = picker.Items.Cast<object>().Single();
			return Task.FromResult(true);
		};
		session.Editor.SelectedItem = session.Item("buff_Test");
		var icon = session.Editor.Document.Root.Children.OfType<ResourceKeyReferenceModel>().Single();

		icon.ChooseValueCommand.Execute(null);

		// The type is the first of the description's resource_types, the group is 0, and instance
		// 0x99 is padded to 16 hex digits.
		Assert.Equal("2F7D0004:00000000:0000000000000099", icon.Value);
	}
}
