/// <summary>
/// Reads zip archives through the internal MS.Internal.IO.Zip.ZipArchive type, which is found by
/// reflection in the assembly that holds System.IO.Packaging.Package. The static constructor looks
/// up the non-public OpenOnFile and GetFiles methods once. OpenOnFile wraps the opened archive
/// object, Files wraps each entry it reports in a ZipFileInfoWrapper, and Dispose releases the
/// archive.
/// </summary>
internal sealed class ZipArchiveWrapper : System.IDisposable
{
    private static readonly System.Reflection.MethodInfo openOnFileMethod;
    private static readonly System.Reflection.MethodInfo getFilesMethod;
    private object archive;

    static ZipArchiveWrapper()
    {
      System.Type type = typeof (System.IO.Packaging.Package).Assembly.GetType("MS.Internal.IO.Zip.ZipArchive");
      ZipArchiveWrapper.openOnFileMethod = type.GetMethod("OpenOnFile", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
      ZipArchiveWrapper.getFilesMethod = type.GetMethod("GetFiles", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
    }

    private ZipArchiveWrapper(object obj)
    {
      if (obj == null)
        throw new System.ArgumentNullException("obj");
      this.archive = obj;
    }

    internal static ZipArchiveWrapper OpenOnFile(string path)
    {
      // Passes path, mode, access and share, so the file is opened for reading while others can
      // still read it; a null result throws in the private constructor.
      return new ZipArchiveWrapper(ZipArchiveWrapper.openOnFileMethod.Invoke(null, new object[]
      {
        path,
        System.IO.FileMode.Open,
        System.IO.FileAccess.Read,
        System.IO.FileShare.Read,
        false
      }));
    }

    internal System.Collections.Generic.IEnumerable<ZipFileInfoWrapper> Files
    {
      get
      {
        foreach (object obj in (System.Collections.IEnumerable) ZipArchiveWrapper.getFilesMethod.Invoke(this.archive, null))
          yield return new ZipFileInfoWrapper(obj);
      }
    }

    public void Dispose()
    {
      // Disposal happens only when the wrapped object implements IDisposable; otherwise nothing is
      // released.
      System.IDisposable disposable = this.archive as System.IDisposable;
      if (disposable == null)
        return;
      disposable.Dispose();
    }
}
