/// <summary>
/// Splits command-line arguments into named options, whose names are matched case-insensitively,
/// and positional arguments, which keep their original order.
/// </summary>
internal sealed class CommandLineParser
{
    internal System.Collections.Generic.Dictionary<string, string> Options = new System.Collections.Generic.Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
    internal System.Collections.Generic.List<string> Arguments = new System.Collections.Generic.List<string>();

    public CommandLineParser(string[] args)
    {
      foreach (string arg in args)
      {
        if (arg.StartsWith("/", System.StringComparison.Ordinal) || arg.StartsWith("-", System.StringComparison.Ordinal))
        {
          string name;
          string value = null;
          // The earliest '=' or ':' ends the name, so "-a=b:c" gives name "a" and value "b:c";
          // with no separator, as in "/v", the value stays null.
          int separator = arg.IndexOfAny(new char[]
          {
            '=',
            ':'
          });
          if (-1 == separator)
            name = arg.Substring(1);
          else
            name = arg.Substring(1, separator - 1);
          if (-1 != separator)
            value = arg.Substring(separator + 1);
          // Assigning through the indexer lets a repeated option overwrite its earlier value
          // instead of throwing.
          this.Options[name] = value;
        }
        else
          this.Arguments.Add(arg);
      }
    }
}
