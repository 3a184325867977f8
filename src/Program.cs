/// <summary>
/// Entry point: extracts the archive named first on the command line into the /out folder, else
/// into the current directory.
/// </summary>
internal static class Program
{
    internal static int Main(string[] args)
    {
      CommandLineParser commandLineParser = new CommandLineParser(args);
      if (commandLineParser.Arguments.Count == 0)
      {
        System.Console.Error.WriteLine("Usage: Program archive.zip [/out=folder]");
        return 1;
      }
      string folder;
      commandLineParser.Options.TryGetValue("out", out folder);
      if (folder == null)
        folder = System.IO.Directory.GetCurrentDirectory();
      // The archive is disposed only after the loop, because each entry's stream is read while it
      // is still open.
      using (ZipArchiveWrapper zipArchiveWrapper = ZipArchiveWrapper.OpenOnFile(commandLineParser.Arguments[0]))
      {
        foreach (ZipFileInfoWrapper zipFileInfoWrapper in zipArchiveWrapper.Files)
        {
          // An entry named "sub/a.txt" under folder F lands at F/sub/a.txt.
          string path = System.IO.Path.Combine(folder, zipFileInfoWrapper.Name);
          if (zipFileInfoWrapper.FolderFlag)
          {
            System.IO.Directory.CreateDirectory(path);
          }
          else
          {
            // A file's parent folders may have no entry of their own, so they are made before the
            // file is written.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            using (System.IO.Stream stream = zipFileInfoWrapper.GetStream())
            {
              using (System.IO.FileStream fileStream = System.IO.File.Create(path))
                stream.CopyTo(fileStream);
            }
            // This is set after both streams close, since writing the file would change its last
            // write time.
            System.IO.File.SetLastWriteTime(path, zipFileInfoWrapper.LastModFileDateTime);
          }
          System.Console.WriteLine(zipFileInfoWrapper.Name);
        }
      }
      return 0;
    }
}
