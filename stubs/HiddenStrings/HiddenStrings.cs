// Stand-in of the hidden-string tables. The shipped build kept these texts in an encrypted
// resource that is not part of the source; nothing here decodes or replaces them. Every lookup
// gives back "#" + id, the same text for the same id, so a user sees "#1234" where the text is hidden.

internal static class HiddenStringTable
{
    internal static string Text(int id) => "#" + id;
}

internal static class EmbeddedStringTable
{
    internal static string Lookup(int id) => HiddenStringTable.Text(id);
}

internal static class StringResourceLoader
{
    internal static string GetString(int id) => HiddenStringTable.Text(id);
}

internal static class ResourceStrings
{
    internal static string GetString(int id) => HiddenStringTable.Text(id);
    internal static string GetCachedString(int id) => HiddenStringTable.Text(id);
    internal static string Lookup(int id) => HiddenStringTable.Text(id);
}

internal static class StringResourceLookup
{
    internal static string Get(int id) => HiddenStringTable.Text(id);
}

internal static class StringResourceCache
{
    internal static string GetString(int id) => HiddenStringTable.Text(id);
}

internal static class ResourceStringLoader
{
    internal static string GetString(int id) => HiddenStringTable.Text(id);
}

internal static class StringResolver
{
    internal static string GetString(int id) => HiddenStringTable.Text(id);
    internal static string Lookup(int id) => HiddenStringTable.Text(id);
}

// 017's second step on a looked-up text (text and key): it decodes nothing and gives the text as it is.
internal static class ErrorReporter
{
    internal static string Resolve(string text, int key) => text;
    internal static string Format(string text, int key) => text;
    internal static string GetMessage(string text, int key) => text;
}

internal static class StringLookup
{
    internal static string Lookup(int id) => HiddenStringTable.Text(id);
}

internal static class ResourceStringDecoder
{
    internal static string LookupString(int id) => HiddenStringTable.Text(id);
}

internal static class ResourceStringTable
{
    internal static string Lookup(int id) => HiddenStringTable.Text(id);
}

// 009's language labels (frmEigenschaften) and language texts (AssetManager): tables of their own whose texts
// are not in the source either; a lookup gives the same "#" + id placeholder.
internal static class Helfer
{
    internal static string ReadLanguageLabel(int id) => HiddenStringTable.Text(id);
}

internal static class Spra
{
    internal static readonly HiddenTexts ache = new HiddenTexts();
}

internal sealed class HiddenTexts
{
    internal string this[int id] => HiddenStringTable.Text(id);
}
