/*
 * Records which batch fixes have been applied by keeping a JSON history inside a packed resource,
 * and carries the state one fix run needs. BatchFixHistoryResource reads and writes its
 * BatchFixHistory as JSON text. It appends one record per LogBatchFix call and reports the latest
 * version logged under a name. BatchFixContext holds the package, the handles a fix works on, and
 * the last and current fix versions. It also collects modified save games and log text.
 */
using System.Text;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared;

public class BatchFixHistoryRecord
{
    public string BatchFixName { get; set; }
    public int BatchFixVersion { get; set; }
    public string Timestamp { get; set; }

    public override string ToString() => $@"[{Timestamp}] {BatchFixName} v{BatchFixVersion}";

    public string BatchFixData { get; set; }
}

public class BatchFixHistory
{
    public BatchFixHistory()
    {
        Version = 2;
        Records = new List<BatchFixHistoryRecord>();
    }

    public List<BatchFixHistoryRecord> Records { get; set; }

    public int Version { get; set; }
}

public class BatchFixHistoryResource : PackedResource
{
    public static uint Type = 0x6BF15BBE;

    private BatchFixHistory _History;

    public BatchFixHistory History
    {
        get => _History;
        private set
        {
            if (Equals(_History, value))
                return;

            _History = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public BatchFixHistoryResource(ulong instance) : this(new ResourceKey(Type, 0, instance))
    { }

    public BatchFixHistoryResource() : this(new ResourceKey(Type))
    { }

    public BatchFixHistoryResource(IResourceKey key) : base(key)
    {
        History = new BatchFixHistory();
    }

    public override void Read(Stream stream)
    {
        // Empty or whitespace-only input leaves the freshly built history (version 2, no records)
        // as it is; otherwise the text is given to PopulateObject along with the existing History
        // instance.
        var jsonText = new StreamReader(stream).ReadToEnd();

        if (!string.IsNullOrWhiteSpace(jsonText))
            BRADATOJson.PopulateObject(jsonText, History);
    }

    public override void Write(Stream stream)
    {
        // The writer is flushed but not disposed, so the caller's stream is left open.
        var sw = new StreamWriter(stream);

        var jsonText = BRADATOJson.SerializeObject(History);

        sw.Write(jsonText);
        sw.Flush();
    }

    public void LogBatchFix(DateTime now, string logName, int logVersion, object data)
    {
        // The timestamp uses DateTime.ToString() in the current culture, and data is stored as its
        // own JSON string inside the record.
        History.Records.Add(new BatchFixHistoryRecord
        {
            Timestamp = now.ToString(),
            BatchFixName = logName,
            BatchFixVersion = logVersion,
            BatchFixData = BRADATOJson.SerializeObject(data)
        });
        // Set here because adding to Records does not pass through the History setter that
        // normally flags the change.
        IsChanged = true;
    }

    public int? GetLastFixVersion(string logName)
    {
        // Records are appended in call order, so the last match is the most recent fix with that
        // name; null means none was logged.
        var record =
            History
                .Records
                .Where(x => x.BatchFixName == logName)
                .LastOrDefault();

        return record?.BatchFixVersion;
    }

}

public class BatchFixContext
{
    public BatchFixContext()
    {
        ModifiedSaveGames = new HashSet<IDBPFPackage>();
        Log = new StringBuilder();
    }

    public int? LastFixVersion { get; set; }
    public int CurrentFixVersion { get; set; }

    /// <summary>
    /// False when no earlier version was recorded; e.g. last 1 with current 2 is outdated, while 2
    /// with 2 is not.
    /// </summary>
    public bool OutdatedFix => LastFixVersion is { }
                               && LastFixVersion < CurrentFixVersion;

    /// <summary>
    /// Fetches each handle from Package as T lazily during enumeration, so Package and
    /// ResourceHandles must be set before iterating.
    /// </summary>
    public IEnumerable<T> Resources<T>() where T : class, IPackedResource, new()
        => ResourceHandles.Select(x => Package.FetchResource<T>(x));

    public IDBPFResourcePointer[] ResourceHandles { get; set; }
    public DBPFPackage Package { get; set; }
    public bool Modified { get; set; }
    public object Data { get; set; }

    public BatchFixHistoryResource[] History { get; set; }

    public IDBPFPackage[] SaveGames { get; set; }

    public HashSet<IDBPFPackage> ModifiedSaveGames { get; set; }

    public StringBuilder Log { get; }

    public IWindow Window { get; set; }
}
