/// <summary>
/// Splits args into switches (leading '/' or '-') and plain arguments; switch names match
/// case-insensitively.
/// </summary>
internal sealed class CommandLineParser
{
    internal System.Collections.Generic.Dictionary<string, string> Options = new System.Collections.Generic.Dictionary<string, string>((System.Collections.Generic.IEqualityComparer<string>) System.StringComparer.OrdinalIgnoreCase);
    internal System.Collections.Generic.List<string> Arguments = new System.Collections.Generic.List<string>();

    public CommandLineParser(string[] args)
    {
      foreach (string str in args)
      {
        if (str.StartsWith("/", System.StringComparison.Ordinal) || str.StartsWith("-", System.StringComparison.Ordinal))
        {
          string index;
          string str2 = (string) null;
          // The first '=' or ':' ends the name, so "/out=a:b" gives name "out" and value "a:b".
          int length = str.IndexOfAny(new char[2]
          {
            '=',
            ':'
          });
          // Without a separator the whole text after the prefix is the name and the value stays
          // null; "-" alone gives an empty name.
          if (-1 == length)
            index = str.Substring(1);
          else
            index = str.Substring(1, length - 1);
          if (-1 != length)
            str2 = str.Substring(length + 1);
          // A repeated switch overwrites the earlier value instead of throwing.
          this.Options[index] = str2;
        }
        else
          this.Arguments.Add(str);
      }
    }
}
