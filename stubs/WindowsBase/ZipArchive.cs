// Stand-in for WindowsBase's internal zip reader (MS.Internal.IO.Zip), which .NET 10 lacks: it
// holds only the members the program calls and hands the reading on to System.IO.Compression.
namespace System.IO.Packaging
{
  /// <summary>
  /// Stand-in for WindowsBase's Package: the program only takes its Assembly.
  /// </summary>
  public abstract class Package
  {
  }
}

namespace MS.Internal.IO.Zip
{
  /// <summary>
  /// Stand-in for WindowsBase's internal zip archive.
  /// </summary>
  internal sealed class ZipArchive : System.IDisposable
  {
    private System.IO.Compression.ZipArchive archive;

    private ZipArchive(System.IO.Compression.ZipArchive archive)
    {
      this.archive = archive;
    }

    internal static ZipArchive OpenOnFile(string path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share, bool streaming)
    {
      return new ZipArchive(new System.IO.Compression.ZipArchive(new System.IO.FileStream(path, mode, access, share)));
    }

    internal System.Collections.Generic.IEnumerable<ZipFileInfo> GetFiles()
    {
      foreach (System.IO.Compression.ZipArchiveEntry entry in this.archive.Entries)
        yield return new ZipFileInfo(entry);
    }

    public void Dispose()
    {
      this.archive.Dispose();
    }
  }

  /// <summary>
  /// Stand-in for WindowsBase's internal zip entry.
  /// </summary>
  internal sealed class ZipFileInfo
  {
    private System.IO.Compression.ZipArchiveEntry entry;

    internal ZipFileInfo(System.IO.Compression.ZipArchiveEntry entry)
    {
      this.entry = entry;
    }

    internal string Name
    {
      get { return this.entry.FullName; }
    }

    internal bool FolderFlag
    {
      get { return this.entry.FullName.EndsWith("/", System.StringComparison.Ordinal); }
    }

    internal System.DateTime LastModFileDateTime
    {
      get { return this.entry.LastWriteTime.DateTime; }
    }

    internal System.IO.Stream GetStream(System.IO.FileMode mode, System.IO.FileAccess access)
    {
      return this.entry.Open();
    }
  }
}
