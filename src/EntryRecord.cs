/// <summary>
/// Holds a key, value, enabled flag and description, with no behavior.
/// </summary>
internal sealed class EntryRecord
{
    internal string Key;
    internal string Value;
    internal bool IsEnabled;
    internal string Description;
}
