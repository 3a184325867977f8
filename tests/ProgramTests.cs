/// <summary>
/// Extraction through Program.Main, and the command-line rules it rests on.
/// </summary>
public sealed class ProgramTests
{
    [Xunit.Fact]
    public void MainExtractsArchiveIntoOutFolder()
    {
      // Random names keep runs from clashing, and the archive sits in the current directory.
      string archive = System.IO.Path.GetRandomFileName() + ".zip";
      string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
      // Zip timestamps keep seconds only in steps of two, so an even 10 seconds survives the round
      // trip exactly.
      System.DateTime time = new System.DateTime(2020, 5, 6, 7, 8, 10);
      using (System.IO.Compression.ZipArchive zipArchive = System.IO.Compression.ZipFile.Open(archive, System.IO.Compression.ZipArchiveMode.Create))
      {
        // A trailing slash with no data marks a folder entry.
        zipArchive.CreateEntry("empty/");
        System.IO.Compression.ZipArchiveEntry entry = zipArchive.CreateEntry("sub/a.txt");
        entry.LastWriteTime = time;
        using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(entry.Open()))
          streamWriter.Write("hello");
      }
      // Upper-case OUT with a colon checks that switch names ignore case and that ':' also
      // separates the value.
      Xunit.Assert.Equal(0, Program.Main(new string[] { archive, "/OUT:" + folder }));
      Xunit.Assert.True(System.IO.Directory.Exists(System.IO.Path.Combine(folder, "empty")));
      string file = System.IO.Path.Combine(folder, "sub", "a.txt");
      Xunit.Assert.Equal("hello", System.IO.File.ReadAllText(file));
      Xunit.Assert.Equal(time, System.IO.File.GetLastWriteTime(file));
      // With no arguments at all, Main prints the usage and returns 1 before any archive is
      // opened.
      Xunit.Assert.Equal(1, Program.Main(new string[0]));
    }

    [Xunit.Fact]
    public void ParserSplitsSwitchesAndArguments()
    {
      // The parser is expected to split at the first separator, so /out=a:b gives a:b, -v gives
      // null, a lone - gives an empty key, and /n:2 replaces /N=1.
      CommandLineParser commandLineParser = new CommandLineParser(new string[] { "a", "/out=a:b", "-v", "-", "b", "/N=1", "/n:2" });
      Xunit.Assert.Equal(new string[] { "a", "b" }, commandLineParser.Arguments);
      Xunit.Assert.Equal("a:b", commandLineParser.Options["out"]);
      Xunit.Assert.Null(commandLineParser.Options["v"]);
      Xunit.Assert.True(commandLineParser.Options.ContainsKey(""));
      Xunit.Assert.Equal("2", commandLineParser.Options["n"]);
    }
}
