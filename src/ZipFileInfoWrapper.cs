/// <summary>
/// Exposes one entry of the internal MS.Internal.IO.Zip.ZipFileInfo type through reflection, so
/// callers can read its name, folder flag and last-modified time and open its contents. The static
/// constructor resolves the non-public properties and the GetStream method once for all instances.
/// Each accessor then invokes them on the wrapped entry object and casts the boxed result.
/// </summary>
internal sealed class ZipFileInfoWrapper
{
    private static readonly System.Reflection.PropertyInfo folderFlagProperty;
    private static readonly System.Reflection.PropertyInfo lastModFileDateTimeProperty;
    private static readonly System.Reflection.PropertyInfo nameProperty;
    private static readonly System.Reflection.MethodInfo getStreamMethod;
    private object fileInfo;

    static ZipFileInfoWrapper()
    {
      System.Type type = typeof (System.IO.Packaging.Package).Assembly.GetType("MS.Internal.IO.Zip.ZipFileInfo");
      ZipFileInfoWrapper.folderFlagProperty = type.GetProperty("FolderFlag", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
      ZipFileInfoWrapper.lastModFileDateTimeProperty = type.GetProperty("LastModFileDateTime", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
      ZipFileInfoWrapper.nameProperty = type.GetProperty("Name", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
      ZipFileInfoWrapper.getStreamMethod = type.GetMethod("GetStream", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
    }

    /// <summary>
    /// ZipArchiveWrapper.Files creates one of these for each entry object it enumerates.
    /// </summary>
    internal ZipFileInfoWrapper(object obj)
    {
      this.fileInfo = obj;
    }

    internal string Name
    {
      get
      {
        return (string) ZipFileInfoWrapper.nameProperty.GetValue(this.fileInfo, null);
      }
    }

    internal bool FolderFlag
    {
      get
      {
        // The boxed value is unboxed directly, so the wrapped property must return exactly a bool.
        return (bool) ZipFileInfoWrapper.folderFlagProperty.GetValue(this.fileInfo, null);
      }
    }

    internal System.DateTime LastModFileDateTime
    {
      get
      {
        return (System.DateTime) ZipFileInfoWrapper.lastModFileDateTimeProperty.GetValue(this.fileInfo, null);
      }
    }

    internal System.IO.Stream GetStream()
    {
      // Requests the entry's stream with FileMode.Open and FileAccess.Read, so the returned stream
      // is opened for reading only.
      return (System.IO.Stream) ZipFileInfoWrapper.getStreamMethod.Invoke(this.fileInfo, new object[]
      {
        System.IO.FileMode.Open,
        System.IO.FileAccess.Read
      });
    }
}
